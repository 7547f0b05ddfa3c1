using System.Windows.Forms;

namespace WorkWeek
{
    partial class frm_item
    {
        private System.Windows.Forms.FlowLayoutPanel flp_item;
        private System.Windows.Forms.FlowLayoutPanel flp_alarms;
        private System.Windows.Forms.Button btn_addalarm;
        private System.Windows.Forms.Panel pnl_summary;
        private System.Windows.Forms.Label lbl_summary;
        private System.Windows.Forms.TextBox tb_summary;
        private System.Windows.Forms.Panel pnl_due;
        private System.Windows.Forms.CheckBox ch_duedate;
        private System.Windows.Forms.DateTimePicker dt_due;
        private System.Windows.Forms.Panel pnl_priority;
        private System.Windows.Forms.Label lbl_priority;
        private System.Windows.Forms.ComboBox cmb_priority;
        private System.Windows.Forms.CheckBox ch_completed;
        private System.Windows.Forms.Panel pnl_start;
        private System.Windows.Forms.Label lbl_start;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.Panel pnl_end;
        private System.Windows.Forms.Label lbl_end;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Panel pnl_category;
        private System.Windows.Forms.Label lbl_category;
        private System.Windows.Forms.ComboBox cmb_category;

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
            this.flp_item = new System.Windows.Forms.FlowLayoutPanel();
            this.flp_alarms = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_addalarm = new System.Windows.Forms.Button();
            this.pnl_summary = new System.Windows.Forms.Panel();
            this.lbl_summary = new System.Windows.Forms.Label();
            this.tb_summary = new System.Windows.Forms.TextBox();
            this.pnl_due = new System.Windows.Forms.Panel();
            this.ch_duedate = new System.Windows.Forms.CheckBox();
            this.dt_due = new System.Windows.Forms.DateTimePicker();
            this.pnl_priority = new System.Windows.Forms.Panel();
            this.lbl_priority = new System.Windows.Forms.Label();
            this.cmb_priority = new System.Windows.Forms.ComboBox();
            this.ch_completed = new System.Windows.Forms.CheckBox();
            this.pnl_start = new System.Windows.Forms.Panel();
            this.lbl_start = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.pnl_end = new System.Windows.Forms.Panel();
            this.lbl_end = new System.Windows.Forms.Label();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.pnl_category = new System.Windows.Forms.Panel();
            this.lbl_category = new System.Windows.Forms.Label();
            this.cmb_category = new System.Windows.Forms.ComboBox();
            this.flp_item.SuspendLayout();
            this.pnl_summary.SuspendLayout();
            this.pnl_due.SuspendLayout();
            this.pnl_priority.SuspendLayout();
            this.pnl_start.SuspendLayout();
            this.pnl_end.SuspendLayout();
            this.pnl_category.SuspendLayout();
            this.SuspendLayout();
            // 
            // flp_item
            // 
            this.flp_item.AutoSize = true;
            this.flp_item.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flp_item.BackColor = System.Drawing.Color.Transparent;
            this.flp_item.Controls.Add(this.pnl_summary);
            this.flp_item.Controls.Add(this.pnl_due);
            this.flp_item.Controls.Add(this.pnl_priority);
            this.flp_item.Controls.Add(this.pnl_start);
            this.flp_item.Controls.Add(this.pnl_end);
            this.flp_item.Controls.Add(this.pnl_category);
            this.flp_item.Controls.Add(this.flp_alarms);
            this.flp_item.Controls.Add(this.btn_addalarm);
            this.flp_item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_item.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_item.Location = new System.Drawing.Point(0, 0);
            this.flp_item.Name = "flp_item";
            this.flp_item.Size = new System.Drawing.Size(330, 200);
            this.flp_item.TabIndex = 50;
            this.flp_item.WrapContents = false;
            // 
            // pnl_summary
            // 
            this.pnl_summary.Controls.Add(this.lbl_summary);
            this.pnl_summary.Controls.Add(this.tb_summary);
            this.pnl_summary.Name = "pnl_summary";
            this.pnl_summary.Size = new System.Drawing.Size(316, 24);
            this.pnl_summary.TabIndex = 0;
            // 
            // lbl_summary
            // 
            this.lbl_summary.Location = new System.Drawing.Point(0, 4);
            this.lbl_summary.Name = "lbl_summary";
            this.lbl_summary.Size = new System.Drawing.Size(94, 17);
            this.lbl_summary.TabIndex = 1;
            this.lbl_summary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_summary
            // 
            this.tb_summary.Location = new System.Drawing.Point(100, 1);
            this.tb_summary.Name = "tb_summary";
            this.tb_summary.Size = new System.Drawing.Size(210, 20);
            this.tb_summary.TabIndex = 2;
            // 
            // pnl_due
            // 
            this.pnl_due.Controls.Add(this.ch_duedate);
            this.pnl_due.Controls.Add(this.dt_due);
            this.pnl_due.Name = "pnl_due";
            this.pnl_due.Size = new System.Drawing.Size(316, 24);
            this.pnl_due.TabIndex = 3;
            // 
            // ch_duedate
            // 
            this.ch_duedate.Location = new System.Drawing.Point(3, 3);
            this.ch_duedate.Name = "ch_duedate";
            this.ch_duedate.Size = new System.Drawing.Size(91, 17);
            this.ch_duedate.TabIndex = 4;
            this.ch_duedate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ch_duedate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ch_duedate.CheckedChanged += new System.EventHandler(this.ch_duedate_CheckedChanged);
            // 
            // dt_due
            // 
            this.dt_due.Location = new System.Drawing.Point(100, 1);
            this.dt_due.Name = "dt_due";
            this.dt_due.Size = new System.Drawing.Size(210, 20);
            this.dt_due.TabIndex = 5;
            this.dt_due.Enabled = false;
            this.dt_due.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // pnl_priority
            // 
            this.pnl_priority.Controls.Add(this.lbl_priority);
            this.pnl_priority.Controls.Add(this.cmb_priority);
            this.pnl_priority.Controls.Add(this.ch_completed);
            this.pnl_priority.Name = "pnl_priority";
            this.pnl_priority.Size = new System.Drawing.Size(316, 24);
            this.pnl_priority.TabIndex = 6;
            // 
            // lbl_priority
            // 
            this.lbl_priority.Location = new System.Drawing.Point(0, 4);
            this.lbl_priority.Name = "lbl_priority";
            this.lbl_priority.Size = new System.Drawing.Size(94, 17);
            this.lbl_priority.TabIndex = 7;
            this.lbl_priority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_priority
            // 
            this.cmb_priority.Location = new System.Drawing.Point(100, 1);
            this.cmb_priority.Name = "cmb_priority";
            this.cmb_priority.Size = new System.Drawing.Size(105, 21);
            this.cmb_priority.TabIndex = 8;
            this.cmb_priority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // ch_completed
            // 
            this.ch_completed.Location = new System.Drawing.Point(211, 3);
            this.ch_completed.Name = "ch_completed";
            this.ch_completed.Size = new System.Drawing.Size(99, 17);
            this.ch_completed.TabIndex = 9;
            // 
            // pnl_start
            // 
            this.pnl_start.Controls.Add(this.lbl_start);
            this.pnl_start.Controls.Add(this.dt_start);
            this.pnl_start.Name = "pnl_start";
            this.pnl_start.Size = new System.Drawing.Size(316, 24);
            this.pnl_start.TabIndex = 10;
            // 
            // lbl_start
            // 
            this.lbl_start.Location = new System.Drawing.Point(0, 4);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Size = new System.Drawing.Size(94, 17);
            this.lbl_start.TabIndex = 11;
            this.lbl_start.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_start
            // 
            this.dt_start.Location = new System.Drawing.Point(100, 1);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(210, 20);
            this.dt_start.TabIndex = 12;
            this.dt_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // pnl_end
            // 
            this.pnl_end.Controls.Add(this.lbl_end);
            this.pnl_end.Controls.Add(this.dt_end);
            this.pnl_end.Name = "pnl_end";
            this.pnl_end.Size = new System.Drawing.Size(316, 24);
            this.pnl_end.TabIndex = 13;
            // 
            // lbl_end
            // 
            this.lbl_end.Location = new System.Drawing.Point(0, 4);
            this.lbl_end.Name = "lbl_end";
            this.lbl_end.Size = new System.Drawing.Size(94, 17);
            this.lbl_end.TabIndex = 14;
            this.lbl_end.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_end
            // 
            this.dt_end.Location = new System.Drawing.Point(100, 1);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(210, 20);
            this.dt_end.TabIndex = 15;
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // pnl_category
            // 
            this.pnl_category.Controls.Add(this.lbl_category);
            this.pnl_category.Controls.Add(this.cmb_category);
            this.pnl_category.Name = "pnl_category";
            this.pnl_category.Size = new System.Drawing.Size(316, 24);
            this.pnl_category.TabIndex = 16;
            // 
            // lbl_category
            // 
            this.lbl_category.Location = new System.Drawing.Point(0, 4);
            this.lbl_category.Name = "lbl_category";
            this.lbl_category.Size = new System.Drawing.Size(94, 17);
            this.lbl_category.TabIndex = 17;
            this.lbl_category.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_category
            // 
            this.cmb_category.Location = new System.Drawing.Point(100, 1);
            this.cmb_category.Name = "cmb_category";
            this.cmb_category.Size = new System.Drawing.Size(210, 21);
            this.cmb_category.TabIndex = 18;
            this.cmb_category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // flp_alarms
            // 
            this.flp_alarms.AutoSize = true;
            this.flp_alarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flp_alarms.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_alarms.Name = "flp_alarms";
            this.flp_alarms.Size = new System.Drawing.Size(0, 0);
            this.flp_alarms.TabIndex = 51;
            this.flp_alarms.WrapContents = false;
            // 
            // btn_addalarm
            // 
            this.btn_addalarm.AutoSize = true;
            this.btn_addalarm.Name = "btn_addalarm";
            this.btn_addalarm.Size = new System.Drawing.Size(100, 23);
            this.btn_addalarm.TabIndex = 52;
            this.btn_addalarm.UseVisualStyleBackColor = true;
            this.btn_addalarm.Click += new System.EventHandler(this.btn_addalarm_Click);
            // 
            // frm_item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(330, 236);
            this.Controls.Add(this.flp_item);
            this.Name = "frm_item";
            this.Text = "frm_item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_item_FormClosing);
            this.Controls.SetChildIndex(this.flp_item, 0);
            this.pnl_summary.ResumeLayout(false);
            this.pnl_summary.PerformLayout();
            this.pnl_due.ResumeLayout(false);
            this.pnl_due.PerformLayout();
            this.pnl_priority.ResumeLayout(false);
            this.pnl_priority.PerformLayout();
            this.pnl_start.ResumeLayout(false);
            this.pnl_start.PerformLayout();
            this.pnl_end.ResumeLayout(false);
            this.pnl_end.PerformLayout();
            this.pnl_category.ResumeLayout(false);
            this.pnl_category.PerformLayout();
            this.flp_item.ResumeLayout(false);
            this.flp_item.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
