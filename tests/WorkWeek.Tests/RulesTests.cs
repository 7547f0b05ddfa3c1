/*
 * Writes .ics files, restarts the main window over a calendar list, then checks the model in two
 * ways. It reads the to-do list and the saved file back after user-style edits. It also asks the
 * calendars singleton, through EVAL_HOLIDAYS, which days in a range carry an occurrence. The dates
 * traced in each test follow from the recurrence, duration and date-only rules in the written
 * components.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    /// <summary>The rules under the jobs: the iCalendar text, recurrence, remote calendars and sorting.</summary>
    public class RulesTests : UiTest
    {
        /// <summary>
        /// Looked up on each use, since Start replaces the main window.
        /// </summary>
        TODO_LISTBOX todo { get { return Get<TODO_LISTBOX>("lst_todo"); } }

        /// <summary>
        /// Writes a single calendar and returns its path, so the test can read back what the
        /// program saves.
        /// </summary>
        string StartOne(string body)
        {
            string path = Ics("one.ics", body);
            Start("cal\tOne\t" + path + "\t-16776961\tTrue\tTrue");
            return path;
        }

        [Fact]
        public void SavingKeepsWhatTheProgramDoesNotModel()
        {
            // The body holds escaped commas, semicolons and newlines, a folded line, a quoted
            // parameter, X- properties and a time zone, none of which may change on save.
            string body = "X-WR-CALNAME:Mine\nBEGIN:VTIMEZONE\nTZID:Europe/Berlin\nBEGIN:STANDARD\nDTSTART:19701025T030000\nTZOFFSETFROM:+0200\nTZOFFSETTO:+0100\nEND:STANDARD\nEND:VTIMEZONE\n"
                + "BEGIN:VTODO\nUID:1\nSUMMARY:Plan\\, then act\\; done\\nnext line\nDESCRIPTION:A long description that goes on and on so that the line is folded \n at seventy-five octets\n"
                + "ATTENDEE;CN=\"Doe, Jane\";ROLE=REQ-PARTICIPANT:mailto:jane@example.org\nX-APPLE-THING;VALUE=TEXT:x\nEND:VTODO\n";
            string path = StartOne(body);
            // Unfolding both sides compares content only, so a different fold position does not
            // fail the test.
            string original = File.ReadAllText(path).Replace("\r\n ", "");
            Assert.Equal("Plan, then act; done\nnext line", ((wwtodo)todo.Items[0]).Obj.Summary);
            // A click at the left of the first row completes the to-do and saves it. The only
            // expected difference is a STATUS:COMPLETED line before END:VTODO.
            Click(todo, 5, todo.GetItemRectangle(0).Top + 5);
            string saved = File.ReadAllText(path);
            Assert.Equal(original.Replace("END:VTODO", "STATUS:COMPLETED\r\nEND:VTODO"), saved.Replace("\r\n ", ""));
        }

        [Fact]
        public void LongTextIsFoldedAt75OctetsAndReadBackWhole()
        {
            string path = StartOne("BEGIN:VTODO\nUID:1\nSUMMARY:Short\nEND:VTODO\n");
            // Two-byte umlauts, a four-byte emoji and backslashes, repeated eight times, force
            // many folds. A fold that split a UTF-8 sequence would decode as U+FFFD.
            string summary = string.Concat(Enumerable.Repeat("Größe, 😀 ünd; Übermaß\\", 8));
            todo.SelectedIndex = 0;
            // The answer is queued before the menu opens the dialog, since the timer waits for the
            // dialog to appear.
            Answer<frm_item>(DialogResult.OK, f => f.Controls.Find("tb_summary", true).Single().Text = summary);
            Menu(todo, "cntx_td_edit");
            foreach (string line in File.ReadAllText(path).Split(new[] { "\r\n" }, StringSplitOptions.None))
            {
                Assert.True(Encoding.UTF8.GetByteCount(line) <= 75, line);
                Assert.DoesNotContain('\uFFFD', line);
            }
            // Refreshing reloads the file, so the summary is compared as read back.
            Menu(main.lst_calcat, "cntx_calrefr");
            Assert.Equal(summary, ((wwtodo)todo.Items[0]).Obj.Summary);
        }

        DateTime[] Holidays(DateTime from, int days)
        {
            ArrayList res = calendars.Instance.EVAL_HOLIDAYS(from, days);
            // Sorted so the comparison does not depend on the order EVAL_HOLIDAYS returns.
            return res.Cast<DateTime>().OrderBy(d => d).ToArray();
        }

        static DateTime D(int y, int m, int d) { return new DateTime(y, m, d); }

        [Fact]
        public void RecurrenceHonoursIntervalCountAndUntil()
        {
            StartOne("BEGIN:VEVENT\nUID:1\nDTSTART;VALUE=DATE:20270101\nRRULE:FREQ=DAILY;INTERVAL=2;COUNT=3\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:2\nDTSTART:20270102T090000Z\nRRULE:FREQ=WEEKLY;UNTIL=20270116T090000Z\nEND:VEVENT\n");
            // Event 1, every second day three times, gives the 1st, 3rd and 5th. Event 2, weekly
            // until the 16th, gives the 2nd, 9th and 16th.
            Assert.Equal(new[] { D(2027, 1, 1), D(2027, 1, 2), D(2027, 1, 3), D(2027, 1, 5), D(2027, 1, 9), D(2027, 1, 16) }, Holidays(D(2027, 1, 1), 31));
            // The count is taken from the first occurrence, not from the range asked for.
            Assert.Equal(new[] { D(2027, 1, 5), D(2027, 1, 9), D(2027, 1, 16) }, Holidays(D(2027, 1, 4), 28));
        }

        [Fact]
        public void MonthlyAndYearlySkipDaysThatAMonthOrYearLacks()
        {
            StartOne("BEGIN:VEVENT\nUID:1\nDTSTART;VALUE=DATE:20270131\nRRULE:FREQ=MONTHLY\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:2\nDTSTART;VALUE=DATE:20240229\nRRULE:FREQ=YEARLY\nEND:VEVENT\n");
            // The 31st repeats monthly but February lacks it, and 90 days from 1 January end on 31
            // March. Filtering February leaves only 2028, the first leap year after 2024.
            Assert.Equal(new[] { D(2027, 1, 31), D(2027, 3, 31) }, Holidays(D(2027, 1, 1), 90));
            Assert.Equal(new[] { D(2028, 2, 29) }, Holidays(D(2027, 2, 1), 400).Where(d => d.Month == 2));
        }

        [Fact]
        public void LocalZonedAndLastingDatesMarkTheirDays()
        {
            StartOne("BEGIN:VEVENT\nUID:1\nDTSTART;TZID=Europe/Berlin:20261224T000000\nDURATION:P2DT1H\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:2\nDTSTART:20261230T120000\nDTEND:20261230T130000\nEND:VEVENT\n");
            // Midnight on the 24th plus two days and one hour ends at 01:00 on the 26th, so three
            // days are marked. The one-hour event marks only the 30th.
            Assert.Equal(new[] { D(2026, 12, 24), D(2026, 12, 25), D(2026, 12, 26), D(2026, 12, 30) }, Holidays(D(2026, 12, 1), 31));
        }

        [Fact]
        public void RemoteCalendarLoadsReadOnly()
        {
            int port = 40000 + new Random().Next(10000);
            HttpListener http = new HttpListener();
            // The listener serves http on the port the webcal address names, so the load works
            // only if webcal is fetched over http.
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            Thread server = new Thread(() =>
            {
                // Serves the same calendar to two requests, then the thread ends.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext c = http.GetContext();
                    byte[] b = Encoding.UTF8.GetBytes("BEGIN:VCALENDAR\r\nX-WR-CALNAME:Remote\r\nBEGIN:VTODO\r\nUID:1\r\nSUMMARY:From afar\r\nEND:VTODO\r\nEND:VCALENDAR\r\n");
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
            });
            server.Start();
            try
            {
                Start("cal\tRemote\twebcal://127.0.0.1:" + port + "/cal.ics\t-16776961\tTrue\tFalse");
                wwcal cal = calendars.Instance.listCalendars.Single();
                Assert.True(cal.available);
                Assert.False(cal.serializable);
                Assert.Equal(new[] { "From afar" }, todo.Items.Cast<wwtodo>().Select(t => t.Obj.Summary));
                // A calendar that cannot be written offers no new to-do.
                Click(todo, 50, todo.Height - 5, 2);
                Assert.Empty(todo.Controls);
                // Nor does it lose one to the Delete key.
                todo.SelectedIndex = 0;
                Key(todo, Keys.Delete);
                Assert.Equal(new[] { "From afar" }, todo.Items.Cast<wwtodo>().Select(t => t.Obj.Summary));
            }
            finally
            {
                http.Close();
            }
        }

        [Fact]
        public void TodosSortByCalendarName()
        {
            string b = Ics("b.ics", "BEGIN:VTODO\nUID:1\nSUMMARY:A from B\nEND:VTODO\n");
            string a = Ics("a.ics", "BEGIN:VTODO\nUID:2\nSUMMARY:Z from A\nEND:VTODO\n");
            Start("cal\tB\t" + b + "\t-16776961\tTrue\tFalse", "cal\tA\t" + a + "\t-16776961\tTrue\tFalse");
            Menu(todo, "cntx_td_sort", "sortbycal");
            // Calendar B is listed first, and its to-do's summary sorts first. A's to-do leads
            // only because of its calendar's name.
            Assert.Equal(new[] { "Z from A", "A from B" }, todo.Items.Cast<wwtodo>().Select(t => t.Obj.Summary));
        }
    }
}
