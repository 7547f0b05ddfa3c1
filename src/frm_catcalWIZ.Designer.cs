using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DDay.iCal;
using wwdialog;

namespace WorkWeek
{
	partial class frm_catcalWIZ
    {
        private System.Windows.Forms.FlowLayoutPanel flp_catcal;
        private System.Windows.Forms.Panel pnl_name;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_path;
        private System.Windows.Forms.Label lbl_pathhelp;
        private System.Windows.Forms.Button btn_pathsel;
        private System.Windows.Forms.Panel pnl_path;
        private System.Windows.Forms.Label lbl_color;
        private System.Windows.Forms.Panel pnl_holid;
        private System.Windows.Forms.Label lbl_holid;

        public System.Windows.Forms.TextBox tb_path;
        public System.Windows.Forms.TextBox tb_name;
        public System.Windows.Forms.CheckBox ch_holid;
        public System.Windows.Forms.PictureBox pictureBox0;
        public System.Windows.Forms.PictureBox pictureBox7;
        public System.Windows.Forms.PictureBox pictureBox6;
        public System.Windows.Forms.PictureBox pictureBox5;
        public System.Windows.Forms.PictureBox pictureBox4;
        public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.PictureBox pictureBox10;
        public System.Windows.Forms.PictureBox pictureBox9;
        public System.Windows.Forms.PictureBox pictureBox8;
        public System.Windows.Forms.PictureBox pictureBox12;
        public System.Windows.Forms.PictureBox pictureBox11;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
			flp_catcal = new System.Windows.Forms.FlowLayoutPanel();
			pnl_path = new System.Windows.Forms.Panel();
			btn_pathsel = new System.Windows.Forms.Button();
			tb_path = new System.Windows.Forms.TextBox();
			lbl_pathhelp = new System.Windows.Forms.Label();
			lbl_path = new System.Windows.Forms.Label();
			pnl_name = new System.Windows.Forms.Panel();
			pictureBox12 = new System.Windows.Forms.PictureBox();
			pictureBox11 = new System.Windows.Forms.PictureBox();
			pictureBox10 = new System.Windows.Forms.PictureBox();
			pictureBox9 = new System.Windows.Forms.PictureBox();
			pictureBox8 = new System.Windows.Forms.PictureBox();
			pictureBox7 = new System.Windows.Forms.PictureBox();
			pictureBox6 = new System.Windows.Forms.PictureBox();
			pictureBox5 = new System.Windows.Forms.PictureBox();
			pictureBox4 = new System.Windows.Forms.PictureBox();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox0 = new System.Windows.Forms.PictureBox();
			lbl_color = new System.Windows.Forms.Label();
			tb_name = new System.Windows.Forms.TextBox();
			lbl_name = new System.Windows.Forms.Label();
			pnl_holid = new System.Windows.Forms.Panel();
			lbl_holid = new System.Windows.Forms.Label();
			ch_holid = new System.Windows.Forms.CheckBox();
			flp_catcal.SuspendLayout();
			pnl_path.SuspendLayout();
			pnl_name.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox0)).BeginInit();
			pnl_holid.SuspendLayout();
			this.SuspendLayout();
			// 
			// flp_catcal
			// 
			flp_catcal.AutoSize = true;
			flp_catcal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			flp_catcal.BackColor = System.Drawing.Color.Transparent;
			flp_catcal.Controls.Add(this.pnl_path);
			flp_catcal.Controls.Add(this.pnl_name);
			flp_catcal.Controls.Add(this.pnl_holid);
			flp_catcal.Dock = System.Windows.Forms.DockStyle.Fill;
			flp_catcal.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			flp_catcal.Location = new System.Drawing.Point(0, 0);
			flp_catcal.Name = "flp_catcal";
			flp_catcal.Size = new System.Drawing.Size(427, 175);
			flp_catcal.TabIndex = 0;
			// 
			// pnl_path
			// 
			pnl_path.BackColor = System.Drawing.Color.Transparent;
			pnl_path.Controls.Add(this.btn_pathsel);
			pnl_path.Controls.Add(this.tb_path);
			pnl_path.Controls.Add(this.lbl_pathhelp);
			pnl_path.Controls.Add(this.lbl_path);
			pnl_path.Location = new System.Drawing.Point(3, 3);
			pnl_path.Name = "pnl_path";
			pnl_path.Size = new System.Drawing.Size(420, 56);
			pnl_path.TabIndex = 4;
			// 
			// btn_pathsel
			// 
			btn_pathsel.Location = new System.Drawing.Point(391, 9);
			btn_pathsel.Name = "btn_pathsel";
			btn_pathsel.Size = new System.Drawing.Size(23, 20);
			btn_pathsel.TabIndex = 2;
			btn_pathsel.Text = "...";
			btn_pathsel.UseVisualStyleBackColor = true;
			btn_pathsel.Click += new System.EventHandler(this.btn_pathsel_Click);
			// 
			// tb_path
			// 
			tb_path.Location = new System.Drawing.Point(87, 9);
			tb_path.Name = "tb_path";
			tb_path.Size = new System.Drawing.Size(298, 20);
			tb_path.TabIndex = 1;
			tb_path.TextChanged += new System.EventHandler(this.tb_path_TextChanged);
			// 
			// lbl_pathhelp
			// 
			lbl_pathhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			lbl_pathhelp.Location = new System.Drawing.Point(87, 32);
			lbl_pathhelp.Name = "lbl_pathhelp";
			lbl_pathhelp.Size = new System.Drawing.Size(327, 24);
			lbl_pathhelp.TabIndex = 4;
			lbl_pathhelp.Text = "Помощь к пути!";
			// 
			// lbl_path
			// 
			lbl_path.Location = new System.Drawing.Point(0, 11);
			lbl_path.Name = "lbl_path";
			lbl_path.Size = new System.Drawing.Size(81, 15);
			lbl_path.TabIndex = 3;
			lbl_path.Text = "Путь!";
			lbl_path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnl_name
			// 
			pnl_name.BackColor = System.Drawing.Color.Transparent;
			pnl_name.Controls.Add(this.pictureBox12);
			pnl_name.Controls.Add(this.pictureBox11);
			pnl_name.Controls.Add(this.pictureBox10);
			pnl_name.Controls.Add(this.pictureBox9);
			pnl_name.Controls.Add(this.pictureBox8);
			pnl_name.Controls.Add(this.pictureBox7);
			pnl_name.Controls.Add(this.pictureBox6);
			pnl_name.Controls.Add(this.pictureBox5);
			pnl_name.Controls.Add(this.pictureBox4);
			pnl_name.Controls.Add(this.pictureBox3);
			pnl_name.Controls.Add(this.pictureBox2);
			pnl_name.Controls.Add(this.pictureBox1);
			pnl_name.Controls.Add(this.pictureBox0);
			pnl_name.Controls.Add(this.lbl_color);
			pnl_name.Controls.Add(this.tb_name);
			pnl_name.Controls.Add(this.lbl_name);
			pnl_name.Location = new System.Drawing.Point(3, 65);
			pnl_name.Name = "pnl_name";
			pnl_name.Size = new System.Drawing.Size(420, 59);
			pnl_name.TabIndex = 0;
			// 
			// pictureBox12
			// 
			pictureBox12.BackColor = System.Drawing.Color.Gray;
			pictureBox12.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox12.Location = new System.Drawing.Point(318, 32);
			pictureBox12.Name = "pictureBox12";
			pictureBox12.Size = new System.Drawing.Size(15, 24);
			pictureBox12.TabIndex = 19;
			pictureBox12.TabStop = false;
			pictureBox12.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox12.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox11
			// 
			pictureBox11.BackColor = System.Drawing.Color.DarkMagenta;
			pictureBox11.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox11.Location = new System.Drawing.Point(297, 32);
			pictureBox11.Name = "pictureBox11";
			pictureBox11.Size = new System.Drawing.Size(15, 24);
			pictureBox11.TabIndex = 18;
			pictureBox11.TabStop = false;
			pictureBox11.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox11.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox10
			// 
			pictureBox10.BackColor = System.Drawing.Color.Silver;
			pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox10.Location = new System.Drawing.Point(370, 32);
			pictureBox10.Name = "pictureBox10";
			pictureBox10.Size = new System.Drawing.Size(15, 24);
			pictureBox10.TabIndex = 17;
			pictureBox10.TabStop = false;
			pictureBox10.Click += new System.EventHandler(this.pb_color_Click);
			pictureBox10.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox9
			// 
			pictureBox9.BackColor = System.Drawing.Color.Indigo;
			pictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox9.Location = new System.Drawing.Point(276, 32);
			pictureBox9.Name = "pictureBox9";
			pictureBox9.Size = new System.Drawing.Size(15, 24);
			pictureBox9.TabIndex = 16;
			pictureBox9.TabStop = false;
			pictureBox9.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox9.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox8
			// 
			pictureBox8.BackColor = System.Drawing.Color.MidnightBlue;
			pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox8.Location = new System.Drawing.Point(255, 32);
			pictureBox8.Name = "pictureBox8";
			pictureBox8.Size = new System.Drawing.Size(15, 24);
			pictureBox8.TabIndex = 15;
			pictureBox8.TabStop = false;
			pictureBox8.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox8.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox7
			// 
			pictureBox7.BackColor = System.Drawing.Color.DodgerBlue;
			pictureBox7.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox7.Location = new System.Drawing.Point(234, 32);
			pictureBox7.Name = "pictureBox7";
			pictureBox7.Size = new System.Drawing.Size(15, 24);
			pictureBox7.TabIndex = 14;
			pictureBox7.TabStop = false;
			pictureBox7.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox7.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox6
			// 
			pictureBox6.BackColor = System.Drawing.Color.DarkCyan;
			pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox6.Location = new System.Drawing.Point(213, 32);
			pictureBox6.Name = "pictureBox6";
			pictureBox6.Size = new System.Drawing.Size(15, 24);
			pictureBox6.TabIndex = 13;
			pictureBox6.TabStop = false;
			pictureBox6.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox6.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox5
			// 
			pictureBox5.BackColor = System.Drawing.Color.DarkGreen;
			pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox5.Location = new System.Drawing.Point(192, 32);
			pictureBox5.Name = "pictureBox5";
			pictureBox5.Size = new System.Drawing.Size(15, 24);
			pictureBox5.TabIndex = 12;
			pictureBox5.TabStop = false;
			pictureBox5.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox4
			// 
			pictureBox4.BackColor = System.Drawing.Color.Olive;
			pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox4.Location = new System.Drawing.Point(171, 32);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(15, 24);
			pictureBox4.TabIndex = 11;
			pictureBox4.TabStop = false;
			pictureBox4.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox3
			// 
			pictureBox3.BackColor = System.Drawing.Color.DarkOrange;
			pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox3.Location = new System.Drawing.Point(150, 32);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new System.Drawing.Size(15, 24);
			pictureBox3.TabIndex = 10;
			pictureBox3.TabStop = false;
			pictureBox3.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox2
			// 
			pictureBox2.BackColor = System.Drawing.Color.SaddleBrown;
			pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox2.Location = new System.Drawing.Point(129, 32);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(15, 24);
			pictureBox2.TabIndex = 9;
			pictureBox2.TabStop = false;
			pictureBox2.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox1
			// 
			pictureBox1.BackColor = System.Drawing.Color.OrangeRed;
			pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox1.Location = new System.Drawing.Point(108, 32);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(15, 24);
			pictureBox1.TabIndex = 8;
			pictureBox1.TabStop = false;
			pictureBox1.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// pictureBox0
			// 
			pictureBox0.BackColor = System.Drawing.Color.Firebrick;
			pictureBox0.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox0.Location = new System.Drawing.Point(87, 32);
			pictureBox0.Name = "pictureBox0";
			pictureBox0.Size = new System.Drawing.Size(15, 24);
			pictureBox0.TabIndex = 7;
			pictureBox0.TabStop = false;
			pictureBox0.Click += new System.EventHandler(this.pb_definedcolor_Click);
			pictureBox0.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_color_Paint);
			// 
			// lbl_color
			// 
			lbl_color.Location = new System.Drawing.Point(25, 32);
			lbl_color.Name = "lbl_color";
			lbl_color.Size = new System.Drawing.Size(56, 15);
			lbl_color.TabIndex = 6;
			lbl_color.Text = "Цвет!";
			lbl_color.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_name
			// 
			tb_name.Location = new System.Drawing.Point(87, 6);
			tb_name.Name = "tb_name";
			tb_name.Size = new System.Drawing.Size(298, 20);
			tb_name.TabIndex = 3;
			tb_name.TextChanged += new System.EventHandler(this.tb_name_TextChanged);
			// 
			// lbl_name
			// 
			lbl_name.Location = new System.Drawing.Point(3, 7);
			lbl_name.Name = "lbl_name";
			lbl_name.Size = new System.Drawing.Size(78, 15);
			lbl_name.TabIndex = 0;
			lbl_name.Text = "Имя!";
			lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnl_holid
			// 
			pnl_holid.BackColor = System.Drawing.Color.Transparent;
			pnl_holid.Controls.Add(this.lbl_holid);
			pnl_holid.Controls.Add(this.ch_holid);
			pnl_holid.Location = new System.Drawing.Point(3, 130);
			pnl_holid.Name = "pnl_holid";
			pnl_holid.Size = new System.Drawing.Size(420, 39);
			pnl_holid.TabIndex = 5;
			// 
			// lbl_holid
			// 
			lbl_holid.Location = new System.Drawing.Point(108, 3);
			lbl_holid.Name = "lbl_holid";
			lbl_holid.Size = new System.Drawing.Size(312, 36);
			lbl_holid.TabIndex = 5;
			lbl_holid.Text = "Праздники!";
			// 
			// ch_holid
			// 
			ch_holid.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			ch_holid.Location = new System.Drawing.Point(87, 3);
			ch_holid.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			ch_holid.Name = "ch_holid";
			ch_holid.Size = new System.Drawing.Size(15, 15);
			ch_holid.TabIndex = 4;
			ch_holid.UseVisualStyleBackColor = true;
			// 
			// frm_catcalWIZ
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(427, 211);
			this.Controls.Add(this.flp_catcal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_catcalWIZ";
			this.Text = "frm_catcalWIZ";
			this.Load += new System.EventHandler(this.frm_catcalWIZ_Load);
			this.Controls.SetChildIndex(this.flp_catcal, 0);
			flp_catcal.ResumeLayout(false);
			pnl_path.ResumeLayout(false);
			pnl_path.PerformLayout();
			pnl_name.ResumeLayout(false);
			pnl_name.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox0)).EndInit();
			pnl_holid.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
