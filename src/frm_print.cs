using System;
using System.Windows.Forms;

namespace WorkWeek
{
    public partial class frm_print : wwdialog.BaseForm
    {
        public frm_print()
        {
            InitializeComponent();
        }
        private void frm_print_Load(object sender, EventArgs e)
        {
            this.Icon = WorkWeek.Properties.Resources.print_ico;
            this.Text = lang.Instance.GetStr("printsettings");

            WORKWEEK.settext(this);
            // The designer starts these boxes checked, so assigning false here fires the matching
            // CheckedChanged handler, which stores the same value back.
            ch_events.Checked = Properties.Settings.Default.printevents;
            ch_legend.Checked = Properties.Settings.Default.printlegend;
            ch_todos.Checked = Properties.Settings.Default.printtodos;

            System.Drawing.Font ft = Properties.Settings.Default.printheadfnt;
            // Shows the font's name and point size, for example "Arial 9.75".
            lbl_header.Text = ft.Name + " " + ft.Size;
            ft = Properties.Settings.Default.printitemfnt;
            lbl_items.Text = ft.Name + " " + ft.Size;

            this.BackColor = colors.Instance.GetCol("dialogback");

            // Only direct children are recoloured; controls nested in containers keep their own
            // ForeColor.
            foreach (Control c in this.Controls)
            {
                c.ForeColor = colors.Instance.GetCol("dialogtext");
            }
        }

        private void ch_events_CheckedChanged(object sender, EventArgs e)
        {
            // Stored only in the in-memory settings; unlike the font handlers, this handler does
            // not call Save.
            Properties.Settings.Default["printevents"] = ch_events.Checked;
            prnt_prv.InvalidatePreview();
        }
        private void ch_todos_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default["printtodos"] = ch_todos.Checked;
            prnt_prv.InvalidatePreview();
        }
        private void ch_legend_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default["printlegend"] = ch_legend.Checked;
            prnt_prv.InvalidatePreview();
        }
        private void rb_album_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_album.Checked) prnt_prv.Document.DefaultPageSettings.Landscape = true;
            else prnt_prv.Document.DefaultPageSettings.Landscape = false;
            prnt_prv.InvalidatePreview();
        }

        private void btn_fnthead_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = Properties.Settings.Default.printheadfnt;
            // The dialog opens on the saved font. On OK, the choice is stored and saved at once;
            // on cancel, nothing changes.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default["printheadfnt"] = fd.Font;
                Properties.Settings.Default.Save();
                lbl_header.Text = fd.Font.Name + " " + fd.Font.Size;
                prnt_prv.InvalidatePreview();
            }
            fd.Dispose();
        }
        private void btn_fntitem_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = Properties.Settings.Default.printitemfnt;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default["printitemfnt"] = fd.Font;
                Properties.Settings.Default.Save();
                lbl_items.Text = fd.Font.Name + " " + fd.Font.Size;
                prnt_prv.InvalidatePreview();
            }
            fd.Dispose();
        }
    }
}
