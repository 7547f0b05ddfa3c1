// Replacement for DDay.iCal (not served by any registry here): the value types WorkWeek uses.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DDay.iCal.DataTypes
{
    public enum TodoStatus { NeedsAction, Completed, InProcess, Cancelled }

    public enum AlarmAction { Audio, Display, Email, Procedure }

    /// <summary>A TEXT value, with the escapes of RFC 5545 3.3.11.</summary>
    public class Text
    {
        private readonly string value;

        public Text(string value) { this.value = value; }

        public static explicit operator string(Text t) { return t == null ? null : t.value; }

        public override string ToString() { return value; }

        public static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        public static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' || c == 'N' ? '\n' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }

    public class URI
    {
        private readonly string value;

        public URI(string value) { this.value = value; }

        public override string ToString() { return value; }
    }

    public class Binary
    {
        public URI Uri;
    }

    /// <summary>A CAL-ADDRESS: a mailto URI, of which Path is the address.</summary>
    public class Cal_Address
    {
        public readonly string Value;

        public Cal_Address(string address)
        {
            Value = address.IndexOf(':') >= 0 ? address : "mailto:" + address;
        }

        public string Path { get { return Value.Substring(Value.IndexOf(':') + 1); } }
    }

    /// <summary>When an alarm fires: an offset (Duration) or a moment in local time (DateTime).</summary>
    public class Trigger
    {
        public TimeSpan? Duration;
        public DateTime? DateTime;

        public Trigger() { }

        public Trigger(TimeSpan offset) { Duration = offset; }
    }

    /// <summary>A DATE or DATE-TIME value: UTC, or local (floating, or with a TZID taken as local).</summary>
    public class iCalDateTime
    {
        public DateTime Value;
        public bool HasTime;
        public bool IsUtc;

        public iCalDateTime(DateTime value, bool hasTime = true)
        {
            Value = hasTime ? value : value.Date;
            HasTime = hasTime;
        }

        public DateTime Local
        {
            get { return IsUtc ? System.DateTime.SpecifyKind(Value, DateTimeKind.Utc).ToLocalTime() : Value; }
        }

        public static iCalDateTime Parse(string s)
        {
            s = s.Trim();
            if (s.Length == 8)
                return new iCalDateTime(System.DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture), false);
            bool utc = s.EndsWith("Z", StringComparison.OrdinalIgnoreCase);
            DateTime d = System.DateTime.ParseExact(utc ? s.Substring(0, s.Length - 1) : s, "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            return new iCalDateTime(d) { IsUtc = utc };
        }

        public override string ToString()
        {
            if (!HasTime) return Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return Value.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture) + (IsUtc ? "Z" : "");
        }
    }

    /// <summary>DUR-VALUE of RFC 5545 3.3.6, such as -PT15M or P1W.</summary>
    public static class Duration
    {
        static readonly Regex Pattern = new Regex(@"^([+-])?P(?:(\d+)W)?(?:(\d+)D)?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:(\d+)S)?)?$", RegexOptions.IgnoreCase);

        public static TimeSpan? Parse(string s)
        {
            if (s == null) return null;
            Match m = Pattern.Match(s.Trim());
            if (!m.Success) return null;
            Func<int, int> g = i => m.Groups[i].Success ? int.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture) : 0;
            TimeSpan t = new TimeSpan(g(2) * 7 + g(3), g(4), g(5), g(6));
            return m.Groups[1].Value == "-" ? t.Negate() : t;
        }

        public static string Format(TimeSpan t)
        {
            StringBuilder sb = new StringBuilder(t < TimeSpan.Zero ? "-P" : "P");
            t = t.Duration();
            if (t.Days > 0) sb.Append(t.Days).Append('D');
            if (t.Hours > 0 || t.Minutes > 0 || t.Seconds > 0 || t.Days == 0)
            {
                sb.Append('T');
                if (t.Hours > 0) sb.Append(t.Hours).Append('H');
                if (t.Minutes > 0) sb.Append(t.Minutes).Append('M');
                if (t.Seconds > 0 || (t.Hours == 0 && t.Minutes == 0)) sb.Append(t.Seconds).Append('S');
            }
            return sb.ToString();
        }
    }

    /// <summary>An RRULE: FREQ DAILY, WEEKLY, MONTHLY or YEARLY with INTERVAL, COUNT and UNTIL.</summary>
    public class RecurrencePattern
    {
        public string Frequency;
        public int Interval = 1;
        public int Count;
        public iCalDateTime Until;

        public RecurrencePattern(string value)
        {
            foreach (string part in value.Split(';'))
            {
                string[] kv = part.Split('=');
                if (kv.Length != 2) continue;
                // BYDAY, BYMONTHDAY, BYMONTH, WKST and other rule parts fall through this switch
                // unread in this stub, unlike DDay.iCal, which uses them to expand or limit the
                // occurrences.
                switch (kv[0].ToUpperInvariant())
                {
                    case "FREQ": Frequency = kv[1].ToUpperInvariant(); break;
                    case "INTERVAL": Interval = int.Parse(kv[1], CultureInfo.InvariantCulture); break;
                    case "COUNT": Count = int.Parse(kv[1], CultureInfo.InvariantCulture); break;
                    case "UNTIL": Until = iCalDateTime.Parse(kv[1]); break;
                }
            }
        }

        /// <summary>
        /// The n-th candidate after start, or DateTime.MinValue where that month or year lacks the
        /// start's day (a 31st, a 29 February), which RFC 5545 skips.
        /// </summary>
        public DateTime Step(DateTime start, int n)
        {
            int k = n * Interval;
            DateTime d;
            switch (Frequency)
            {
                case "DAILY": return start.AddDays(k);
                case "WEEKLY": return start.AddDays(7 * k);
                case "MONTHLY": d = start.AddMonths(k); break;
                case "YEARLY": d = start.AddYears(k); break;
                // HOURLY, MINUTELY and SECONDLY rules reach this default, so they give only the
                // start and no further occurrence in this stub, unlike DDay.iCal, which steps by
                // those units too.
                default: return n == 0 ? start : DateTime.MaxValue;
            }
            return d.Day == start.Day ? d : DateTime.MinValue;
        }
    }
}
