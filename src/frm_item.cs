using System;
using System.Linq;
using System.Windows.Forms;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using wwdialog;

namespace WorkWeek
{
    /// <summary>
    /// The to-do and event dialog: one constructor for each, as frm_catcalWIZ has for calendar and
    /// category. Nothing changes until OK, which writes the fields and the alarms back to the item
    /// and saves its calendar.
    /// </summary>
    public partial class frm_item : BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private wwcal cal;
        private RecurringComponent obj;
        private Todo todo;
        private Event eve;
        private int priority;

        /// <summary>Priority values by the index of cmb_priority: none, high, medium, low.</summary>
        private static readonly int[] priorities = { 0, 1, 5, 9 };

        /// <summary>The item's category after the dialog, null when none.</summary>
        public wwcat Cat;

        public frm_item(wwtodo td)
        {
            InitializeComponent();
            todo = td.Obj;
            Init(td.Cal, td.Obj, td.Cat);
            pnl_start.Visible = false;
            pnl_end.Visible = false;
            this.Text = lang.Instance.GetStr("todo");
            ch_duedate.Checked = todo.Due != null;
            if (todo.Due != null) dt_due.Value = todo.Due.Local;
            ch_completed.Checked = todo.Status == TodoStatus.Completed;
            // 1-3 are high, 4-6 medium, 7-9 low, as the lists draw them.
            priority = todo.Priority == 0 || todo.Priority > 9 ? 0 : (todo.Priority + 2) / 3;
            // priority holds the index shown at open: Priority 5 gives (5+2)/3 = 2, medium, and 0
            // or anything above 9 gives 0, none.
            cmb_priority.SelectedIndex = priority;
        }

        public frm_item(wwevent ev)
        {
            InitializeComponent();
            eve = ev.Obj;
            Init(ev.Cal, ev.Obj, ev.Cat);
            pnl_due.Visible = false;
            pnl_priority.Visible = false;
            this.Text = lang.Instance.GetStr("event");
            dt_start.Value = eve.DTStart.Local;
            dt_end.Value = eve.End.Local;
        }

        private void Init(wwcal c, RecurringComponent o, wwcat cat)
        {
            cal = c;
            obj = o;
            Cat = cat;
            WORKWEEK.settext(this);
            this.BackColor = colors.Instance.GetCol("dialogback");
            this.ForeColor = colors.Instance.GetCol("dialogtext");
            tb_summary.Text = o.Summary;
            cmb_priority.Items.AddRange(new object[] { lang.Instance.GetStr("priority_n"), lang.Instance.GetStr("priority_h"), lang.Instance.GetStr("priority_m"), lang.Instance.GetStr("priority_l") });
            cmb_category.Items.Add(lang.Instance.GetStr("cat_none"));
            cmb_category.Items.AddRange(cal.cats.listCategories.ToArray());
            // A category missing from the list gives IndexOf -1, so nothing is selected, and OK
            // then leaves the item without a category.
            cmb_category.SelectedIndex = cat == null ? 0 : cmb_category.Items.IndexOf(cat);
            // The three pickers show date and time in the current culture's short patterns.
            string fmt = System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
            dt_due.CustomFormat = fmt;
            dt_start.CustomFormat = fmt;
            dt_end.CustomFormat = fmt;
            foreach (Alarm a in o.Alarms)
                AddAlarm(a);
        }

        private void AddAlarm(Alarm a)
        {
            wwalarm w = new wwalarm();
            // The panel joins flp_alarms before ALARM is set, so disposing it also takes it out of
            // the list, and OK then writes no such alarm back.
            flp_alarms.Controls.Add(w);
            // An alarm whose action the panel does not know disposes the panel here.
            w.ALARM = a;
        }

        private void btn_addalarm_Click(object sender, EventArgs e)
        {
            Alarm a = new Alarm();
            a.Action = AlarmAction.Display;
            // The summary is copied when the button is clicked; later edits to the text box do not
            // reach this alarm.
            a.Summary = new Text(tb_summary.Text);
            // A negative trigger sets the alarm 15 minutes before the item.
            a.Trigger = new Trigger(TimeSpan.FromMinutes(-15));
            AddAlarm(a);
        }

        private void ch_duedate_CheckedChanged(object sender, EventArgs e)
        {
            dt_due.Enabled = ch_duedate.Checked;
        }

        private void frm_item_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, or closing the window any other way, leaves the item as it was.
            if (this.DialogResult != DialogResult.OK) return;
            obj.Summary = tb_summary.Text;
            Cat = cmb_category.SelectedIndex > 0 ? (wwcat)cmb_category.SelectedItem : null;
            // Comparing names first means an unchanged category is not assigned again.
            if ((Cat == null ? null : Cat.name) != obj.Category) obj.Category = Cat == null ? null : Cat.name;
            if (todo != null)
            {
                // A new due date carries a time; an existing one keeps its HasTime, so a date-only
                // due stays date-only.
                todo.Due = ch_duedate.Checked ? new iCalDateTime(dt_due.Value, todo.Due == null || todo.Due.HasTime) : null;
                // Status is written only when the box changed, and unticking a completed to-do
                // sets it to Cancelled.
                if (ch_completed.Checked != (todo.Status == TodoStatus.Completed))
                    todo.Status = ch_completed.Checked ? TodoStatus.Completed : TodoStatus.Cancelled;
                // An unchanged choice keeps the exact value, such as 2 for high.
                if (cmb_priority.SelectedIndex != priority) todo.Priority = priorities[cmb_priority.SelectedIndex];
            }
            else
            {
                // The start keeps its old HasTime, and the end takes the same flag.
                eve.DTStart = new iCalDateTime(dt_start.Value, eve.DTStart.HasTime);
                eve.End = new iCalDateTime(dt_end.Value, eve.DTStart.HasTime);
            }
            // Alarms are replaced in panel order, so removing a panel deletes its alarm.
            obj.Components.RemoveAll(c => c is Alarm);
            foreach (wwalarm w in flp_alarms.Controls.OfType<wwalarm>())
                obj.Components.Add(w.ALARM);
            cal.Serialize();
        }
    }
}
