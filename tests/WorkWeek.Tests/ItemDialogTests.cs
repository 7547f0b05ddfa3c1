/*
 * Opens the item dialog for a to-do or an event, with its answer set beforehand, fills in or reads
 * its controls, and checks the exact lines written to work.ics. The to-do carries an unknown
 * X-CUSTOM property with a quoted parameter, so a save must keep lines the dialog does not edit;
 * the event carries an alarm that gets replaced. Each test then reopens with Cancel, checking that
 * the saved values read back into the same controls and that Cancel writes nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class ItemDialogTests : UiTest
    {
        string work;

        TODO_LISTBOX todo { get { return Get<TODO_LISTBOX>("lst_todo"); } }

        void StartWork()
        {
            // PRIORITY:2 shows as index 1 of cmb_priority, as the first test asserts.
            work = Ics("work.ics", "BEGIN:VTODO\nUID:1\nSUMMARY:Write report\nPRIORITY:2\nX-CUSTOM;X-P=\"a:b\":kept\nEND:VTODO\n"
                + "BEGIN:VEVENT\nUID:3\nSUMMARY:Review\nCATEGORIES:Office\nDTSTART:20261218T090000\nDTEND:20261218T100000\n"
                + "BEGIN:VALARM\nACTION:DISPLAY\nDESCRIPTION:Soon\nTRIGGER:-PT10M\nEND:VALARM\nEND:VEVENT\n");
            Start("cal\tWork\t" + work + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue");
        }

        /// <summary>
        /// Finds a control by name anywhere below root; Single throws unless exactly one control
        /// matches.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        [Fact]
        public void EditedTodoIsSavedAndOpensAgainAsSaved()
        {
            StartWork();
            todo.SelectedIndex = 0;
            Answer<frm_item>(DialogResult.OK, f =>
            {
                Assert.Equal("Write report", Find<TextBox>(f, "tb_summary").Text);
                Assert.Equal(1, Find<ComboBox>(f, "cmb_priority").SelectedIndex);
                Find<TextBox>(f, "tb_summary").Text = "Write the report";
                Find<CheckBox>(f, "ch_duedate").Checked = true;
                Find<DateTimePicker>(f, "dt_due").Value = new DateTime(2027, 1, 5, 17, 0, 0);
                Find<CheckBox>(f, "ch_completed").Checked = true;
                // Index 1 of the category box is Office, and the file then shows
                // CATEGORIES:Office.
                Find<ComboBox>(f, "cmb_category").SelectedIndex = 1;
            });
            Menu(todo, "cntx_td_edit");
            string ics = File.ReadAllText(work);
            // SUMMARY is replaced in place and X-CUSTOM keeps its quoting, then CATEGORIES, a
            // local DUE and STATUS follow.
            Assert.Contains("UID:1\r\nSUMMARY:Write the report\r\nPRIORITY:2\r\nX-CUSTOM;X-P=\"a:b\":kept\r\nCATEGORIES:Office\r\nDUE:20270105T170000\r\nSTATUS:COMPLETED\r\n", ics);

            todo.SelectedIndex = 0;
            Answer<frm_item>(DialogResult.Cancel, f =>
            {
                Assert.True(Find<CheckBox>(f, "ch_duedate").Checked);
                Assert.Equal(new DateTime(2027, 1, 5, 17, 0, 0), Find<DateTimePicker>(f, "dt_due").Value);
                Assert.True(Find<CheckBox>(f, "ch_completed").Checked);
                Assert.Equal("Office", Find<ComboBox>(f, "cmb_category").Text);
                Find<TextBox>(f, "tb_summary").Text = "Cancelled";
                // These changes come before Cancel, so none of them may reach the file.
                Find<ComboBox>(f, "cmb_priority").SelectedIndex = 3;
            });
            Menu(todo, "cntx_td_edit");
            Assert.Equal(ics, File.ReadAllText(work));
        }
    
        /// <summary>Adds an alarm in the dialog and fills it: action, trigger kind, amount and unit.</summary>
        static void AddAlarm(frm_item f, int action, int startat, int amount, int unit, string text)
        {
            // The new alarm is the last wwalarm in flp_alarms.
            Find<Button>(f, "btn_addalarm").PerformClick();
            wwalarm a = f.Controls.Find("flp_alarms", true).Single().Controls.OfType<wwalarm>().Last();
            Find<ComboBox>(a, "cmb_alarm").SelectedIndex = action;
            Find<ComboBox>(a, "cmb_startat").SelectedIndex = startat;
            // startat 2 is a fixed date-time; 0 counts before the start and 1 after it, as -PT2H
            // and PT15M below show.
            if (startat == 2) Find<DateTimePicker>(a, "dt_alarmdate").Value = new DateTime(2026, 12, 18, 8, 30, 0);
            else
            {
                Find<NumericUpDown>(a, "nm_in").Value = amount;
                Find<ComboBox>(a, "cmb_alarmin").SelectedIndex = unit;
            }
            // Action 3 takes mail addresses and action 4 a file name, while the rest take a
            // description.
            if (action == 3) Find<TextBox>(a, "tb_mail").Text = text;
            else if (action == 4) Find<Label>(a, "lbl_filename").Text = text;
            else Find<TextBox>(a, "tb_description").Text = text;
        }

        [Fact]
        public void EventAlarmsOfEveryKindAreSavedAndOpenAgain()
        {
            StartWork();
            wwcal cal = calendars.Instance.listCalendars[0];
            // The event is wrapped by hand with its calendar and Office, then opened through its
            // Edit method.
            wwevent ev = new wwevent { Cal = cal, Obj = cal.cal.Events.Single(), Cat = cal.cats.Find("Office") };
            Answer<frm_item>(DialogResult.OK, f =>
            {
                Assert.Equal(new DateTime(2026, 12, 18, 9, 0, 0), Find<DateTimePicker>(f, "dt_start").Value);
                Find<DateTimePicker>(f, "dt_end").Value = new DateTime(2026, 12, 18, 11, 0, 0);
                // Index 0 of the category box leaves the event with no CATEGORIES line.
                Find<ComboBox>(f, "cmb_category").SelectedIndex = 0;
                // The old alarm goes: no alarm.
                Find<ComboBox>(f.Controls.Find("flp_alarms", true).Single().Controls.OfType<wwalarm>().Single(), "cmb_alarm").SelectedIndex = 0;
                AddAlarm(f, 1, 0, 2, 1, "Go");
                // Twice, 90 minutes apart.
                wwalarm go = f.Controls.Find("flp_alarms", true).Single().Controls.OfType<wwalarm>().Last();
                // nm_repeat 2 is saved as REPEAT:1, and nm_duration 90 is saved as
                // DURATION:PT1H30M.
                Find<NumericUpDown>(go, "nm_repeat").Value = 2;
                Find<NumericUpDown>(go, "nm_duration").Value = 90;
                // An audio alarm 15 minutes after the start, with unit 0 for minutes:
                // TRIGGER:PT15M.
                AddAlarm(f, 2, 1, 15, 0, "Ring");
                // Two addresses separated by a semicolon become two ATTENDEE lines, and 1 of unit
                // 2 before the start gives -P1D.
                AddAlarm(f, 3, 0, 1, 2, "a@example.org;b@example.org");
                AddAlarm(f, 4, 2, 0, 0, "/usr/bin/true");
            });
            ev.Edit();
            string ics = File.ReadAllText(work);
            Assert.Contains("DTEND:20261218T110000", ics);
            Assert.DoesNotContain("CATEGORIES", ics);
            Assert.DoesNotContain("Soon", ics);
            Assert.Contains("ACTION:DISPLAY\r\nSUMMARY:Review\r\nDESCRIPTION:Go\r\nDURATION:PT1H30M\r\nREPEAT:1\r\nTRIGGER:-PT2H", ics);
            Assert.Contains("ACTION:AUDIO\r\nSUMMARY:Review\r\nDESCRIPTION:Ring\r\nDURATION:PT1M\r\nREPEAT:0\r\nTRIGGER:PT15M", ics);
            Assert.Contains("ATTENDEE:mailto:a@example.org\r\nATTENDEE:mailto:b@example.org\r\nDURATION:PT1M\r\nREPEAT:0\r\nTRIGGER:-P1D", ics);
            // The fixed trigger is written in UTC with a Z, so the expected text converts the
            // local time the same way.
            Assert.Contains("ACTION:PROCEDURE\r\nATTACH:/usr/bin/true\r\nDURATION:PT1M\r\nREPEAT:0\r\nTRIGGER;VALUE=DATE-TIME:" + new DateTime(2026, 12, 18, 8, 30, 0).ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'"), ics);

            Answer<frm_item>(DialogResult.Cancel, f =>
            {
                wwalarm[] alarms = f.Controls.Find("flp_alarms", true).Single().Controls.OfType<wwalarm>().ToArray();
                // The alarms read back in the order they were added; the date alarm has no unit or
                // amount, so only the first three are compared for those.
                Assert.Equal(new[] { 1, 2, 3, 4 }, alarms.Select(a => Find<ComboBox>(a, "cmb_alarm").SelectedIndex));
                Assert.Equal(new[] { 0, 1, 0, 2 }, alarms.Select(a => Find<ComboBox>(a, "cmb_startat").SelectedIndex));
                Assert.Equal(new[] { 1, 0, 2 }, alarms.Take(3).Select(a => Find<ComboBox>(a, "cmb_alarmin").SelectedIndex));
                Assert.Equal(new decimal[] { 2, 15, 1 }, alarms.Take(3).Select(a => Find<NumericUpDown>(a, "nm_in").Value));
                Assert.Equal(90, Find<NumericUpDown>(alarms[0], "nm_duration").Value);
                Assert.Equal("a@example.org;b@example.org", Find<TextBox>(alarms[2], "tb_mail").Text);
                Assert.Equal("/usr/bin/true", Find<Label>(alarms[3], "lbl_filename").Text);
                Assert.Equal(new DateTime(2026, 12, 18, 8, 30, 0), Find<DateTimePicker>(alarms[3], "dt_alarmdate").Value);
            });
            ev.Edit();
        }

        [Fact]
        public void DeletedTodoLeavesTheFile()
        {
            StartWork();
            todo.SelectedIndex = 0;
            Menu(todo, "cntx_td_del");
            // No VTODO remains in the file, and the list is empty.
            Assert.DoesNotContain("VTODO", File.ReadAllText(work));
            Assert.Empty(todo.Items);
        }
    }
}
