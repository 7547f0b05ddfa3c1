/*
 * Edits the name and color of either a calendar or a category. For a calendar it also edits an
 * .ics path and a holiday checkbox; the category constructor hides those two panels. The chosen
 * color is kept as an ARGB int in sItemCol, which the caller reads back through ARGB. Clicking a
 * swatch changes sItemCol and calls Refresh, so every swatch repaints and only the one whose color
 * matches draws the selection arrow. In new-calendar mode, editing the name builds a free file
 * path inside defpath, and editing the path loads the file's X-WR-CALNAME and copies it into the
 * name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;

using DDay.iCal;
using wwdialog;

namespace WorkWeek {
	public partial class frm_catcalWIZ : BaseForm {
		private System.ComponentModel.IContainer components = null;

		private bool newcalmode = false;
		private int sItemCol;
		/// <summary>
		/// When mode is true, the path button opens a save dialog and every name edit rebuilds the
		/// path from defpath.
		/// </summary>
		public frm_catcalWIZ(wwcal cal, bool mode) {
			InitializeComponent();
			tb_name.Text = cal.name;
			tb_path.Text = cal.path;
			sItemCol = cal.argb;
			this.Text = lang.Instance.GetStr("lbl_cal");
			pnl_holid.Visible = true;
			this.Icon = global::WorkWeek.Properties.Resources.cal_edit_ico;
			newcalmode = mode;
			defpath = global::WorkWeek.Properties.Settings.Default.calpath;
		}

		public frm_catcalWIZ(wwcat cat) {
			InitializeComponent();
			pnl_path.Visible = false;
			pnl_holid.Visible = false;
			tb_name.Text = cat.name;
			sItemCol = cat.argb;
			this.Text = lang.Instance.GetStr("lbl_cat");
			this.Icon = global::WorkWeek.Properties.Resources.cat_edit_ico;
		}

		public int ARGB {
			get { return sItemCol; }
		}

		private void frm_catcalWIZ_Load(object sender, EventArgs e) {
			bool col = false;
			foreach (Control c in pnl_name.Controls) {
				if (c.GetType() == typeof(PictureBox)) {
					// If the stored color matches none of the swatches, it is given to
					// pictureBox10, the swatch that opens a ColorDialog, so the arrow still marks
					// a swatch.
					if (c.BackColor.ToArgb() == sItemCol) {
						col = true;
						break;
					}
				}
			}
			if (!col)
				pictureBox10.BackColor = Color.FromArgb(sItemCol);

			WORKWEEK.settext(this);
			this.BackColor = colors.Instance.GetCol("dialogback");
			foreach (Control c in this.Controls) {
				c.ForeColor = colors.Instance.GetCol("dialogtext");
			}
			// Called once here so that a new calendar gets a path built from its starting name.
			tb_name_TextChanged(this, e);
		}

		private string defpath;
		private void btn_pathsel_Click(object sender, EventArgs e) {
			if (!newcalmode) {
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.InitialDirectory = defpath;
				ofd.Filter = "ICS files|*.ics";
				try {
					// If GetFullPath throws, for example on empty text, the catch leaves defpath
					// as the starting folder.
					ofd.InitialDirectory = Path.GetFullPath(tb_path.Text);
					ofd.FileName = tb_path.Text;
				}
				catch { }
				if (ofd.ShowDialog() == DialogResult.OK) {
					tb_path.Text = ofd.FileName;
				}
			}
			else {
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.FileName = tb_path.Text;
				sfd.Filter = "ICS files|*.ics";
				sfd.InitialDirectory = defpath;
				if (sfd.ShowDialog() == DialogResult.OK) {
					tb_path.Text = sfd.FileName;
					// The trailing backslash is needed because tb_name_TextChanged appends the
					// name directly to defpath.
					defpath = Path.GetDirectoryName(sfd.FileName) + "\\";
				}
			}
		}

		private void tb_path_TextChanged(object sender, EventArgs e) {
			string realname = GET_REALCALNAME(tb_path.Text);
			if (realname != "")
				tb_name.Text = realname;
		}

		private string GET_REALCALNAME(string calpath) {
			string rcn = "";
			try {
				iCalendar iCalendar = null;
				Uri address = new Uri(calpath);
				// A remote URI is loaded without any check, while a local one is loaded only if
				// the file exists. Any failure, including a missing property, leaves "" so the
				// caller keeps the current name.
				if ((address.IsFile && File.Exists(calpath)) || !address.IsFile)
					iCalendar = iCalendar.LoadFromUri(address);
				rcn = iCalendar.Properties["X-WR-CALNAME"].Value.ToString();
			}
			catch { }
			return rcn;
		}

		private void pb_definedcolor_Click(object sender, EventArgs e) {
			sItemCol = ((PictureBox)sender).BackColor.ToArgb();
			Refresh();
		}

		private void pb_color_Click(object sender, EventArgs e) {
			ColorDialog cd = new ColorDialog();
			cd.Color = ((PictureBox)sender).BackColor;
			cd.FullOpen = true;
			if (cd.ShowDialog() == DialogResult.OK) {
				((PictureBox)sender).BackColor = cd.Color;
				sItemCol = cd.Color.ToArgb();
			}
			Refresh();
		}

		private void pb_color_Paint(object sender, PaintEventArgs e) {
			Color pb_col = ((PictureBox)sender).BackColor;
			// For an opaque swatch (A = 255), this gives a gradient from alpha 105 to 135 laid
			// over the background color.
			Color col1 = Color.FromArgb(pb_col.A - 150, pb_col.R, pb_col.G, pb_col.B);
			Color col2 = Color.FromArgb(pb_col.A - 120, pb_col.R, pb_col.G, pb_col.B);
			Rectangle rect = new Rectangle(0, 0, 14, 14);
			System.Drawing.Brush gb = new LinearGradientBrush(rect, col1, col2, 45f);
			System.Drawing.Brush sb = new SolidBrush(colors.Instance.GetCol("background"));
			e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);
			e.Graphics.FillRectangle(sb, rect);
			e.Graphics.FillRectangle(gb, rect);
			e.Graphics.DrawRectangle(new Pen(pb_col), rect);
			Pen pen = new Pen(Color.Black, 8);
			pen.StartCap = LineCap.ArrowAnchor;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The arrow is drawn below the 14-pixel square, at x = 7, and marks the selected
			// swatch.
			if (pb_col.ToArgb() == sItemCol)
				e.Graphics.DrawLine(pen, new Point(7, 15), new Point(7, 30));
		}

		private void tb_name_TextChanged(object sender, EventArgs e) {
			if (newcalmode) {
				string name = tb_name.Text;
				if (!Directory.Exists(defpath))
					Directory.CreateDirectory(defpath);
				// For example, if both "Work.ics" and "Work 1.ics" exist, the loop stops at i = 2
				// and the path becomes "Work 2.ics".
				if (File.Exists(defpath + name + ".ics")) {
					int i = 1;
					while (File.Exists(defpath + name + " " + i + ".ics"))
						i++;
					name = name + " " + i;
				}
				tb_path.Text = defpath + name + ".ics";
			}
		}
	}
}
