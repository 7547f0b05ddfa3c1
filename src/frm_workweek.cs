using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WorkWeek
{
    /// <summary>
    /// The main window: the month calendar with its mode, the calendars and categories, the to-do
    /// list, and the search with its list.
    /// </summary>
    public partial class frm_workweek : Form
    {
        /// <summary>The range selected in the month calendar.</summary>
        public DateTime selstart = DateTime.Today;
        public DateTime selend = DateTime.Today;

        public frm_workweek()
        {
            // Read before the to-do list's first layout, which saves the list's own mode.
            int sortmode = Properties.Settings.Default.sortmode;
            InitializeComponent();
            if (Properties.Settings.Default.calpath == "")
            {
                Properties.Settings.Default.calpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "WorkWeek") + Path.DirectorySeparatorChar;
                Properties.Settings.Default.Save();
            }
            lst_todo.sortmode = sortmode;
            mcal.Start = DateTime.Today;
        }

        private void frm_workweek_Load(object sender, EventArgs e)
        {
            WORKWEEK.settext(this);
            cmb_mode.Items.AddRange(new object[] { lang.Instance.GetStr("mode_day"), lang.Instance.GetStr("mode_week"), lang.Instance.GetStr("mode_month"), lang.Instance.GetStr("mode_range") });
            cmb_mode.SelectedIndex = 1;
            applycolors();
            loadcals();
        }

        private void frm_workweek_FormClosed(object sender, FormClosedEventArgs e)
        {
            calendars.Instance.Save();
        }

        /// <summary>Loads every calendar of the list and refreshes the lists.</summary>
        public void loadcals()
        {
            foreach (wwcal c in calendars.Instance.listCalendars)
                c.loading = true;
            lst_calcat.refresh_shown();
            lst_calcat.Refresh();
            foreach (wwcal c in calendars.Instance.listCalendars)
            {
                c.Load();
                lst_calcat.Refresh();
            }
            if (calendars.Instance.SCAL == null) calendars.Instance.SCAL = calendars.Instance.listCalendars.FirstOrDefault();
            lst_calcat.refresh_shown();
            refreshall();
        }

        /// <summary>Keeps the list of calendars and redraws what shows them.</summary>
        public void refreshall()
        {
            calendars.Instance.Save();
            lst_todo.refresh_shown();
            mcal.Invalidate();
            search_Changed(this, EventArgs.Empty);
        }

        /// <summary>Gives the lists and the month calendar the colours of the scheme.</summary>
        public void applycolors()
        {
            colors c = colors.Instance;
            this.BackColor = c.GetCol("dialogback");
            this.ForeColor = c.GetCol("dialogtext");
            foreach (Control l in new Control[] { lst_calcat, lst_todo, lst_search, mcal })
            {
                l.BackColor = c.GetCol("background");
                l.ForeColor = c.GetCol("text");
            }
            lst_calcat.itemcolor = c.GetCol("selection");
            lst_todo.itemcolor = c.GetCol("selection");
            lst_search.ItemColor = c.GetCol("selection");
            mcal.Holid = c.GetCol("holiday");
            mcal.BackCalDates = c.GetCol("caldates");
            mcal.BackSelDates = c.GetCol("seldates");
            Refresh();
        }

        private void cmb_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            mcal.Mode = cmb_mode.SelectedIndex + 1;
        }

        private void mcal_SELCHANGE(DateTime Start, DateTime End)
        {
            selstart = Start.Date;
            selend = End.Date;
        }

        private void search_Changed(object sender, EventArgs e)
        {
            lst_search.refresh_shown(tb_search.Text, ch_searchevents.Checked, ch_searchtodos.Checked, rb_searchall.Checked, rb_searchshown.Checked, rb_searchsel.Checked);
        }

        private void lst_search_GOTOEVE(DateTime EVEDATE)
        {
            // In range mode a single day is selected.
            if (mcal.Mode == 4) mcal.ndays = 1;
            mcal.CREATESELECTION(EVEDATE.Date);
        }

        private void lst_search_REFRESHEVENT()
        {
            search_Changed(this, EventArgs.Empty);
            lst_todo.refresh_shown();
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            frm_print f = new frm_print();
            wwprint doc = new wwprint(selstart, selend, lst_todo.Items.OfType<wwtodo>().ToList());
            doc.DefaultPageSettings.Landscape = f.rb_album.Checked;
            f.prnt_prv.Document = doc;
            // Under Mono each redraw of the preview opens a progress window that takes the keyboard,
            // so the title is drawn again when the box is left, not on each key.
            f.tb_name.TextChanged += delegate { doc.DocumentName = f.tb_name.Text; };
            f.tb_name.Leave += delegate { f.prnt_prv.InvalidatePreview(); };
            f.tb_name.Text = calendars.Instance.SCAL == null ? "" : calendars.Instance.SCAL.name;
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                // The preview leaves its own controller on the document.
                doc.PrintController = new System.Drawing.Printing.StandardPrintController();
                doc.Print();
            }
        }

        private void btn_options_Click(object sender, EventArgs e)
        {
            if (new frm_colors().ShowDialog(this) == DialogResult.OK) applycolors();
        }
    }
}
