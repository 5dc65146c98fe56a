/*
 * Holds one absence notification as plain strings. Only Unseen and Naturecolor raise
 * PropertyChanged, each only when its value actually changes.
 */
using System.ComponentModel;

namespace cysadex
{
    public class SingleAbsenceNotif : INotifyPropertyChanged
    {
        public string nature { get; set; }
        public string type { get; set; }
        public string title { get; set; }
        public string naturelibelle { get; set; }
        public string type_absence_libelle { get; set; }
        public string natureicon { get; set; }
        /// <summary>
        /// Backing store for Naturecolor, differing only in case; writing it directly updates
        /// Naturecolor without a notification.
        /// </summary>
        public string naturecolor { get; set; }
        public string statue { get; set; }
        public string heure_debut { get; set; }
        public string heure_fin { get; set; }
        public string duree { get; set; }
        public string date { get; set; }
        public string motif_absence_id { get; set; }
        public string motif_absence_libelle { get; set; }
        public string type_absence_id { get; set; }
        public string absence_id { get; set; }
        public string duree_h_m { get; set; }
        public string notification_id { get; set; }
        /// <summary>
        /// Same pattern for Unseen: direct assignment here changes what Unseen returns but notifies
        /// no one.
        /// </summary>
        public string unseen { get; set; }
        public string Unseen
        {
            get { return unseen; }
            set
            {
                if (unseen != value)
                {
                    unseen = value;
                    OnPropertyChanged("Unseen");
                }

            }
        }

        /// <summary>
        /// A colour change on an item already shown reaches bindings only when it is set through
        /// this property.
        /// </summary>
        public string Naturecolor
        {
            get { return naturecolor; }
            set
            {
                if (naturecolor != value)
                {
                    naturecolor = value;
                    OnPropertyChanged("Naturecolor");
                }

            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
