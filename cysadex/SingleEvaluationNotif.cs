/*
 * Holds one evaluation notification, with grade details as both strings and floats. Only Unseen
 * and Naturecolor raise PropertyChanged, and each does so only when its value changes.
 */
using System.ComponentModel;

namespace cysadex
{
    public class SingleEvaluationNotif : INotifyPropertyChanged
    {
        public string id { get; set; }
        public string type { get; set; }
        public string title { get; set; }
        public string nature { get; set; }
        public string evaluation_type_de_note_libelle { get; set; }
        public string module { get; set; }
        public string evaluation_effective_date { get; set; }
        public string mark_note { get; set; }
        public string natureicon { get; set; }
        /// <summary>
        /// Backing store for Naturecolor; a direct write skips the notification that Naturecolor
        /// raises.
        /// </summary>
        public string naturecolor { get; set; }
        public string date { get; set; }
        public string notification_id { get; set; }
        /// <summary>
        /// Backing store for Unseen in the same way: a direct write changes the value without
        /// notifying.
        /// </summary>
        public string unseen { get; set; }
        public string mark_min { get; set; }
        public string effectif { get; set; }
        public string coef { get; set; }
        public string mark_max { get; set; }
        public string mark_avg { get; set; }
        public string moyen { get; set; }
        /// <summary>
        /// These floats are separate from the string marks above; nothing here keeps the two in
        /// step.
        /// </summary>
        public float mark_avg1 { get; set; }
        public float mark_note1 { get; set; }
        public float mark_max1 { get; set; }
        public float mark_min1 { get; set; }
        public string coef_note { get; set; }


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
