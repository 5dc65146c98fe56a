// Stand-in for the Java week-view widget (com.taltetix.weekview.WeekView) and its WeekViewEvent, reached
// through the binding's JNI calls. Device read API: JavaWeekView.Of(view) gives FirstVisibleDay,
// NumberOfVisibleDays, DayLabels (from the date-time interpreter), Events; Click(event) is a tap on one.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Util;

namespace AndroidHost
{
    public sealed class JavaWeekView : JavaInstance
    {
        public static JavaWeekView Of(Android.Views.View view) => view?.JavaSide as JavaWeekView;

        public DateTime? FirstVisibleDay { get; private set; }
        public int NumberOfVisibleDays => Field("NumberOfVisibleDays") as int? ?? 3;
        public List<string> DayLabels { get; } = new List<string>();
        public List<Shown> Events { get; } = new List<Shown>();

        public sealed class Shown
        {
            public Java.Lang.Object Source;
            public string Name;
            public DateTime Start, End;
            public int Color;
            public bool AllDay;
        }

        public void Click(Shown e) => CallPeer(Field("OnEventClickListener"), "onEventClick", e.Source, new Android.Graphics.RectF());

        internal override object Call(string name, object[] args)
        {
            switch (name)
            {
                case "goToDate": Show(((Calendar)args[0]).Value); return null;
                case "goToToday": Show(DateTime.Now); return null;
                case "notifyDatasetChanged": Show(FirstVisibleDay ?? DateTime.Now); return null;
                case "getFirstVisibleDay": return FirstVisibleDay == null ? null : ToCalendar(FirstVisibleDay.Value);
                case "getLastVisibleDay": return FirstVisibleDay == null ? null : ToCalendar(FirstVisibleDay.Value.AddDays(NumberOfVisibleDays - 1));
                case "getRealNumberOfVisibleDays": return NumberOfVisibleDays;
                case "dateIsValid":
                    var d = ((Calendar)args[0]).Value;
                    return !(Field("MinDate") is Calendar min && d < min.Value) && !(Field("MaxDate") is Calendar max && d > max.Value);
                default: return base.Call(name, args);
            }
        }

        static Calendar ToCalendar(DateTime value)
        {
            var c = Calendar.Instance;
            c.Value = value;
            return c;
        }

        void Show(DateTime date)
        {
            var first = date.Date;
            if ((Field("ShowFirstDayOfWeekFirst") as bool? ?? false) && NumberOfVisibleDays >= 7)
            {
                int firstDay = (Field("FirstDayOfWeek") as int? ?? 2) - 1;
                first = first.AddDays(-(((int)first.DayOfWeek - firstDay + 7) % 7));
            }
            var old = FirstVisibleDay;
            FirstVisibleDay = first;
            var end = first.AddDays(NumberOfVisibleDays);

            DayLabels.Clear();
            var interpreter = Field("DateTimeInterpreter");
            for (var day = first; day < end; day = day.AddDays(1))
                DayLabels.Add(interpreter == null ? day.ToString("ddd dd/MM") : (string)CallPeer(interpreter, "interpretDate", ToCalendar(day)));

            Events.Clear();
            var listener = Field("MonthChangeListener");
            for (var month = new DateTime(first.Year, first.Month, 1); month < end; month = month.AddMonths(1))
            {
                if (!(CallPeer(listener, "onMonthChange", month.Year, month.Month) is IEnumerable list)) continue;
                foreach (Java.Lang.Object e in list)
                {
                    var f = e.JavaSide?.Fields ?? new Dictionary<string, object>();
                    var start = (f.GetValueOrDefault("StartTime") as Calendar)?.Value ?? DateTime.MinValue;
                    if (start.Year != month.Year || start.Month != month.Month || start < first || start >= end) continue;
                    Events.Add(new Shown
                    {
                        Source = e, Name = f.GetValueOrDefault("Name") as string, Start = start,
                        End = (f.GetValueOrDefault("EndTime") as Calendar)?.Value ?? start,
                        Color = f.GetValueOrDefault("Color") as int? ?? 0, AllDay = f.GetValueOrDefault("AllDay") as bool? ?? false,
                    });
                }
            }
            Events.Sort((a, b) => a.Start.CompareTo(b.Start));

            if (old != first && old != null)
                CallPeer(Field("ScrollListener"), "onFirstVisibleDayChanged", ToCalendar(first), ToCalendar(old.Value));
        }
    }

    internal sealed class JavaWeekViewEvent : JavaInstance
    {
        internal override void Construct(object[] args)
        {
            Fields["Id"] = args[0];
            Fields["Name"] = args[1];
            Fields["StartTime"] = args[2];
            Fields["EndTime"] = args[3];
        }
    }
}
