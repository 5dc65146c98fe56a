using Android.Views;
using Android.Widget;

namespace cysadex.Droid
{
    /// <summary>
    /// A tap on a row of the inline events list opens that lesson in a modal DetailPage.
    /// </summary>
    public partial class MyClickListener
    {
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            Appointment appointment = ((MyInlineEventsAdapter)DayViewClassHelper.calendarView.EventsManager().Adapter).getAppointment(position);
            Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(new DetailPage(appointment, null));
        }
    }
}
