/*
 * Holds one grade record as string and float properties. Only Unseen raises PropertyChanged; every
 * other property is a plain auto-property with no notification.
 */
using System.ComponentModel;

namespace cysadex
{
    public class NoteModel : INotifyPropertyChanged
    {
        public string id { get; set; }
        public string module_nom { get; set; }
        public string evaluation_effective_date { get; set; }
        public string evaluation_type_de_note_libelle { get; set; }
        public string mark_note { get; set; }
        public string mark_min { get; set; }
        public string effectif { get; set; }
        public string coef { get; set; }
        public string mark_max { get; set; }
        public string mark_avg { get; set; }
        public string moyen { get; set; }
        /// <summary>
        /// A separate auto-property from Unseen, differing only in case: writing here changes what
        /// Unseen returns but raises no notification.
        /// </summary>
        public string unseen { get; set; }
        public string notification_id { get; set; }
        /// <summary>
        /// These floats are independent of the string mark fields above; nothing here converts
        /// between them, so the filler sets both.
        /// </summary>
        public float mark_avg1 { get; set; }
        public float mark_note1 { get; set; }
        public float mark_max1 { get; set; }
        public float mark_min1 { get; set; }
        public string coef_note { get; set; }
        /// <summary>
        /// The setter compares first, so setting the current value again raises nothing.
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
