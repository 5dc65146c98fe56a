using System;
using System.ComponentModel;

namespace cysadex
{
    /// <summary>
    /// Holds one event notification whose date is a DateTime rather than a string. Only Naturecolor
    /// raises PropertyChanged, and only on an actual change.
    /// </summary>
    public class SingleEvenementNotif : INotifyPropertyChanged
    {
        public string type { get; set; }
        public string message { get; set; }
        public string nature { get; set; }
        public string natureicon { get; set; }
        public DateTime eventdate { get; set; }
        public string objet { get; set; }
        public string notification_id { get; set; }
        /// <summary>
        /// Backing store for Naturecolor, differing only in case; writing it directly updates the
        /// value without notifying bindings.
        /// </summary>
        public string naturecolor { get; set; }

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
