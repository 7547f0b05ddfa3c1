/*
 * Covers the main window's search, going to and deleting a found event, holiday evaluation, a
 * second launch with a file path, and the string table. StartTwo lists Work, with Office shown and
 * Private hidden, and Home, which is hidden itself. Every item's summary contains meet, so the
 * search results show which calendars and categories each scope covers.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace WorkWeek.Tests
{
    public class MainWindowTests : UiTest
    {
        string work, home;

        void StartTwo()
        {
            // A weekly event that repeats three times, and a to-do in the hidden category Private.
            work = Ics("work.ics", "BEGIN:VEVENT\nUID:1\nSUMMARY:Team meeting\nCATEGORIES:Office\nDTSTART:20261216T100000\nDTEND:20261216T110000\nRRULE:FREQ=WEEKLY;COUNT=3\nEND:VEVENT\n"
                + "BEGIN:VTODO\nUID:2\nSUMMARY:Meeting notes\nCATEGORIES:Private\nEND:VTODO\n");
            home = Ics("home.ics", "BEGIN:VTODO\nUID:3\nSUMMARY:Meet the plumber\nEND:VTODO\n");
            Start("cal\tWork\t" + work + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue", "cat\tPrivate\t-256\tFalse",
                  "cal\tHome\t" + home + "\t-16711936\tFalse\tFalse");
        }

        /// <summary>
        /// Sets the filters and the scope first and the text last, then reads lst_search straight
        /// away, turning to-dos and events into their summaries.
        /// </summary>
        string[] Search(string scope, bool events = true, bool todos = true)
        {
            Get<CheckBox>("ch_searchevents").Checked = events;
            Get<CheckBox>("ch_searchtodos").Checked = todos;
            Get<RadioButton>(scope).Checked = true;
            Get<TextBox>("tb_search").Text = "meet";
            return Get<SEARCH_LISTBOX>("lst_search").Items.Cast<object>()
                .Select(i => i is wwtodo ? ((wwtodo)i).Obj.Summary : ((wwevent)i).Obj.Summary).ToArray();
        }

        [Fact]
        public void SearchCoversAllShownOrSelectedCalendars()
        {
            StartTwo();
            // Team meeting and Meeting notes match meet, so the search ignores case.
            Assert.Equal(new[] { "Team meeting", "Meeting notes", "Meet the plumber" }, Search("rb_searchall"));
            // Home is hidden, and so is the category Private.
            Assert.Equal(new[] { "Team meeting" }, Search("rb_searchshown"));
            // The selected scope covers Work, including its hidden category.
            Assert.Equal(new[] { "Team meeting", "Meeting notes" }, Search("rb_searchsel"));
            // Selecting another calendar in the list searches again.
            main.lst_calcat.SelectedItem = calendars.Instance.listCalendars[1];
            Assert.Equal(new[] { "Meet the plumber" }, Get<SEARCH_LISTBOX>("lst_search").Items.Cast<wwtodo>().Select(t => t.Obj.Summary));
            Assert.Equal(new[] { "Meeting notes", "Meet the plumber" }, Search("rb_searchall", events: false));
        }

        [Fact]
        public void GoingToAFoundEventSelectsItsDay()
        {
            StartTwo();
            Search("rb_searchall", todos: false);
            SEARCH_LISTBOX found = Get<SEARCH_LISTBOX>("lst_search");
            found.SelectedIndex = 0;
            // Mode 0 selects just the event's day, and mode 2 then widens the selection to its
            // whole month.
            Get<ComboBox>("cmb_mode").SelectedIndex = 0;
            Menu(found, "cntx_gotoeve");
            Assert.Equal(new DateTime(2026, 12, 16), main.selstart);
            Assert.Equal(new DateTime(2026, 12, 16), main.selend);
            Get<ComboBox>("cmb_mode").SelectedIndex = 2;
            Assert.Equal(new DateTime(2026, 12, 1), main.selstart);
            Assert.Equal(new DateTime(2026, 12, 31), main.selend);
        }

        [Fact]
        public void DeletingAFoundEventSavesAndSearchesAgain()
        {
            StartTwo();
            Search("rb_searchall");
            SEARCH_LISTBOX found = Get<SEARCH_LISTBOX>("lst_search");
            found.SelectedIndex = 0;
            // SCAL is set to Work, the calendar that holds the found event, before it is deleted.
            calendars.Instance.SCAL = calendars.Instance.listCalendars[0];
            Menu(found, "cntx_deleteeve");
            Assert.DoesNotContain("VEVENT", System.IO.File.ReadAllText(work));
            // The search runs again, so the two to-dos are still found.
            Assert.Equal(2, found.Items.Count);
        }

        [Fact]
        public void HolidayCalendarsMarkEveryDayTheirEventsOccur()
        {
            // A two-day yearly holiday whose DTEND is exclusive, plus a one-off event.
            string hol = Ics("hol.ics", "BEGIN:VEVENT\nUID:h1\nSUMMARY:New Year\nDTSTART;VALUE=DATE:20200101\nDTEND;VALUE=DATE:20200103\nRRULE:FREQ=YEARLY\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:h2\nSUMMARY:Party\nDTSTART:20261231T200000Z\nEND:VEVENT\n");
            Start("cal\tHolidays\t" + hol + "\t-65536\tTrue\tTrue");
            // Over 31 days, the result holds the one-off event's day and the holiday's two days,
            // but not its exclusive end day.
            ArrayList days = calendars.Instance.EVAL_HOLIDAYS(new DateTime(2026, 12, 31), 31);
            Assert.Equal(new object[] { new DateTime(2026, 12, 31), new DateTime(2027, 1, 1), new DateTime(2027, 1, 2) }, days.Cast<object>().OrderBy(d => d));
            // Hiding the holiday calendar leaves the result empty.
            Click(main.lst_calcat, 5, 5);
            Assert.Empty(calendars.Instance.EVAL_HOLIDAYS(new DateTime(2027, 1, 1), 31));
        }

        [Fact]
        public void SecondLaunchSelectsAListedCalendarOrAddsTheFile()
        {
            StartTwo();
            SingleInstanceController app = new SingleInstanceController();
            // MainForm is not public on WindowsFormsApplicationBase, so reflection sets it to the
            // running window.
            typeof(WindowsFormsApplicationBase).GetProperty("MainForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(app, main);
            // The arguments imitate a command line: the program name, then the file path.
            Action<string> launch = path => Call(app, "this_StartupNextInstance", app,
                new StartupNextInstanceEventArgs(new ReadOnlyCollection<string>(new[] { "WorkWeek.exe", path }), true));

            // A path that is already listed selects that calendar in the list.
            launch(home);
            Assert.Equal("Home", calendars.Instance.SCAL.name);
            Assert.Same(calendars.Instance.SCAL, main.lst_calcat.SelectedItem);

            string team = Ics("team.ics", "X-WR-CALNAME:Team\nBEGIN:VTODO\nUID:9\nSUMMARY:Plan sprint\nEND:VTODO\n");
            // An unlisted path opens the calendar wizard, and OK adds the calendar under the name
            // in the file.
            Answer<frm_catcalWIZ>(DialogResult.OK);
            launch(team);
            Assert.Equal("Team", calendars.Instance.SCAL.name);
            Assert.Contains("Plan sprint", Get<TODO_LISTBOX>("lst_todo").Items.Cast<wwtodo>().Select(t => t.Obj.Summary));
        }
    
        [Fact]
        public void StringTableNamesEveryControlThatIsLocalised()
        {
            StartTwo();
            wwcal c = calendars.Instance.listCalendars[0];
            wwalarm alarm = new wwalarm();
            Control[] forms = { main, new frm_item(new wwtodo { Cal = c, Obj = c.cal.Todos.First() }), new frm_catcalWIZ(c, false),
                new frm_print(), new frm_colors(), new frm_savesch(), alarm };
            Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
            // A recursive walk that yields each child and then its descendants, depth first.
            all = p => p.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // A label or button counts as missing when GetStr returns its name unchanged; unnamed
            // controls are skipped.
            string[] missing = forms.SelectMany(all)
                .Where(x => x is Label || x is ButtonBase)
                .Select(x => x.Name).Where(n => n != "" && lang.Instance.GetStr(n) == n).Distinct().ToArray();
            Assert.Empty(missing);
        }
    }
}
