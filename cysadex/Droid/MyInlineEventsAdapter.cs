/*
 * Fills the event list rows from EventInfo items, recycling row views through a ViewHolder cached
 * in each view's Tag. Each row shows the title, HH:mm start and end times and a colour strip. For
 * LessonEvent items, the row also shows the module and room. getAppointment turns the item at a
 * position into an Appointment the same way MyEventViewTapListener does: lesson fields for timed
 * LessonEvent items and blanks otherwise.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Telerik.Widget.Calendar.EventsManager;
using Com.Telerik.Widget.Calendar.Events;

namespace cysadex.Droid
{
    public class MyInlineEventsAdapter : ArrayAdapter
    {

        private LayoutInflater layoutInflater;

        /// <summary>
        /// The base adapter gets the same row layout that GetView inflates; rows are built by the
        /// GetView override rather than by the base adapter.
        /// </summary>
        public MyInlineEventsAdapter(Context context) : base(context, Resource.Layout.eventmanager_list_item)
        {
            layoutInflater = LayoutInflater.From(context);
        }


        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in a View's Tag, which holds a Java
        /// object.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public TextView eventTitle;
            public TextView eventTimeStart;
            public TextView eventTimeEnd;
			public TextView filiere;
			public TextView theClass;
			/// <summary>
			/// The coloured strip view (id line), painted with the event colour.
			/// </summary>
			public View encoche;
        }



        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            View view = convertView;
            ViewHolder holder;
            // A null convertView means there is no row to recycle. The row is inflated without
            // attaching to parent, since the list adds it itself, and its children are looked up
            // only this once.
            if (view == null)
            {
                view = layoutInflater.Inflate(Resource.Layout.eventmanager_list_item, parent, false);
                holder = new ViewHolder();
                holder.eventTitle = (TextView)view.FindViewById(Resource.Id.title);
                holder.eventTimeStart = (TextView)view.FindViewById(Resource.Id.eventTimeStart);
                holder.eventTimeEnd = (TextView)view.FindViewById(Resource.Id.eventTimeEnd);
                holder.filiere = (TextView)view.FindViewById(Resource.Id.filiere);
                holder.theClass = (TextView)view.FindViewById(Resource.Id.theClass);
                holder.encoche = view.FindViewById(Resource.Id.line);
                view.Tag = holder;
            }
            else
            {
                // A recycled row reuses its holder, so every field below must be reset for the new
                // item or the previous item's values show through.
                holder = (ViewHolder)view.Tag;
            }

            EventInfo info = (EventInfo)this.GetItem(position);
            // Title and colour come from the original Event, while the shown times come from the
            // EventInfo.
            Event e = info.OriginalEvent();
            holder.eventTitle.Text = e.Title;
            String timeRowStartFormatted = String.Format("{0} - {1}", info.StartTimeFormatted(), info.EndTimeFormatted());

            long start = info.StartTime();

            Java.Util.Calendar startTime = Java.Util.Calendar.Instance;
            startTime.TimeInMillis = info.StartTime();
			Java.Util.Calendar endTime = Java.Util.Calendar.Instance;
			endTime.TimeInMillis = info.EndTime();

            // HH:mm is 24-hour, e.g. 14:05, formatted in the device's default time zone.
            Java.Text.SimpleDateFormat sdf = new Java.Text.SimpleDateFormat("HH:mm");
            holder.eventTimeStart.Text = sdf.Format(startTime.Time);
            holder.eventTimeEnd.Text = sdf.Format(endTime.Time);

            // Unlike the Appointment colours, the strip keeps the event colour's alpha byte.
            Android.Graphics.Color value = new Android.Graphics.Color(e.EventColor);
            holder.encoche.SetBackgroundColor(value);

            // Only timed events fill in module and room; all-day rows clear them, since a recycled
            // row still holds the texts of the event it showed before.
            if (!e.AllDay)
            {
                // Timed events that are not LessonEvent throw on the cast; the catch then blanks and
                // hides the module and room fields. LessonEvent rows show them again, as a recycled row
                // may have been hidden that way.
                try
                {

                    LessonEvent test = (LessonEvent)e;
                    holder.filiere.Text = test.LeModule+"  ";
				    holder.theClass.Text = "Salle : "+test.Salle;
                    holder.filiere.Visibility = ViewStates.Visible;
                    holder.theClass.Visibility = ViewStates.Visible;
                }
                catch(Exception ex)
                {
					holder.filiere.Text = "";
					holder.theClass.Text = "";
					holder.filiere.Visibility = ViewStates.Invisible;
					holder.theClass.Visibility = ViewStates.Invisible;
                }


            }
            else
            {
                // Visibility is left unchanged here, so a row last hidden by the catch above stays
                // hidden.
                holder.filiere.Text = "";
                holder.theClass.Text = "";
            }
            return view;
        }


        /// <summary>
        /// Builds the Appointment from the original Event's own StartDate and EndDate, not from the
        /// EventInfo times shown in the row.
        /// </summary>
        public Appointment getAppointment(int pos)
        {
            EventInfo info = (EventInfo)this.GetItem(pos);
            Event e = info.OriginalEvent();
            Appointment appointment = null;

            // Local-time calendars; Java months are 0-based, hence the +1 in the DateTime
            // constructors below.
            Java.Util.Calendar beginTime = Java.Util.Calendar.Instance;
            beginTime.TimeInMillis = e.StartDate;
            var converter = new Xamarin.Forms.ColorTypeConverter();
            Java.Util.Calendar endTime = Java.Util.Calendar.Instance;
            endTime.TimeInMillis = e.EndDate;
            // Alpha is masked off: 0x80FF0000 becomes "#FF0000", an opaque red.
            String eventColorHex = String.Format("#{0:X6}", e.EventColor & 0xFFFFFF);
            DateTime begin = new DateTime(beginTime.Get(Java.Util.CalendarField.Year), beginTime.Get(Java.Util.CalendarField.Month)+1, beginTime.Get(Java.Util.CalendarField.Date), beginTime.Get(Java.Util.CalendarField.HourOfDay), beginTime.Get(Java.Util.CalendarField.Minute), beginTime.Get(Java.Util.CalendarField.Second));
            DateTime end = new DateTime(endTime.Get(Java.Util.CalendarField.Year), endTime.Get(Java.Util.CalendarField.Month)+1, endTime.Get(Java.Util.CalendarField.Date), endTime.Get(Java.Util.CalendarField.HourOfDay), endTime.Get(Java.Util.CalendarField.Minute), endTime.Get(Java.Util.CalendarField.Second));

            // All-day events, and timed events that are not LessonEvent, are not cast to LessonEvent; they get
            // empty lesson fields, a white background and the iCal flag set to true.
            if (!e.AllDay && e is LessonEvent)
            {
                LessonEvent test = (LessonEvent)e;
                String backgroundColorHex = String.Format("#{0:X6}", ((int)test.itemBackgroundColor) & 0xFFFFFF);
                appointment = new Appointment(begin, end, test.Title, (Xamarin.Forms.Color)converter.ConvertFromInvariantString(eventColorHex), (Xamarin.Forms.Color)converter.ConvertFromInvariantString(backgroundColorHex), false, test.Salle, test.Professeur, test.LeModule, test.Groupe_de_classe, test.LeType, test.Remarque,  test.Live, "", "", 0, false, test.event_id, test.notification_id);
            }
            else
            {
                appointment = new Appointment(begin, end, e.Title, (Xamarin.Forms.Color)converter.ConvertFromInvariantString(eventColorHex), Xamarin.Forms.Color.White, false, "", "", "", "", "", "", "", "", "", 0, true, "", "");
            }
            // Null is never returned, since one of the two branches always assigns.
            return appointment;
        }



    }
}
