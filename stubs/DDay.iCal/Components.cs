// Replacement for DDay.iCal (not served by any registry here): the components WorkWeek uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DDay.iCal.DataTypes;

namespace DDay.iCal.Components
{
    public class UniqueComponent : ComponentBase
    {
        public UniqueComponent(string name) : base(name) { }

        public static string NewUID()
        {
            return Guid.NewGuid().ToString();
        }

        public string UID
        {
            get { return Raw("UID"); }
            set { SetRaw("UID", value); }
        }

        public string Summary
        {
            get { return GetText("SUMMARY"); }
            set { SetText("SUMMARY", value); }
        }

        /// <summary>0 when none is set.</summary>
        public int Priority
        {
            get { int p; return int.TryParse(Raw("PRIORITY"), out p) ? p : 0; }
            set { SetRaw("PRIORITY", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// The first of the categories, or null; setting replaces the first and keeps the rest,
        /// null removes it.
        /// </summary>
        public string Category
        {
            get
            {
                string v = Raw("CATEGORIES");
                return string.IsNullOrEmpty(v) ? null : Text.Unescape(v.Substring(0, FirstEnd(v)));
            }
            set
            {
                string v = Raw("CATEGORIES") ?? "";
                string rest = v.Substring(FirstEnd(v));
                if (value == null) SetRaw("CATEGORIES", rest.Length > 1 ? rest.Substring(1) : null);
                else SetRaw("CATEGORIES", Text.Escape(value) + rest);
            }
        }

        /// <summary>Where the first value of a list ends: at its first unescaped comma.</summary>
        private static int FirstEnd(string v)
        {
            int i = 0;
            while (i < v.Length && v[i] != ',') i += v[i] == '\\' ? 2 : 1;
            return Math.Min(i, v.Length);
        }

        public IEnumerable<Alarm> Alarms { get { return Components.OfType<Alarm>(); } }
    }

    public class RecurringComponent : UniqueComponent
    {
        public RecurringComponent(string name) : base(name) { }

        public iCalDateTime DTStart
        {
            get { return GetDate("DTSTART"); }
            set { SetDate("DTSTART", value); }
        }

        public iCalDateTime Start
        {
            get { return DTStart; }
            set { DTStart = value; }
        }

        /// <summary>The recurrence rule, or null when the component does not recur.</summary>
        public RecurrencePattern RRule
        {
            get
            {
                string v = Raw("RRULE");
                return v == null ? null : new RecurrencePattern(v);
            }
        }

        /// <summary>How long one occurrence lasts.</summary>
        protected virtual TimeSpan Length { get { return TimeSpan.Zero; } }

        /// <summary>
        /// The start of every occurrence that overlaps [from, to): an occurrence of no length
        /// overlaps when it starts in the range.
        /// </summary>
        public List<DateTime> GetOccurrences(DateTime from, DateTime to)
        {
            // EXDATE and RDATE are never read here, so excluded or added dates do not change the
            // occurrences in this stub, unlike DDay.iCal, which applies both when it evaluates a
            // recurrence.
            List<DateTime> res = new List<DateTime>();
            if (DTStart == null) return res;
            DateTime start = DTStart.Local;
            TimeSpan len = Length;
            RecurrencePattern rule = RRule;
            int count = 0;
            for (int n = 0; ; n++)
            {
                DateTime occ = rule == null ? start : rule.Step(start, n);
                if (occ >= to || (rule != null && rule.Until != null && occ > rule.Until.Local)) break;
                if (occ != DateTime.MinValue)
                {
                    if (rule != null && rule.Count > 0 && ++count > rule.Count) break;
                    if (occ + len > from || occ >= from) res.Add(occ);
                }
                if (rule == null) break;
            }
            return res;
        }
    }

    public class Event : RecurringComponent
    {
        public Event() : base("VEVENT") { }

        /// <summary>DTEND, else DTSTART plus DURATION, else the day after a date start or the start.</summary>
        public iCalDateTime End
        {
            get
            {
                iCalDateTime end = GetDate("DTEND");
                if (end != null || DTStart == null) return end;
                TimeSpan? d = Duration.Parse(Raw("DURATION"));
                if (d != null) return new iCalDateTime(DTStart.Value + d.Value, DTStart.HasTime) { IsUtc = DTStart.IsUtc };
                return DTStart.HasTime ? DTStart : new iCalDateTime(DTStart.Value.AddDays(1), false);
            }
            set
            {
                SetRaw("DURATION", null);
                SetDate("DTEND", value);
            }
        }

        protected override TimeSpan Length { get { return End.Local - DTStart.Local; } }
    }

    public class Todo : RecurringComponent
    {
        public Todo() : base("VTODO") { }

        public Todo(iCalendar cal) : this()
        {
            UID = NewUID();
            cal.Components.Add(this);
        }

        public iCalDateTime Due
        {
            get { return GetDate("DUE"); }
            set { SetDate("DUE", value); }
        }

        public TodoStatus Status
        {
            get
            {
                switch (Raw("STATUS"))
                {
                    case "COMPLETED": return TodoStatus.Completed;
                    case "IN-PROCESS": return TodoStatus.InProcess;
                    case "CANCELLED": return TodoStatus.Cancelled;
                    default: return TodoStatus.NeedsAction;
                }
            }
            set
            {
                string[] names = { "NEEDS-ACTION", "COMPLETED", "IN-PROCESS", "CANCELLED" };
                SetRaw("STATUS", names[(int)value]);
            }
        }

        public bool IsCancelled()
        {
            return Status == TodoStatus.Cancelled;
        }

        public void AddAttendee(string address)
        {
            Properties.Add(new Property { Name = "ATTENDEE", Value = new Cal_Address(address).Value });
        }
    }

    public class Alarm : ComponentBase
    {
        private Trigger trigger;

        public Alarm() : base("VALARM") { }

        public AlarmAction Action
        {
            get
            {
                AlarmAction a;
                Enum.TryParse(Raw("ACTION"), true, out a);
                return a;
            }
            set { SetRaw("ACTION", value.ToString().ToUpperInvariant()); }
        }

        public Text Summary
        {
            get { string v = Raw("SUMMARY"); return v == null ? null : new Text(Text.Unescape(v)); }
            set { SetText("SUMMARY", (string)value); }
        }

        public Text Description
        {
            get { string v = Raw("DESCRIPTION"); return v == null ? null : new Text(Text.Unescape(v)); }
            set { SetText("DESCRIPTION", (string)value); }
        }

        /// <summary>The attachment; Uri is null when it is inline binary data.</summary>
        public Binary Attach
        {
            get
            {
                Property p = Properties["ATTACH"];
                if (p == null) return null;
                Binary b = new Binary();
                if (p.Param("ENCODING") == null) b.Uri = new URI(p.Value);
                return b;
            }
            // An attachment with no Uri removes ATTACH in this stub, and reading inline data keeps
            // none of it, unlike DDay.iCal, whose Binary keeps and writes the inline data.
            set { SetRaw("ATTACH", value == null || value.Uri == null ? null : value.Uri.ToString()); }
        }

        public TimeSpan? Duration
        {
            get { return DataTypes.Duration.Parse(Raw("DURATION")); }
            set { SetRaw("DURATION", value == null ? null : DataTypes.Duration.Format(value.Value)); }
        }

        public int? Repeat
        {
            get { int r; return int.TryParse(Raw("REPEAT"), out r) ? r : (int?)null; }
            set { SetRaw("REPEAT", value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>The same object until it is replaced, so its fields can be set after assignment.</summary>
        public Trigger Trigger
        {
            get
            {
                if (trigger == null && Properties["TRIGGER"] != null)
                {
                    Property p = Properties["TRIGGER"];
                    trigger = new Trigger();
                    if (string.Equals(p.Param("VALUE"), "DATE-TIME", StringComparison.OrdinalIgnoreCase))
                        trigger.DateTime = iCalDateTime.Parse(p.Value).Local;
                    else
                        trigger.Duration = DataTypes.Duration.Parse(p.Value);
                }
                return trigger;
            }
            set { trigger = value; }
        }

        /// <summary>An absolute trigger is written in UTC, as RFC 5545 asks.</summary>
        protected override void Flush()
        {
            if (trigger == null) return;
            Property old = Properties["TRIGGER"];
            List<KeyValuePair<string, string>> keep = old == null ? new List<KeyValuePair<string, string>>()
                : old.Parameters.Where(p => p.Key != "VALUE").ToList();
            if (trigger.DateTime != null)
                SetRaw("TRIGGER", new iCalDateTime(trigger.DateTime.Value.ToUniversalTime(), true) { IsUtc = true }.ToString(),
                       new KeyValuePair<string, string>("VALUE", "DATE-TIME"));
            else
                SetRaw("TRIGGER", DataTypes.Duration.Format(trigger.Duration ?? TimeSpan.Zero), keep.ToArray());
        }
    }
}
