/*
 * Checks how categories and to-dos are changed from the main window and what each change writes
 * into work.ics. StartWork writes two to-dos and an event, lists Work with its Office category,
 * and each test then selects a row and acts through a dialog or message box, a menu item, a click
 * or a key. Assertions read the file's CATEGORIES, UID, SUMMARY, PRIORITY and STATUS lines, which
 * are saved with CRLF ends, and compare the to-do list with what should be shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class CategoryTodoTests : UiTest
    {
        string work;

        TODO_LISTBOX todo { get { return Get<TODO_LISTBOX>("lst_todo"); } }

        void StartWork()
        {
            // Write report has two categories, and the event also carries Office, so a category
            // change has to reach both events and to-dos.
            work = Ics("work.ics", "BEGIN:VTODO\nUID:1\nSUMMARY:Write report\nCATEGORIES:Office,Urgent\nPRIORITY:5\nDUE;VALUE=DATE:20270105\nEND:VTODO\n"
                + "BEGIN:VTODO\nUID:2\nSUMMARY:Call Bob\nPRIORITY:1\nSTATUS:NEEDS-ACTION\nEND:VTODO\n"
                + "BEGIN:VEVENT\nUID:3\nSUMMARY:Office party\nCATEGORIES:Office\nDTSTART:20261218T180000\nEND:VEVENT\n");
            Start("cal\tWork\t" + work + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue");
        }

        /// <summary>
        /// The whole text of work.ics, read fresh on each call.
        /// </summary>
        string File() { return System.IO.File.ReadAllText(work); }

        string[] Todos() { return todo.Items.Cast<wwtodo>().Select(t => t.Obj.Summary).ToArray(); }

        [Fact]
        public void NewCategoryJoinsTheSelectedCalendar()
        {
            StartWork();
            // Row 0 is Work, so the new category is made in that calendar.
            main.lst_calcat.SelectedIndex = 0;
            Answer<frm_catcalWIZ>(DialogResult.OK, f => f.tb_name.Text = "Home");
            Menu(main.lst_calcat, "cntx_catnew");
            Assert.Equal("Home", calendars.Instance.SCAT.name);
            Assert.Contains("cat\tHome\t", System.IO.File.ReadAllText(Path.Combine(dir, "calendars.txt")));
        }

        [Fact]
        public void RenamedCategoryIsRenamedOnItsItems()
        {
            StartWork();
            // Row 1 is Office.
            main.lst_calcat.SelectedIndex = 1;
            Answer<frm_catcalWIZ>(DialogResult.OK, f => f.tb_name.Text = "Desk, 2");
            Menu(main.lst_calcat, "cntx_catedit");
            // The to-do's second category stays.
            Assert.Equal(new[] { "CATEGORIES:Desk\\, 2,Urgent", "CATEGORIES:Desk\\, 2" }, System.IO.File.ReadAllLines(work).Where(l => l.StartsWith("CATEGORIES")));
            Assert.Equal("Desk, 2", todo.Items.Cast<wwtodo>().Single(t => t.Obj.UID == "1").Cat.name);
            Assert.Equal(new[] { "Work", "Desk, 2" }, main.lst_calcat.Items.Cast<object>().Select(i => i.ToString()));
        }

        [Fact]
        public void DeletedCategoryTakesItsItemsOrLeavesThemWithout()
        {
            StartWork();
            main.lst_calcat.SelectedIndex = 1;
            AnswerBox(DialogResult.No);
            Menu(main.lst_calcat, "cntx_catdel");
            // No removes only Office from each CATEGORIES line; the event's line held only Office,
            // so it is gone entirely.
            Assert.Equal(new[] { "CATEGORIES:Urgent" }, System.IO.File.ReadAllLines(work).Where(l => l.StartsWith("CATEGORIES")));
            Assert.Equal(new[] { "Call Bob", "Write report" }, Todos());

            // StartWork rewrites work.ics, so the second half starts again from the same file.
            StartWork();
            main.lst_calcat.SelectedIndex = 1;
            // Yes removes both the to-do and the event that carried Office.
            AnswerBox(DialogResult.Yes);
            Menu(main.lst_calcat, "cntx_catdel");
            Assert.DoesNotContain("Write report", File());
            Assert.DoesNotContain("Office party", File());
            Assert.Equal(new[] { "Call Bob" }, Todos());
        }

        /// <summary>
        /// Double-clicks below the to-dos, types into the box that opens and ends with the key, or
        /// with None by moving the focus to the search box.
        /// </summary>
        void TypeNewTodo(string text, Keys end)
        {
            // A double-click below the rows, near the bottom edge, opens the edit box as a child
            // control.
            Click(todo, 50, todo.Height - 5, 2);
            TextBox box = todo.Controls.OfType<TextBox>().Single();
            box.Text = text;
            // OnKeyDown is protected on TextBox, so Call invokes it by name.
            if (end != Keys.None) Call(box, "OnKeyDown", new KeyEventArgs(end));
            else
            {
                // Focusing the box and then the search box makes the box lose focus, which ends
                // input without any key.
                box.Focus();
                Get<TextBox>("tb_search").Focus();
            }
        }

        [Fact]
        public void NewTodoTakesTheTextTypedAndTheSelectedCategory()
        {
            StartWork();
            main.lst_calcat.SelectedIndex = 1;
            TypeNewTodo("Buy paper", Keys.Return);
            Assert.Contains("Buy paper", Todos());
            string ics = File();
            // A new to-do is written with PRIORITY:0, the selected category and STATUS:CANCELLED,
            // in that order.
            Assert.Contains("SUMMARY:Buy paper\r\nPRIORITY:0\r\nCATEGORIES:Office\r\nSTATUS:CANCELLED", ics);
            TypeNewTodo("Buy stamps", Keys.None);
            Assert.Contains("Buy stamps", Todos());
            Assert.Contains("SUMMARY:Buy stamps", File());
        }

        [Fact]
        public void EscapeOrLeavingTheBoxEmptyDropsTheNewTodo()
        {
            StartWork();
            main.lst_calcat.SelectedIndex = 0;
            TypeNewTodo("Buy paper", Keys.Escape);
            Assert.DoesNotContain("Buy paper", Todos());
            TypeNewTodo("", Keys.None);
            Assert.Equal(new[] { "Call Bob", "Write report" }, Todos());
            // There are still only the two VTODO blocks from StartWork, so neither dropped to-do
            // was written.
            Assert.Equal(2, System.IO.File.ReadAllLines(work).Count(l => l == "BEGIN:VTODO"));
        }

        [Fact]
        public void ClickingTheBoxCompletesAndTheBarsCyclePriority()
        {
            StartWork();
            // Row 0 is Call Bob, and y lies 5 pixels into that row.
            int y = todo.GetItemRectangle(0).Top + 5;
            // One click completes a to-do that needs action; the next marks it not done.
            Click(todo, 5, y);
            Assert.Contains("UID:2\r\nSUMMARY:Call Bob\r\nPRIORITY:1\r\nSTATUS:COMPLETED", File());
            Click(todo, 5, y);
            Assert.Contains("STATUS:CANCELLED", File());
            // none -> 9 -> 5 -> 1 -> none: 1 goes to none, which sorts after the rest by title.
            Click(todo, todo.Width - 8, y);
            Assert.Contains("SUMMARY:Call Bob\r\nPRIORITY:0", File());
        }

        [Fact]
        public void DuplicateGetsANewUidAndDeleteRemoves()
        {
            StartWork();
            // Row 0, Call Bob, is duplicated, and the copy is listed next to it.
            todo.SelectedIndex = 0;
            Menu(todo, "cntx_td_dupl");
            Assert.Equal(new[] { "Call Bob", "Call Bob", "Write report" }, Todos());
            string[] uids = System.IO.File.ReadAllLines(work).Where(l => l.StartsWith("UID:")).ToArray();
            // Four distinct UIDs: 1, 2 and 3 from StartWork, plus the copy's.
            Assert.Equal(4, uids.Distinct().Count());

            // After the copy, row 2 is Write report.
            todo.SelectedIndex = 2;
            // The Delete key on the list removes the selected to-do and saves the file.
            Key(todo, Keys.Delete);
            Assert.DoesNotContain("Write report", File());
            Assert.Equal(new[] { "Call Bob", "Call Bob" }, Todos());
        }

        [Fact]
        public void LastOfManyTodosCanBeScrolledIntoView()
        {
            string body = "";
            // Every second to-do has a due date, so the forty rows mix to-dos with and without
            // one.
            for (int i = 1; i <= 40; i++)
                body += "BEGIN:VTODO\nUID:" + i + "\nSUMMARY:Todo " + i + "\n" + (i % 2 == 0 ? "DUE;VALUE=DATE:20270105\n" : "") + "END:VTODO\n";
            Start("cal\tMany\t" + Ics("many.ics", body) + "\t-16776961\tTrue\tFalse");
            // With the last row scrolled to the top, its bottom must lie between 1 and the client
            // height.
            todo.TopIndex = todo.Items.Count - 1;
            Assert.InRange(todo.GetItemRectangle(todo.Items.Count - 1).Bottom, 1, todo.ClientSize.Height);
        }

        [Fact]
        public void SortModeIsKeptForTheNextStart()
        {
            StartWork();
            Menu(todo, "cntx_td_sort", "sortbypriority");
            // Call Bob, with priority 1, sorts before Write report, with priority 5.
            Assert.Equal(new[] { "Call Bob", "Write report" }, Todos());
            Menu(todo, "cntx_td_sort", "sortbydue");
            // Only Write report has a due date, and it is listed first.
            Assert.Equal(new[] { "Write report", "Call Bob" }, Todos());
            // A second start reads the saved sort mode back: 4, for sorting by due date.
            StartWork();
            Assert.Equal(4, todo.sortmode);
            Assert.Equal(new[] { "Write report", "Call Bob" }, Todos());
        }
    }
}
