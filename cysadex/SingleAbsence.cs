/*
 * Holds one absence record as plain string properties. Only Unseen notifies listeners when it
 * changes.
 */
using System.ComponentModel;

namespace cysadex
{
    public class SingleAbsence : INotifyPropertyChanged
    {
        public string heure_debut { get; set; }
        public string heure_fin { get; set; }
        public string duree { get; set; }
        public string date { get; set; }
        public string type_d_enseignement { get; set; }
        public string motif_absence_id { get; set; }
        public string motif_absence_libelle { get; set; }
        public string type_absence_id { get; set; }
        public string type_absence_libelle { get; set; }
        public string absence_id { get; set; }
        public string duree_h_m { get; set; }
        /// <summary>
        /// The backing store for Unseen, differing only in case; assigning it directly updates
        /// Unseen's value without raising PropertyChanged.
        /// </summary>
        public string unseen { get; set; }
        public string coursename { get; set; }
        public string notification_id { get; set; }
        /// <summary>
        /// Raises PropertyChanged only when the new value differs, so re-marking an item with the
        /// same value stays silent.
        /// </summary>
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


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
