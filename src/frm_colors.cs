/*
 * Lets the user edit the drawing colours on copies. The list starts as a copy of the current
 * colours, choosing a scheme refills it with a copy of that scheme, and double-clicking a row
 * changes that row's colour. Saving as a scheme writes colors.txt at once; only closing with OK
 * replaces colors.Instance.listColors with the list's own objects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using wwdialog;

namespace WorkWeek
{
    /// <summary>
    /// The colour scheme dialog: the colours the program draws with, the saved schemes, and a
    /// button that saves the colours shown as a scheme. OK makes the colours shown current and
    /// keeps them; Cancel leaves the current ones.
    /// </summary>
    public partial class frm_colors : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        public frm_colors()
        {
            InitializeComponent();
            this.Icon = WorkWeek.Properties.Resources.options_ico;
            this.Text = lang.Instance.GetStr("lbl_colorscheme");
            WORKWEEK.settext(this);
            this.BackColor = colors.Instance.GetCol("dialogback");
            this.ForeColor = colors.Instance.GetCol("dialogtext");
            // Copying keeps edits made in the dialog out of the current colours until OK.
            lst_colors.Items.AddRange(colors.Copy(colors.Instance.listColors).ToArray());
            cmb_schemes.Items.AddRange(colors.Instance.schemes.Keys.ToArray());
        }

        private void lst_colors_DoubleClick(object sender, EventArgs e)
        {
            if (lst_colors.SelectedItem == null) return;
            wwcolor c = (wwcolor)lst_colors.SelectedItem;
            ColorDialog cd = new ColorDialog();
            cd.Color = System.Drawing.Color.FromArgb(c.argb);
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                c.argb = cd.Color.ToArgb();
                // Only a field of the item changes, so the list would not notice; Invalidate makes
                // it repaint.
                lst_colors.Invalidate();
            }
        }

        private void cmb_schemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the scheme discards any edits made in the list.
            lst_colors.Items.Clear();
            lst_colors.Items.AddRange(colors.Copy(colors.Instance.schemes[(string)cmb_schemes.SelectedItem]).ToArray());
        }

        private void btn_savesch_Click(object sender, EventArgs e)
        {
            frm_savesch f = new frm_savesch();
            if (f.ShowDialog() != DialogResult.OK) return;
            // An existing name is overwritten, and the copy keeps later edits out of the saved
            // scheme.
            colors.Instance.schemes[f.tb_schname.Text] = colors.Copy(lst_colors.Items.Cast<wwcolor>().ToList());
            colors.Instance.Save();
            if (!cmb_schemes.Items.Contains(f.tb_schname.Text)) cmb_schemes.Items.Add(f.tb_schname.Text);
        }

        private void frm_colors_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK) return;
            colors.Instance.listColors = lst_colors.Items.Cast<wwcolor>().ToList();
            colors.Instance.Save();
        }
    }
}
