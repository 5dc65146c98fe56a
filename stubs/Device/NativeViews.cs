// What the Android views inside Forms pages show: text views, the Telerik calendar and the week view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Views;
using Android.Widget;
using AndroidHost;
using Com.Telerik.Widget.Calendar;
using Com.Telerik.Widget.Calendar.EventsManager;

namespace TextPhone
{
    static class NativeViews
    {
        /// <summary>
        /// The child list is a private field of View read by reflection; if the field is not found,
        /// GetField gives null and the first Texts walk throws.
        /// </summary>
        static readonly FieldInfo children = typeof(View).GetField("Children", BindingFlags.NonPublic | BindingFlags.Instance);

        public static IEnumerable<Spot> Spots(View view, string indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            if (view is RadCalendarView calendar)
            {
                var date = Local(calendar.DisplayDate);
                yield return new Spot { Line = indent + "[Calendar: " + date.ToString("yyyy-MM-dd") + "]", Kind = "calendar",
                    Pick = arg => calendar.PickDate(new DateTimeOffset(DateTime.Parse(arg).Date).ToUnixTimeMilliseconds()) };
                foreach (var e in calendar.EventAdapter.GetEventsForDate(calendar.DisplayDate))
                    yield return new Spot { Line = indent + "  " + Local(e.StartDate).ToString("HH:mm") + "-" + Local(e.EndDate).ToString("HH:mm") + " " + e.Title + Colour(e.EventColor), Text = e.Title };
                var inline = calendar.EventsManager();
                for (int i = 0; inline.Adapter != null && i < inline.Adapter.Count; i++)
                {
                    var row = string.Join(" | ", Texts(inline.Adapter.GetView(i, null, null)));
                    int position = i;
                    yield return new Spot { Line = indent + "- " + row, Text = row, Kind = "row", Tap = () => inline.ClickItem(position) };
                }
            }
            else if (JavaWeekView.Of(view) is JavaWeekView week)
            {
                yield return new Spot { Line = indent + "[Week: " + week.NumberOfVisibleDays + " days]", Kind = "week" };
                var first = week.FirstVisibleDay ?? DateTime.Today;
                for (int d = 0; d < week.NumberOfVisibleDays; d++)
                {
                    var day = first.AddDays(d);
                    yield return new Spot { Line = indent + (d < week.DayLabels.Count ? week.DayLabels[d] : day.ToString("ddd dd/MM")) + " (" + day.ToString("yyyy-MM-dd") + ")" };
                    foreach (var e in week.Events.Where(e => e.Start.Date == day))
                    {
                        var shown = e;
                        yield return new Spot { Line = indent + "  " + (e.AllDay ? "all day" : e.Start.ToString("HH:mm") + "-" + e.End.ToString("HH:mm")) + " " + e.Name + Colour(e.Color),
                            Text = e.Name, Kind = "event", Tap = () => week.Click(shown) };
                    }
                }
            }
            else
                foreach (var text in Texts(view))
                    yield return new Spot { Line = indent + text, Text = text, Kind = "label" };
        }

        // An event's colour as the user picked it, e.g. " (#ff1313)".
        static string Colour(int argb) => " (#" + (argb & 0xFFFFFF).ToString("x6") + ")";

        static DateTime Local(long millis) => DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime;

        // The texts of a view tree, in order.
        static IEnumerable<string> Texts(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            if (view is TextView text && !string.IsNullOrEmpty(text.Text)) yield return text.Text;
            foreach (var child in (List<View>)children.GetValue(view))
                foreach (var t in Texts(child)) yield return t;
        }
    }
}
