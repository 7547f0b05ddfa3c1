/*
 * Checks what the print dialog previews and prints. Each test writes calendar files, starts the
 * main window over them, selects a range on the month calendar, then opens the print form with its
 * button. The timer-driven answer grabs the form's preview document before the dialog closes.
 * Render then lays that document out in memory to read back its text lines and page count. The
 * tests cover the week's content and order, the checkboxes that drop sections, overflow onto
 * further pages, and that only OK sends a job to the printer.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class PrintTests : UiTest
    {
        /// <summary>
        /// Builds one calendar with a weekly meeting, a two-day all-day Office event, a timed
        /// Private event and a priority-1 to-do. The Private category line ends in False where
        /// Office has True, and the first test expects neither Secret nor Private in the output.
        /// </summary>
        void StartWork()
        {
            // DTEND of a date-valued event is exclusive, so Fair covers the 17th and 18th, as the
            // expected lines assume.
            string work = Ics("work.ics", "BEGIN:VEVENT\nUID:1\nSUMMARY:Team meeting\nDTSTART:20261202T100000\nDTEND:20261202T110000\nRRULE:FREQ=WEEKLY\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:2\nSUMMARY:Fair\nCATEGORIES:Office\nDTSTART;VALUE=DATE:20261217\nDTEND;VALUE=DATE:20261219\nEND:VEVENT\n"
                + "BEGIN:VEVENT\nUID:3\nSUMMARY:Secret\nCATEGORIES:Private\nDTSTART:20261216T120000\nEND:VEVENT\n"
                + "BEGIN:VTODO\nUID:4\nSUMMARY:Write report\nPRIORITY:1\nDUE;VALUE=DATE:20261218\nEND:VTODO\n");
            Start("cal\tWork\t" + work + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue", "cat\tPrivate\t-256\tFalse");
            Get<ww_monthcal>("mcal").CREATESELECTION(new DateTime(2026, 12, 16));
        }

        /// <summary>Opens Print and answers the dialog; returns the document it previewed.</summary>
        wwprint Print(DialogResult result, Action<frm_print> fill = null)
        {
            wwprint doc = null;
            Answer<frm_print>(result, f =>
            {
                // The document is taken while the form is still open, before the answer closes it.
                doc = (wwprint)f.prnt_prv.Document;
                if (fill != null) fill(f);
            });
            Get<Button>("btn_print").PerformClick();
            return doc;
        }

        /// <summary>Renders the document as the preview does and returns its lines and page count.</summary>
        static string[] Render(wwprint doc, out int pages)
        {
            // With a PreviewPrintController, Print renders pages in memory instead of sending them
            // to a printer, and each rendered page is one entry in GetPreviewPageInfo.
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            pages = preview.GetPreviewPageInfo().Length;
            // doc.lines is read after Print, so it holds the layout of this run.
            return doc.lines.Select(l => l.text).ToArray();
        }

        [Fact]
        public void PreviewShowsTheSelectedWeekWithEventsTodosAndLegend()
        {
            StartWork();
            wwprint doc = Print(DialogResult.Cancel, f =>
            {
                Assert.Equal("Work", f.tb_name.Text);
                // Orientation follows the layout choice: landscape at first, portrait once rb_book
                // is checked.
                Assert.True(f.prnt_prv.Document.DefaultPageSettings.Landscape);
                f.rb_book.Checked = true;
                Assert.False(f.prnt_prv.Document.DefaultPageSettings.Landscape);
            });
            int pages;
            string[] lines = Render(doc, out pages);
            DateTime s = main.selstart;
            // The selection around the 16th spans seven days, so the expected lines are built from
            // selstart instead of fixed dates.
            Assert.Equal(7, (main.selend - s).Days + 1);
            DateTime wed = new DateTime(2026, 12, 16);
            // Expected layout: a heading with name and range, each day's long date, then the to-do
            // section and the legend. The weekly meeting from 2 December falls on the 16th at
            // 10:00, Fair falls on the 17th and 18th, and priority 1 reads "high".
            string[] expected = new[] { "Work  " + s.ToShortDateString() + " - " + main.selend.ToShortDateString() }
                .Concat(Enumerable.Range(0, 7).Select(i => s.AddDays(i)).SelectMany(d =>
                    new[] { d.ToLongDateString() }
                    .Concat(d == wed ? new[] { wed.AddHours(10).ToShortTimeString() + "  Team meeting" } : new string[0])
                    .Concat(d.Day == 17 || d.Day == 18 ? new[] { "Fair" } : new string[0])))
                .Concat(new[] { "To-dos", "Write report  Due: " + new DateTime(2026, 12, 18).ToShortDateString() + "  Priority: high" })
                .Concat(new[] { "Legend", "Work", "Office" }).ToArray();
            Assert.Equal(expected, lines);
            Assert.Equal(1, pages);
            // Fair takes the Office category's value from the setup line, not the calendar's
            // value.
            Assert.Equal(-65536, doc.lines.First(l => l.text == "Fair").color.ToArgb());
        }

        [Fact]
        public void EachPartCanBeLeftOut()
        {
            StartWork();
            wwprint doc = null;
            Print(DialogResult.Cancel, f =>
            {
                doc = (wwprint)f.prnt_prv.Document;
                int pages;
                f.ch_events.Checked = false;
                // Each toggle is undone before the next, so each render drops one section. Skip(1)
                // leaves out the heading, and with events off only the two section titles match.
                Assert.Equal(new[] { "To-dos", "Legend" }, Render(doc, out pages).Skip(1).Where(t => t == "To-dos" || t == "Legend" || t.Contains("Team")));
                f.ch_events.Checked = true;
                f.ch_todos.Checked = false;
                Assert.DoesNotContain("To-dos", Render(doc, out pages));
                f.ch_todos.Checked = true;
                f.ch_legend.Checked = false;
                // With the legend off, the to-do line is the last thing printed.
                Assert.Equal("Write report  Due: " + new DateTime(2026, 12, 18).ToShortDateString() + "  Priority: high", Render(doc, out pages).Last());
                f.ch_legend.Checked = true;
            });
        }

        [Fact]
        public void WhatDoesNotFitGoesOnTheNextPage()
        {
            string daily = Ics("daily.ics", "BEGIN:VEVENT\nUID:1\nSUMMARY:Stand-up\nDTSTART:20261201T090000\nRRULE:FREQ=DAILY;INTERVAL=1\nEND:VEVENT\n");
            Start("cal\tDaily\t" + daily + "\t-16776961\tTrue\tFalse");
            // With mode index 2, the check for 31 stand-up lines means the selection covers every
            // day of December.
            Get<ComboBox>("cmb_mode").SelectedIndex = 2;
            Get<ww_monthcal>("mcal").CREATESELECTION(new DateTime(2026, 12, 16));
            int pages;
            string[] lines = Render(Print(DialogResult.Cancel), out pages);
            Assert.Equal(31, lines.Count(l => l.EndsWith("Stand-up")));
            Assert.True(pages > 1);
        }

        [Fact]
        public void OkPrintsOnTheDefaultPrinter()
        {
            StartWork();
            // The test relies on the default printer writing each job as a new file in this
            // folder.
            string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            Directory.CreateDirectory(output);
            int before = Directory.GetFiles(output).Length;
            Print(DialogResult.Cancel);
            Thread.Sleep(1000);
            Assert.Equal(before, Directory.GetFiles(output).Length);
            Print(DialogResult.OK);
            // Polls up to 150 times at 200 ms, so it waits about 30 seconds at most for the file.
            for (int i = 0; i < 150 && Directory.GetFiles(output).Length == before; i++) Thread.Sleep(200);
            Assert.Equal(before + 1, Directory.GetFiles(output).Length);
        }
    }
}
