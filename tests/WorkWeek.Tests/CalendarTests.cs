using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class CalendarTests : UiTest
    {
        [Fact]
        public void StartShowsTheSavedListWithItsCategoriesAndTodos()
        {
            string path = Ics("work.ics", "BEGIN:VTODO\nUID:1\nSUMMARY:Write report\nCATEGORIES:Office\nEND:VTODO\n");
            Start("cal\tWork\t" + path + "\t-16776961\tTrue\tFalse", "cat\tOffice\t-65536\tTrue");
            CALCAT_LISTBOX calcat = main.lst_calcat;
            Assert.Equal(new[] { "Work", "Office" }, calcat.Items.Cast<object>().Select(i => i.ToString()));
            TODO_LISTBOX todo = Get<TODO_LISTBOX>("lst_todo");
            Assert.Equal("Write report", ((wwtodo)todo.Items[0]).Obj.Summary);
            Assert.Equal(-65536, ((wwtodo)todo.Items[0]).Cat.argb);
        }
    }
}
