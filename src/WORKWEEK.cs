/*
 * Starts the program as a single instance and hands later launches to the running one. Main passes
 * the command line to SingleInstanceController, which creates frm_workweek as the main form. When
 * the program is launched again, the new arguments reach this_StartupNextInstance, which selects a
 * known calendar by its .ics path or offers to add a new one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace WorkWeek
{
    static class WORKWEEK
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string[] args = Environment.GetCommandLineArgs();
            SingleInstanceController controller = new SingleInstanceController();
            controller.Run(args);
        }

        /// <summary>
        /// Walks the control tree depth first. Labels, buttons, radio buttons and check boxes take
        /// their text from lang, keyed by their Name, and are not descended into. Any other control
        /// with children is searched recursively, so controls inside containers are reached too.
        /// </summary>
        public static void settext(Control Page)
        {
            foreach (Control ctrl in Page.Controls)
            {
                if (ctrl is Label || ctrl is Button || ctrl is RadioButton || ctrl is CheckBox)
                {
                    ctrl.Text = lang.Instance.GetStr(ctrl.Name);
                }
                else
                {
                    if (ctrl.Controls.Count > 0)
                    {
                        WORKWEEK.settext(ctrl);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the string splits on '-' into exactly four parts containing "W",
        /// "W", "2" and "B" in that order. For example, "AW-W-2-B" reaches num = 4 and returns
        /// true, while "W-W-2" has three parts and returns false.
        /// </summary>
        public static bool rww(string str)
        {
            bool rwwok = false;
            string[] ss = str.Split('-');
            if (ss.Length == 4)
            {
                int num = 0;
                for(int i=0;i<4;++i)
                {
                    if (i == 0)
                    {
                        if (ss[i].Contains("W")) ++num;
                    }
                    if (i == 1)
                    {
                        if (ss[i].Contains("W")) ++num;
                    }
                    if (i == 2)
                    {
                        if (ss[i].Contains("2")) ++num;
                    }
                    if (i == 3)
                    {
                        if (ss[i].Contains("B")) ++num;
                    }
                    if (num == 4) rwwok = true;
                }
            }
            return rwwok;
        }

    }
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        public SingleInstanceController()
        {
            // With this set, a second launch opens no new window; the running instance raises
            // StartupNextInstance with the new arguments.
            IsSingleInstance = true;
            this.StartupNextInstance += new StartupNextInstanceEventHandler(this_StartupNextInstance);
        }
        void this_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            foreach (string path in e.CommandLine)
            {
                if (path.Contains(".ics"))
                {
                    bool found = false;
                    foreach (wwcal c in calendars.Instance.listCalendars)
                    {
                        // Paths match only by exact string equality. Clearing SCAT before setting
                        // SCAL makes the calendar, not a category, the current selection.
                        if (c.path == path)
                        {
                            found = true;
                            calendars.Instance.SCAT = null;
                            calendars.Instance.SCAL = c;
                            ((frm_workweek)MainForm).lst_calcat.SelectedItem = c;
                            break;
                        }
                    }
                    if (!found)
                    {
                        wwcal cal = new wwcal();
                        cal.argb = System.Drawing.Color.CornflowerBlue.ToArgb();
                        cal.cals = calendars.Instance;
                        cal.path = path;
                        // The new calendar is selected and the list reloaded only when Edit
                        // returns true; otherwise it is dropped.
                        if (cal.Edit(false))
                        {
                            calendars.Instance.SCAT = null;
                            calendars.Instance.SCAL = cal;
                            ((frm_workweek)MainForm).loadcals();
                        }
                    }
                }
            }
        }
        protected override void OnCreateMainForm()
        {
            MainForm = new frm_workweek();
        }
    }
}
