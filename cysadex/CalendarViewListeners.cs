/*
 * Two calendar listeners keep shared static state in step with a Telerik calendar view. A tapped
 * cell moves the week view to that date, while a display-date change sends a month-and-year label
 * in view modes 0 and 2, and also resets the selected date in mode 0.
 */
using System;
using Java.Util;
using cysadex.Droid;
using Xamarin.Forms;
using Com.Telerik.Widget.Calendar;

namespace cysadex
{
    internal class CellClickListener : Java.Lang.Object, Com.Telerik.Widget.Calendar.RadCalendarView.IOnCellClickListener
    {

        public void OnCellClick(CalendarCell calendarCell)
        {
            // Sets the time on the existing shared Calendar object rather than replacing it.
            DayViewClassHelper.selectedDate.TimeInMillis = calendarCell.Date;
            WeekViewPage.weekview.GoToDate(DayViewClassHelper.selectedDate);
        }
    }
    internal class MyDisplayDateChangedListener : Java.Lang.Object, Com.Telerik.Widget.Calendar.RadCalendarView.IOnDisplayDateChangedListener
    {

        public void OnDisplayDateChanged(long oldDate, long newDate)
        {
            Java.Util.Calendar instance = Java.Util.Calendar.Instance;
            instance.TimeInMillis = newDate;
            // Gives text such as a short month name followed by the four-digit year.
            var text = (new Java.Text.SimpleDateFormat("MMM yyyy")).Format(instance.Time); 
            if(WeekViewPage.viewmode == 0) {
                Java.Util.Calendar cal = Java.Util.Calendar.Instance;
                cal.TimeInMillis = newDate;
                // Replaces the shared reference with a fresh Calendar.
                DayViewClassHelper.selectedDate = cal;
            }
            if (WeekViewPage.viewmode == 0 || WeekViewPage.viewmode == 2)
            {
                MessagingCenter.Send<Application, string>(Application.Current, "IUpdateLabel", text);
            }

        }
       
    }


}
