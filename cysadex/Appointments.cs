/*
 * Reads the "events" array of the JSON stored in Properties["data"] into Events. Each start and
 * end is parsed from the yyyyMMddTHHmmss form, and each lesson takes its colour from a Properties
 * entry named after its type, or green when no such entry exists. Setting SelectedDate rebuilds
 * SelectedEvents from Events. The constructor ends by selecting today, so the day list is filled
 * from the start.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// The agenda's view-model: the lessons of the schedule stored in Properties["data"], the
    /// selected date and that date's lessons.
    /// </summary>
    public class Appointments : INotifyPropertyChanged
    {
        private DateTime? selectedDate;
        private ObservableCollection<Appointment> selectedEvents;

        public ObservableCollection<Appointment> Events { get; }

        public DateTime? SelectedDate
        {
            get { return selectedDate; }
            set
            {
                selectedDate = value;
                OnPropertyChanged("SelectedDate");
                // Keeps only lessons whose start falls on the selected calendar day, ordered by
                // start time. A lesson running from 23:00 to 01:00 appears only on its first day,
                // and a null date gives an empty list.
                SelectedEvents = new ObservableCollection<Appointment>(Events.Where(x => value.HasValue && x.StartDate.Date == value.Value.Date).OrderBy(x => x.StartDate));
            }
        }

        public ObservableCollection<Appointment> SelectedEvents
        {
            get { return selectedEvents; }
            private set
            {
                selectedEvents = value;
                OnPropertyChanged("SelectedEvents");
            }
        }

        public Appointments()
        {
            Events = new ObservableCollection<Appointment>();
            App app = Application.Current as App;
            if (app.Properties.ContainsKey("data") && app.Properties["data"] != null)
            {
                JArray arr = (JArray)JObject.Parse(app.Properties["data"].ToString())["events"];
                ColorTypeConverter converter = new ColorTypeConverter();
                for (int i = 0; i < arr.Count; i++)
                {
                    // ParseExact throws a FormatException on any other form; the T sits between
                    // the date digits and the time digits.
                    DateTime ds = DateTime.ParseExact(arr[i]["date_start"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    DateTime de = DateTime.ParseExact(arr[i]["date_end"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    string type = arr[i]["type"].ToString();
                    Color color = Color.Green;
                    // The type is upper-cased and trimmed for the lookup, so " td " reads the key
                    // "TD", whose value ColorTypeConverter turns into a colour.
                    if (app.Properties.ContainsKey(type.ToUpper().Trim()))
                    {
                        color = (Color)converter.ConvertFromInvariantString(app.Properties[type.ToUpper().Trim()].ToString());
                    }
                    // ToString is called on every listed key, so each key must be present in every
                    // event; the loop index i is passed as iD.
                    Events.Add(new Appointment(ds, de, arr[i]["descrption"].ToString(), color, Color.White, false, arr[i]["salle"].ToString(), arr[i]["professeur"].ToString(), arr[i]["module"].ToString(), arr[i]["groupe_de_classe"].ToString(), type, arr[i]["remarque"].ToString(), arr[i]["live"].ToString(), "", "", i, false, arr[i]["event_id"].ToString(), ""));
                }
            }
            SelectedDate = DateTime.Today;
        }

        /// <summary>
        /// The next three lessons not yet over, in time order.
        /// </summary>
        public List<Appointment> getLastCourses()
        {
            // Compares the end time, so a lesson under way at the moment of the call still counts;
            // with fewer than three left, all of them are returned.
            return Events.Where(x => x.EndDate >= DateTime.Now).OrderBy(x => x.StartDate).Take(3).ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
