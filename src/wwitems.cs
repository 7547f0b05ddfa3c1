using DDay.iCal.Components;

namespace WorkWeek
{
    /// <summary>
    /// A to-do of a calendar, as the lists show it: its calendar, its category (null when none)
    /// and the to-do itself.
    /// </summary>
    public class wwtodo
    {
        public wwcal Cal;
        public wwcat Cat;
        public Todo Obj;

        /// <summary>Opens the to-do dialog; OK writes the to-do back and saves its calendar.</summary>
        public void Edit()
        {
            frm_item f = new frm_item(this);
            f.ShowDialog();
            Cat = f.Cat;
        }

        /// <summary>Removes the to-do from a calendar that can be written and saves it.</summary>
        public void Delete()
        {
            if (!Cal.serializable) return;
            Cal.cal.Remove(Obj);
            Cal.Serialize();
        }
    }

    /// <summary>
    /// An event of a calendar, as the search list shows it.
    /// </summary>
    public class wwevent
    {
        public wwcal Cal;
        public wwcat Cat;
        public Event Obj;

        /// <summary>Opens the event dialog; OK writes the event back and saves its calendar.</summary>
        public void Edit()
        {
            frm_item f = new frm_item(this);
            f.ShowDialog();
            Cat = f.Cat;
        }

        /// <summary>Removes the event from a calendar that can be written and saves it.</summary>
        public void Delete()
        {
            if (!Cal.serializable) return;
            Cal.cal.Remove(Obj);
            Cal.Serialize();
        }
    }
}
