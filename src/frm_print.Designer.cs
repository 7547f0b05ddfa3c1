namespace WorkWeek
{
    partial class frm_print
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_orien;
        private System.Windows.Forms.Label lbl_elems;
        private System.Windows.Forms.Label lbl_headfnt;
        private System.Windows.Forms.Label lbl_itemfnt;
        private System.Windows.Forms.Label lbl_header;
        private System.Windows.Forms.Label lbl_items;

        public System.Windows.Forms.RadioButton rb_book;
        public System.Windows.Forms.RadioButton rb_album;
        public System.Windows.Forms.TextBox tb_name;
        public System.Windows.Forms.CheckBox ch_events;
        public System.Windows.Forms.CheckBox ch_todos;
        public System.Windows.Forms.CheckBox ch_legend;
        public System.Windows.Forms.PrintPreviewControl prnt_prv;
        private System.Windows.Forms.Button btn_fnthead;
        private System.Windows.Forms.Button btn_fntitem;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rb_book = new System.Windows.Forms.RadioButton();
            this.rb_album = new System.Windows.Forms.RadioButton();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.ch_events = new System.Windows.Forms.CheckBox();
            this.ch_todos = new System.Windows.Forms.CheckBox();
            this.ch_legend = new System.Windows.Forms.CheckBox();
            this.prnt_prv = new System.Windows.Forms.PrintPreviewControl();
            this.btn_fnthead = new System.Windows.Forms.Button();
            this.btn_fntitem = new System.Windows.Forms.Button();
            this.lbl_headfnt = new System.Windows.Forms.Label();
            this.lbl_itemfnt = new System.Windows.Forms.Label();
            this.lbl_elems = new System.Windows.Forms.Label();
            this.lbl_orien = new System.Windows.Forms.Label();
            this.lbl_header = new System.Windows.Forms.Label();
            this.lbl_items = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rb_book
            // 
            this.rb_book.AutoSize = true;
            this.rb_book.BackColor = System.Drawing.Color.Transparent;
            this.rb_book.Location = new System.Drawing.Point(461, 108);
            this.rb_book.Name = "rb_book";
            this.rb_book.Size = new System.Drawing.Size(73, 17);
            this.rb_book.TabIndex = 0;
            this.rb_book.TabStop = true;
            this.rb_book.Text = "Книжная!";
            this.rb_book.UseVisualStyleBackColor = false;
            // 
            // rb_album
            // 
            this.rb_album.AutoSize = true;
            this.rb_album.BackColor = System.Drawing.Color.Transparent;
            this.rb_album.Checked = true;
            this.rb_album.Location = new System.Drawing.Point(368, 108);
            this.rb_album.Name = "rb_album";
            this.rb_album.Size = new System.Drawing.Size(85, 17);
            this.rb_album.TabIndex = 1;
            this.rb_album.TabStop = true;
            this.rb_album.Text = "Альбомная!";
            this.rb_album.UseVisualStyleBackColor = false;
            this.rb_album.CheckedChanged += new System.EventHandler(this.rb_album_CheckedChanged);
            // 
            // tb_name
            // 
            this.tb_name.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tb_name.Location = new System.Drawing.Point(368, 12);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(164, 22);
            this.tb_name.TabIndex = 2;
            // 
            // lbl_name
            // 
            this.lbl_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_name.Location = new System.Drawing.Point(298, 12);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(64, 22);
            this.lbl_name.TabIndex = 3;
            this.lbl_name.Text = "Имя!";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ch_events
            // 
            this.ch_events.AutoSize = true;
            this.ch_events.BackColor = System.Drawing.Color.Transparent;
            this.ch_events.Checked = true;
            this.ch_events.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_events.Location = new System.Drawing.Point(368, 63);
            this.ch_events.Name = "ch_events";
            this.ch_events.Size = new System.Drawing.Size(73, 17);
            this.ch_events.TabIndex = 4;
            this.ch_events.Text = "События!";
            this.ch_events.UseVisualStyleBackColor = false;
            this.ch_events.CheckedChanged += new System.EventHandler(this.ch_events_CheckedChanged);
            // 
            // ch_todos
            // 
            this.ch_todos.AutoSize = true;
            this.ch_todos.BackColor = System.Drawing.Color.Transparent;
            this.ch_todos.Checked = true;
            this.ch_todos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_todos.Location = new System.Drawing.Point(368, 86);
            this.ch_todos.Name = "ch_todos";
            this.ch_todos.Size = new System.Drawing.Size(65, 17);
            this.ch_todos.TabIndex = 5;
            this.ch_todos.Text = "Задачи!";
            this.ch_todos.UseVisualStyleBackColor = false;
            this.ch_todos.CheckedChanged += new System.EventHandler(this.ch_todos_CheckedChanged);
            // 
            // ch_legend
            // 
            this.ch_legend.AutoSize = true;
            this.ch_legend.BackColor = System.Drawing.Color.Transparent;
            this.ch_legend.Checked = true;
            this.ch_legend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_legend.Location = new System.Drawing.Point(368, 40);
            this.ch_legend.Name = "ch_legend";
            this.ch_legend.Size = new System.Drawing.Size(72, 17);
            this.ch_legend.TabIndex = 6;
            this.ch_legend.Text = "Легенда!";
            this.ch_legend.UseVisualStyleBackColor = false;
            this.ch_legend.CheckedChanged += new System.EventHandler(this.ch_legend_CheckedChanged);
            // 
            // prnt_prv
            // 
            this.prnt_prv.Dock = System.Windows.Forms.DockStyle.Left;
            this.prnt_prv.Location = new System.Drawing.Point(0, 0);
            this.prnt_prv.Name = "prnt_prv";
            this.prnt_prv.Size = new System.Drawing.Size(280, 289);
            this.prnt_prv.TabIndex = 10;
            // 
            // btn_fnthead
            // 
            this.btn_fnthead.Location = new System.Drawing.Point(368, 148);
            this.btn_fnthead.Name = "btn_fnthead";
            this.btn_fnthead.Size = new System.Drawing.Size(29, 21);
            this.btn_fnthead.TabIndex = 11;
            this.btn_fnthead.Text = "...";
            this.btn_fnthead.UseVisualStyleBackColor = true;
            this.btn_fnthead.Click += new System.EventHandler(this.btn_fnthead_Click);
            // 
            // btn_fntitem
            // 
            this.btn_fntitem.Location = new System.Drawing.Point(368, 185);
            this.btn_fntitem.Name = "btn_fntitem";
            this.btn_fntitem.Size = new System.Drawing.Size(29, 21);
            this.btn_fntitem.TabIndex = 12;
            this.btn_fntitem.Text = "...";
            this.btn_fntitem.UseVisualStyleBackColor = true;
            this.btn_fntitem.Click += new System.EventHandler(this.btn_fntitem_Click);
            // 
            // lbl_headfnt
            // 
            this.lbl_headfnt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_headfnt.Location = new System.Drawing.Point(286, 148);
            this.lbl_headfnt.Name = "lbl_headfnt";
            this.lbl_headfnt.Size = new System.Drawing.Size(76, 37);
            this.lbl_headfnt.TabIndex = 13;
            this.lbl_headfnt.Text = "Заголовок!";
            this.lbl_headfnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_itemfnt
            // 
            this.lbl_itemfnt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_itemfnt.Location = new System.Drawing.Point(286, 185);
            this.lbl_itemfnt.Name = "lbl_itemfnt";
            this.lbl_itemfnt.Size = new System.Drawing.Size(76, 41);
            this.lbl_itemfnt.TabIndex = 14;
            this.lbl_itemfnt.Text = "Элементы!";
            this.lbl_itemfnt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_elems
            // 
            this.lbl_elems.BackColor = System.Drawing.Color.Transparent;
            this.lbl_elems.Location = new System.Drawing.Point(298, 41);
            this.lbl_elems.Name = "lbl_elems";
            this.lbl_elems.Size = new System.Drawing.Size(64, 22);
            this.lbl_elems.TabIndex = 15;
            this.lbl_elems.Text = "Печатать!";
            this.lbl_elems.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_orien
            // 
            this.lbl_orien.BackColor = System.Drawing.Color.Transparent;
            this.lbl_orien.Location = new System.Drawing.Point(286, 108);
            this.lbl_orien.Name = "lbl_orien";
            this.lbl_orien.Size = new System.Drawing.Size(76, 40);
            this.lbl_orien.TabIndex = 16;
            this.lbl_orien.Text = "Ориентация страницы!";
            this.lbl_orien.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_header
            // 
            this.lbl_header.AutoSize = true;
            this.lbl_header.BackColor = System.Drawing.Color.Transparent;
            this.lbl_header.Location = new System.Drawing.Point(403, 152);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(56, 13);
            this.lbl_header.TabIndex = 17;
            this.lbl_header.Text = "lbl_header";
            // 
            // lbl_items
            // 
            this.lbl_items.AutoSize = true;
            this.lbl_items.BackColor = System.Drawing.Color.Transparent;
            this.lbl_items.Location = new System.Drawing.Point(403, 189);
            this.lbl_items.Name = "lbl_items";
            this.lbl_items.Size = new System.Drawing.Size(47, 13);
            this.lbl_items.TabIndex = 18;
            this.lbl_items.Text = "lbl_items";
            // 
            // frm_print
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(544, 325);
            this.Controls.Add(this.lbl_items);
            this.Controls.Add(this.lbl_header);
            this.Controls.Add(this.lbl_orien);
            this.Controls.Add(this.lbl_elems);
            this.Controls.Add(this.lbl_itemfnt);
            this.Controls.Add(this.lbl_headfnt);
            this.Controls.Add(this.btn_fntitem);
            this.Controls.Add(this.btn_fnthead);
            this.Controls.Add(this.ch_legend);
            this.Controls.Add(this.ch_todos);
            this.Controls.Add(this.ch_events);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.rb_album);
            this.Controls.Add(this.rb_book);
            this.Controls.Add(this.prnt_prv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(550, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 350);
            this.Name = "frm_print";
            this.Text = "Настройки печати!";
            this.Load += new System.EventHandler(this.frm_print_Load);
            this.Controls.SetChildIndex(this.prnt_prv, 0);
            this.Controls.SetChildIndex(this.rb_book, 0);
            this.Controls.SetChildIndex(this.rb_album, 0);
            this.Controls.SetChildIndex(this.tb_name, 0);
            this.Controls.SetChildIndex(this.lbl_name, 0);
            this.Controls.SetChildIndex(this.ch_events, 0);
            this.Controls.SetChildIndex(this.ch_todos, 0);
            this.Controls.SetChildIndex(this.ch_legend, 0);
            this.Controls.SetChildIndex(this.btn_fnthead, 0);
            this.Controls.SetChildIndex(this.btn_fntitem, 0);
            this.Controls.SetChildIndex(this.lbl_headfnt, 0);
            this.Controls.SetChildIndex(this.lbl_itemfnt, 0);
            this.Controls.SetChildIndex(this.lbl_elems, 0);
            this.Controls.SetChildIndex(this.lbl_orien, 0);
            this.Controls.SetChildIndex(this.lbl_header, 0);
            this.Controls.SetChildIndex(this.lbl_items, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
