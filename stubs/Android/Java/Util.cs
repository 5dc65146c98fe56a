// Stand-in for Java.Util (Mono.Android): Calendar, GregorianCalendar and Date over the local clock, lenient like Java's; and Java.Util.Concurrent.TimeUnit.
using System;

namespace Java.Util
{
    public enum CalendarField { Year = 1, Month = 2, Date = 5, DayOfMonth = 5, HourOfDay = 11, Minute = 12, Second = 13 }

    public class Date : Java.Lang.Object
    {
        internal readonly DateTime Value;
        internal Date(DateTime value) => Value = value;
    }

    public abstract class Calendar : Java.Lang.Object
    {
        internal DateTime Value;

        protected Calendar() => Value = DateTime.Now;

        public static Calendar Instance => new GregorianCalendar();

        public int Get(CalendarField field)
        {
            switch (field)
            {
                case CalendarField.Year: return Value.Year;
                case CalendarField.Month: return Value.Month - 1;
                case CalendarField.Date: return Value.Day;
                case CalendarField.HourOfDay: return Value.Hour;
                case CalendarField.Minute: return Value.Minute;
                // Any field not listed above gives the second in this stub. Java's Calendar
                // returns that field's own value.
                default: return Value.Second;
            }
        }

        public void Set(CalendarField field, int value)
        {
            int y = Value.Year, mo = Value.Month - 1, d = Value.Day, h = Value.Hour, mi = Value.Minute, s = Value.Second;
            switch (field)
            {
                case CalendarField.Year: y = value; break;
                case CalendarField.Month: mo = value; break;
                case CalendarField.Date: d = value; break;
                case CalendarField.HourOfDay: h = value; break;
                case CalendarField.Minute: mi = value; break;
                default: s = value; break;
            }
            Set(y, mo, d, h, mi, s);
        }

        public void Set(int year, int month, int date, int hourOfDay, int minute, int second)
        {
            // A year outside 1 to 9999 throws here, while Java's lenient GregorianCalendar accepts
            // it.
            Value = new DateTime(year, 1, 1).AddMonths(month).AddDays(date - 1).AddHours(hourOfDay).AddMinutes(minute)
                .AddSeconds(second).AddMilliseconds(Value.Millisecond);
        }

        public long TimeInMillis
        {
            get => new DateTimeOffset(Value).ToUnixTimeMilliseconds();
            set => Value = DateTimeOffset.FromUnixTimeMilliseconds(value).LocalDateTime;
        }

        public Date Time => new Date(Value);
    }

    public class GregorianCalendar : Calendar
    {
        public GregorianCalendar() { }
    }
}

namespace Java.Util.Concurrent
{
    public sealed class TimeUnit : Java.Lang.Object
    {
        readonly long millis;
        TimeUnit(long millis) => this.millis = millis;

        public static TimeUnit Seconds { get; } = new TimeUnit(1000);

        /// <summary>
        /// Overflow wraps here, while Java's TimeUnit.toMillis saturates at Long.MAX_VALUE or
        /// Long.MIN_VALUE.
        /// </summary>
        public long ToMillis(long duration) => duration * millis;
    }
}
