namespace WorkWeek
{
    partial class frm_workweek
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_left;
        private System.Windows.Forms.ComboBox cmb_mode;
        private ww_monthcal mcal;
        public CALCAT_LISTBOX lst_calcat;
        private System.Windows.Forms.Panel pnl_top;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_options;
        private System.Windows.Forms.Label lbl_search;
        private System.Windows.Forms.TextBox tb_search;
        private System.Windows.Forms.CheckBox ch_searchevents;
        private System.Windows.Forms.CheckBox ch_searchtodos;
        private System.Windows.Forms.RadioButton rb_searchall;
        private System.Windows.Forms.RadioButton rb_searchshown;
        private System.Windows.Forms.RadioButton rb_searchsel;
        private SEARCH_LISTBOX lst_search;
        private TODO_LISTBOX lst_todo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnl_left = new System.Windows.Forms.Panel();
            this.cmb_mode = new System.Windows.Forms.ComboBox();
            this.mcal = new ww_monthcal();
            this.lst_calcat = new CALCAT_LISTBOX();
            this.pnl_top = new System.Windows.Forms.Panel();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_options = new System.Windows.Forms.Button();
            this.lbl_search = new System.Windows.Forms.Label();
            this.tb_search = new System.Windows.Forms.TextBox();
            this.ch_searchevents = new System.Windows.Forms.CheckBox();
            this.ch_searchtodos = new System.Windows.Forms.CheckBox();
            this.rb_searchall = new System.Windows.Forms.RadioButton();
            this.rb_searchshown = new System.Windows.Forms.RadioButton();
            this.rb_searchsel = new System.Windows.Forms.RadioButton();
            this.lst_search = new SEARCH_LISTBOX();
            this.lst_todo = new TODO_LISTBOX();
            this.pnl_left.SuspendLayout();
            this.pnl_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_left
            // 
            this.pnl_left.Controls.Add(this.lst_calcat);
            this.pnl_left.Controls.Add(this.mcal);
            this.pnl_left.Controls.Add(this.cmb_mode);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.TabIndex = 0;
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Size = new System.Drawing.Size(210, 561);
            // 
            // cmb_mode
            // 
            this.cmb_mode.Name = "cmb_mode";
            this.cmb_mode.TabIndex = 1;
            this.cmb_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmb_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_mode.Size = new System.Drawing.Size(210, 21);
            this.cmb_mode.SelectedIndexChanged += new System.EventHandler(this.cmb_mode_SelectedIndexChanged);
            // 
            // mcal
            // 
            this.mcal.Name = "mcal";
            this.mcal.TabIndex = 2;
            this.mcal.Dock = System.Windows.Forms.DockStyle.Top;
            this.mcal.Size = new System.Drawing.Size(210, 280);
            this.mcal.SELCHANGE += new ww_monthcal.SELECTION_CHANGE(this.mcal_SELCHANGE);
            // 
            // lst_calcat
            // 
            this.lst_calcat.Name = "lst_calcat";
            this.lst_calcat.TabIndex = 3;
            this.lst_calcat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_calcat.IntegralHeight = false;
            this.lst_calcat.ItemHeight = 20;
            this.lst_calcat.REFRESHEVENT += new CALCAT_LISTBOX.REFRESH_ALL(this.refreshall);
            this.lst_calcat.RELOAD_CALS_EVENT += new CALCAT_LISTBOX.RELOAD_CALS(this.loadcals);
            this.lst_calcat.SelectedValueChanged += new System.EventHandler(this.search_Changed);
            // 
            // pnl_top
            // 
            this.pnl_top.Controls.Add(this.rb_searchsel);
            this.pnl_top.Controls.Add(this.rb_searchshown);
            this.pnl_top.Controls.Add(this.rb_searchall);
            this.pnl_top.Controls.Add(this.ch_searchtodos);
            this.pnl_top.Controls.Add(this.ch_searchevents);
            this.pnl_top.Controls.Add(this.tb_search);
            this.pnl_top.Controls.Add(this.lbl_search);
            this.pnl_top.Controls.Add(this.btn_options);
            this.pnl_top.Controls.Add(this.btn_print);
            this.pnl_top.Name = "pnl_top";
            this.pnl_top.TabIndex = 4;
            this.pnl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top.Size = new System.Drawing.Size(574, 56);
            // 
            // btn_print
            // 
            this.btn_print.Name = "btn_print";
            this.btn_print.TabIndex = 5;
            this.btn_print.Location = new System.Drawing.Point(6, 4);
            this.btn_print.Size = new System.Drawing.Size(90, 23);
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_options
            // 
            this.btn_options.Name = "btn_options";
            this.btn_options.TabIndex = 6;
            this.btn_options.Location = new System.Drawing.Point(102, 4);
            this.btn_options.Size = new System.Drawing.Size(90, 23);
            this.btn_options.UseVisualStyleBackColor = true;
            this.btn_options.Click += new System.EventHandler(this.btn_options_Click);
            // 
            // lbl_search
            // 
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.TabIndex = 7;
            this.lbl_search.Location = new System.Drawing.Point(198, 8);
            this.lbl_search.Size = new System.Drawing.Size(60, 17);
            this.lbl_search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_search
            // 
            this.tb_search.Name = "tb_search";
            this.tb_search.TabIndex = 8;
            this.tb_search.Location = new System.Drawing.Point(264, 6);
            this.tb_search.Size = new System.Drawing.Size(200, 20);
            this.tb_search.TextChanged += new System.EventHandler(this.search_Changed);
            // 
            // ch_searchevents
            // 
            this.ch_searchevents.Name = "ch_searchevents";
            this.ch_searchevents.TabIndex = 9;
            this.ch_searchevents.AutoSize = true;
            this.ch_searchevents.Checked = true;
            this.ch_searchevents.Location = new System.Drawing.Point(6, 33);
            this.ch_searchevents.CheckedChanged += new System.EventHandler(this.search_Changed);
            // 
            // ch_searchtodos
            // 
            this.ch_searchtodos.Name = "ch_searchtodos";
            this.ch_searchtodos.TabIndex = 10;
            this.ch_searchtodos.AutoSize = true;
            this.ch_searchtodos.Checked = true;
            this.ch_searchtodos.Location = new System.Drawing.Point(96, 33);
            this.ch_searchtodos.CheckedChanged += new System.EventHandler(this.search_Changed);
            // 
            // rb_searchall
            // 
            this.rb_searchall.Name = "rb_searchall";
            this.rb_searchall.TabIndex = 11;
            this.rb_searchall.AutoSize = true;
            this.rb_searchall.Checked = true;
            this.rb_searchall.Location = new System.Drawing.Point(198, 33);
            this.rb_searchall.CheckedChanged += new System.EventHandler(this.search_Changed);
            // 
            // rb_searchshown
            // 
            this.rb_searchshown.Name = "rb_searchshown";
            this.rb_searchshown.TabIndex = 12;
            this.rb_searchshown.AutoSize = true;
            this.rb_searchshown.Location = new System.Drawing.Point(300, 33);
            this.rb_searchshown.CheckedChanged += new System.EventHandler(this.search_Changed);
            // 
            // rb_searchsel
            // 
            this.rb_searchsel.Name = "rb_searchsel";
            this.rb_searchsel.TabIndex = 13;
            this.rb_searchsel.AutoSize = true;
            this.rb_searchsel.Location = new System.Drawing.Point(402, 33);
            this.rb_searchsel.CheckedChanged += new System.EventHandler(this.search_Changed);
            // 
            // lst_search
            // 
            this.lst_search.Name = "lst_search";
            this.lst_search.TabIndex = 14;
            this.lst_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lst_search.IntegralHeight = false;
            this.lst_search.Size = new System.Drawing.Size(574, 150);
            this.lst_search.GOTOEVE += new SEARCH_LISTBOX.GOTO_EVE(this.lst_search_GOTOEVE);
            this.lst_search.REFRESHEVENT += new SEARCH_LISTBOX.REFRESH_ALL(this.lst_search_REFRESHEVENT);
            // 
            // lst_todo
            // 
            this.lst_todo.Name = "lst_todo";
            this.lst_todo.TabIndex = 15;
            this.lst_todo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_todo.IntegralHeight = false;
            // 
            // frm_workweek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lst_todo);
            this.Controls.Add(this.lst_search);
            this.Controls.Add(this.pnl_top);
            this.Controls.Add(this.pnl_left);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frm_workweek";
            this.Text = "WorkWeek";
            this.Load += new System.EventHandler(this.frm_workweek_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_workweek_FormClosed);
            this.pnl_left.ResumeLayout(false);
            this.pnl_top.ResumeLayout(false);
            this.pnl_top.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
