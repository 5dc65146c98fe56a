/*
 * Holds one agenda notification as settable strings and dates. Unseen and Naturecolor wrap the
 * lowercase unseen and naturecolor properties and raise PropertyChanged only when the new value
 * differs, so bound views refresh on real changes.
 */
using System;
using System.ComponentModel;

namespace cysadex
{
    /// <summary>
    /// Calendar notification item. Unseen and Naturecolor are its only notifying properties.
    /// </summary>
    public class SingleAgendaNotif : INotifyPropertyChanged
    {
        public string event_id { get; set; }
        public string type { get; set; }
        public string title { get; set; }
        public string filiere { get; set; }
        public string salle { get; set; }
        public string timestart { get; set; }
        public string timeend { get; set; }
        public string module { get; set; }
        public string nature { get; set; }
        public string natureicon { get; set; }
        public string naturecolor { get; set; }
        public string professeur { get; set; }
        public string groupe_de_classe { get; set; }
        public string remarque { get; set; }
        public string live { get; set; }
        /// <summary>
        /// Unset dates read as DateTime.MinValue.
        /// </summary>
        public DateTime date_start { get; set; }
        public DateTime date_end { get; set; }
        public string salletext { get; set; }
        /// <summary>
        /// Setting unseen directly skips notification, so bound views should be updated through
        /// Unseen.
        /// </summary>
        public string unseen { get; set; }
        public string notification_id { get; set; }


        public string Unseen
        {
            get { return unseen; }
            set
            {
                // Strings compare by value, so assigning an equal string, or null over null,
                // raises no event.
                if (unseen != value)
                {
                    unseen = value;
                    OnPropertyChanged("Unseen");
                }

            }
        }

        /// <summary>
        /// Writing lowercase naturecolor directly leaves bound colours stale.
        /// </summary>
        public string Naturecolor
        {
            get { return naturecolor; }
            set
            {
                // This is the same equality guard as in Unseen, so writing the same colour string
                // again stays silent.
                if (naturecolor != value)
                {
                    naturecolor = value;
                    OnPropertyChanged("Naturecolor");
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills the name only when it is omitted. Both setters pass it
        /// explicitly, matching their property names.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // The null-conditional call does nothing when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
