/*
 * Drives the main window through its calendar and category list, then checks the list rows, the
 * to-do list, the saved calendars.txt and the .ics files on disk. Each test starts from list lines
 * of the form cal, name, path, colour, shown, holiday or cat, name, colour, shown, separated by
 * tabs. A dialog's answer is set with Answer or AnswerBox before the menu item or click that opens
 * it. Small helpers turn the list rows, the to-do summaries and the saved list into plain strings
 * so assertions can compare them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class CalendarTests : UiTest
    {
        /// <summary>
        /// Path of work.ics, set by StartWork so that a test can read, rewrite or delete the
        /// calendar's file.
        /// </summary>
        string work;

        TODO_LISTBOX todo { get { return Get<TODO_LISTBOX>("lst_todo"); } }

        /// <summary>Starts with the calendar Work and its category Office, then the lines given.</summary>
        frm_workweek StartWork(params string[] more)
        {
            // Two to-dos: Write report in Office, and Call Bob in Phone, a category that no cat
            // line names.
            work = Ics("work.ics", "X-WR-CALNAME:Work\nBEGIN:VTODO\nUID:1\nSUMMARY:Write report\nCATEGORIES:Office\nEND:VTODO\n"
                + "BEGIN:VTODO\nUID:2\nSUMMARY:Call Bob\nCATEGORIES:Phone\nEND:VTODO\n");
            // Work and then Office come first; any extra lines a test passes follow them in the
            // same order.
            return Start(new[] { "cal\tWork\t" + work + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue" }.Concat(more).ToArray());
        }

        string[] Listed()
        {
            // Row texts of the calendar and category list in display order, with each calendar's
            // categories after it.
            return main.lst_calcat.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        string[] Todos()
        {
            // Summaries of the to-dos shown, in the list's current order.
            return todo.Items.Cast<wwtodo>().Select(t => t.Obj.Summary).ToArray();
        }

        string SavedList()
        {
            return File.ReadAllText(Path.Combine(dir, "calendars.txt"));
        }

        [Fact]
        public void StartShowsTheSavedListWithItsCategoriesAndTodos()
        {
            StartWork();
            // Phone is named by a to-do only: it is found and joins the list with a colour of its own.
            Assert.Equal(new[] { "Work", "Office", "Phone" }, Listed());
            Assert.Equal(new[] { "Call Bob", "Write report" }, Todos());
            // Office keeps the colour from its cat line instead of getting a new one.
            Assert.Equal(-65536, Get<TODO_LISTBOX>("lst_todo").Items.Cast<wwtodo>().Single(t => t.Cat.name == "Office").Cat.argb);
            // Phone's colour is opaque, with alpha 255, so its row is visible.
            Assert.Equal(255, Color(main.lst_calcat.Items[2]).A);
        }

        static System.Drawing.Color Color(object cat)
        {
            return System.Drawing.Color.FromArgb(((wwcat)cat).argb);
        }

        [Fact]
        public void NewCalendarIsSavedInTheCalendarFolder()
        {
            StartWork();
            // The wizard's answer is set before the menu item opens it: it types the name and
            // closes with OK.
            Answer<frm_catcalWIZ>(DialogResult.OK, f => f.tb_name.Text = "Home");
            Menu(main.lst_calcat, "cntx_calnew");
            string path = Path.Combine(dir, "Home.ics");
            Assert.Contains("X-WR-CALNAME:Home", File.ReadAllText(path));
            // The saved line holds the path made from dir, the name and .ics.
            Assert.Contains("cal\tHome\t" + path, SavedList());
            // The new calendar becomes the selected one, SCAL.
            Assert.Equal("Home", calendars.Instance.SCAL.name);
        }

        [Fact]
        public void AddedCalendarTakesItsNameFromTheFile()
        {
            StartWork();
            string path = Ics("team.ics", "X-WR-CALNAME:Team\nBEGIN:VTODO\nUID:9\nSUMMARY:Plan sprint\nEND:VTODO\n");
            // Only the path is filled in, so the name has to come from the file's X-WR-CALNAME
            // line.
            Answer<frm_catcalWIZ>(DialogResult.OK, f => f.tb_path.Text = path);
            Menu(main.lst_calcat, "cntx_caladd");
            Assert.Contains("Team", Listed());
            Assert.Contains("Plan sprint", Todos());
            Assert.Contains("cal\tTeam\t" + path, SavedList());
        }

        [Fact]
        public void CancelledCalendarDialogAddsNothing()
        {
            StartWork();
            Answer<frm_catcalWIZ>(DialogResult.Cancel, f => f.tb_name.Text = "Home");
            Menu(main.lst_calcat, "cntx_calnew");
            // After Cancel the rows are unchanged and no file is written.
            Assert.Equal(new[] { "Work", "Office", "Phone" }, Listed());
            Assert.False(File.Exists(Path.Combine(dir, "Home.ics")));
        }

        [Fact]
        public void EditedCalendarKeepsItsNewNameColourAndHolidayFlag()
        {
            StartWork();
            // Row 0 is Work, the calendar that cntx_caledit changes.
            main.lst_calcat.SelectedIndex = 0;
            int argb = 0;
            Answer<frm_catcalWIZ>(DialogResult.OK, f =>
            {
                f.tb_name.Text = "Job, Ltd";
                f.ch_holid.Checked = true;
                // The colour of pictureBox3 is captured before the click picks it, so the saved
                // line can be matched without knowing the value.
                argb = f.pictureBox3.BackColor.ToArgb();
                Call(f, "pb_definedcolor_Click", f.pictureBox3, EventArgs.Empty);
            });
            Menu(main.lst_calcat, "cntx_caledit");
            // The saved line keeps the comma in the name as typed, followed by the captured
            // colour, shown True and holiday True.
            Assert.Contains("cal\tJob, Ltd\t" + work + "\t" + argb + "\tTrue\tTrue", SavedList());
            // The name is in the file, which the dialog reads when it opens again.
            Assert.Contains("X-WR-CALNAME:Job, Ltd\r\n", File.ReadAllText(work));
            // An OK that leaves the name alone leaves the file, and what another program wrote there, alone.
            File.WriteAllText(work, File.ReadAllText(work).Replace("Call Bob", "Call Ann"));
            // A snapshot taken after the outside edit, which the second OK must leave unchanged
            // byte for byte.
            string file = File.ReadAllText(work), shown = null;
            Answer<frm_catcalWIZ>(DialogResult.OK, f => { shown = f.tb_name.Text; f.ch_holid.Checked = false; });
            Menu(main.lst_calcat, "cntx_caledit");
            Assert.Equal("Job, Ltd", shown);
            Assert.Equal("Job, Ltd", Listed()[0]);
            Assert.Equal(file, File.ReadAllText(work));
        }

        [Fact]
        public void DeleteAsksWhetherTheFileGoesToo()
        {
            StartWork();
            main.lst_calcat.SelectedIndex = 0;
            // No keeps work.ics on disk, and only the entry and its to-dos go.
            AnswerBox(DialogResult.No);
            Menu(main.lst_calcat, "cntx_caldel");
            Assert.Empty(Listed());
            Assert.Empty(Todos());
            Assert.True(File.Exists(work));
            Assert.DoesNotContain("Work", SavedList());
            // With no calendar left, the to-do list offers only sorting and adds nothing.
            Menu(todo, "cntx_td_sort", "sortbytitle");
            // A double-click near the bottom edge, which otherwise opens a new to-do box, must add
            // no control.
            Click(todo, 50, todo.Height - 5, 2);
            Assert.Empty(todo.Controls);

            // A restart with an empty home.ics listed after Work leaves one calendar once Work is
            // deleted.
            StartWork("cal\tHome\t" + Ics("home.ics", "") + "\t-16711936\tTrue\tFalse");
            main.lst_calcat.SelectedIndex = 0;
            // Yes deletes work.ics from disk as well.
            AnswerBox(DialogResult.Yes);
            Menu(main.lst_calcat, "cntx_caldel");
            Assert.False(File.Exists(work));
            // The calendar left is selected: the to-do list's menu adds to it.
            Assert.Equal("Home", calendars.Instance.SCAL.name);
            Menu(todo, "cntx_td_new");
            // The new to-do's edit box is the list's only child control.
            Assert.Single(todo.Controls);
        }

        [Fact]
        public void HidingACalendarHidesItsCategoriesAndTodos()
        {
            StartWork();
            // A click at the left of Work's row toggles its shown flag; the saved line then reads
            // False after the colour.
            Click(main.lst_calcat, 5, 5);
            Assert.Equal(new[] { "Work" }, Listed());
            Assert.Empty(Todos());
            Assert.Contains("cal\tWork\t" + work + "\t-16776961\tFalse", SavedList());
            // A click below the last row, even at the box's edge, changes nothing.
            Click(main.lst_calcat, 5, main.lst_calcat.GetItemRectangle(0).Bottom + 5);
            Assert.Equal(new[] { "Work" }, Listed());
            // Work is shown again before Office is hidden.
            Click(main.lst_calcat, 5, 5);
            // A hidden category hides its to-dos only.
            Click(main.lst_calcat, 25, main.lst_calcat.GetItemRectangle(1).Top + 5);
            Assert.Equal(new[] { "Call Bob" }, Todos());
        }

        [Fact]
        public void RefreshReadsTheFilesAgain()
        {
            StartWork();
            // Ics rewrites the same work.ics with one to-do and no name line.
            Ics("work.ics", "BEGIN:VTODO\nUID:3\nSUMMARY:Changed outside\nEND:VTODO\n");
            Menu(main.lst_calcat, "cntx_calrefr");
            Assert.Equal(new[] { "Changed outside" }, Todos());
        }

        [Fact]
        public void MissingFileLeavesTheCalendarListedButUnavailable()
        {
            // gone.ics is never written, so the path names no file.
            Start("cal\tGone\t" + Path.Combine(dir, "gone.ics") + "\t-16776961\tTrue\tFalse");
            wwcal c = calendars.Instance.listCalendars.Single();
            // Both flags are false for a file that could not be read, yet the row stays listed.
            Assert.False(c.available);
            Assert.False(c.serializable);
            Assert.Equal(new[] { "Gone" }, Listed());
        }
    }
}
