namespace WorkWeek
{
    partial class frm_colors
    {
        private COLORS_LISTBOX lst_colors;
        private System.Windows.Forms.Label lbl_scheme;
        private System.Windows.Forms.ComboBox cmb_schemes;
        private System.Windows.Forms.Button btn_savesch;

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
            this.lst_colors = new COLORS_LISTBOX();
            this.lbl_scheme = new System.Windows.Forms.Label();
            this.cmb_schemes = new System.Windows.Forms.ComboBox();
            this.btn_savesch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst_colors
            // 
            this.lst_colors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lst_colors.IntegralHeight = false;
            this.lst_colors.ItemHeight = 20;
            this.lst_colors.Location = new System.Drawing.Point(7, 39);
            this.lst_colors.Name = "lst_colors";
            this.lst_colors.Size = new System.Drawing.Size(306, 170);
            this.lst_colors.TabIndex = 2;
            this.lst_colors.DoubleClick += new System.EventHandler(this.lst_colors_DoubleClick);
            // 
            // lbl_scheme
            // 
            this.lbl_scheme.Location = new System.Drawing.Point(4, 12);
            this.lbl_scheme.Name = "lbl_scheme";
            this.lbl_scheme.Size = new System.Drawing.Size(80, 17);
            this.lbl_scheme.TabIndex = 3;
            this.lbl_scheme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_schemes
            // 
            this.cmb_schemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_schemes.Location = new System.Drawing.Point(90, 10);
            this.cmb_schemes.Name = "cmb_schemes";
            this.cmb_schemes.Size = new System.Drawing.Size(150, 21);
            this.cmb_schemes.TabIndex = 0;
            this.cmb_schemes.SelectedIndexChanged += new System.EventHandler(this.cmb_schemes_SelectedIndexChanged);
            // 
            // btn_savesch
            // 
            this.btn_savesch.Location = new System.Drawing.Point(246, 9);
            this.btn_savesch.Name = "btn_savesch";
            this.btn_savesch.Size = new System.Drawing.Size(67, 23);
            this.btn_savesch.TabIndex = 1;
            this.btn_savesch.UseVisualStyleBackColor = true;
            this.btn_savesch.Click += new System.EventHandler(this.btn_savesch_Click);
            // 
            // frm_colors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 252);
            this.Controls.Add(this.btn_savesch);
            this.Controls.Add(this.cmb_schemes);
            this.Controls.Add(this.lbl_scheme);
            this.Controls.Add(this.lst_colors);
            this.Name = "frm_colors";
            this.Text = "frm_colors";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_colors_FormClosing);
            this.Controls.SetChildIndex(this.lst_colors, 0);
            this.Controls.SetChildIndex(this.lbl_scheme, 0);
            this.Controls.SetChildIndex(this.cmb_schemes, 0);
            this.Controls.SetChildIndex(this.btn_savesch, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
