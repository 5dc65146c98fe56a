/*
 * Groups event notifications for display. The instance doubles as an observable list of
 * SingleEvenementNotif items, announcing insertions and removals through the inherited collection
 * events. On top of that it holds header values for the group (name, icon, badge visibility and
 * count, empty flag, selection). Each setter raises PropertyChanged only when the value actually
 * changes, so repeated writes of the same value stay silent.
 */
using System.ComponentModel;

namespace cysadex
{
    public class Evenement : System.Collections.ObjectModel.ObservableCollection<SingleEvenementNotif>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Returned fresh from I18N.Current on every get, so it always reflects the localisation
        /// instance current at read time.
        /// </summary>
        public I18NPortable.II18N Strings => I18NPortable.I18N.Current;

        bool isSelected;
        string name;
        string icon;
        string normalIcon;
        string selectedIcon;
        bool isNotifVisible;
        int countNotif;
        bool isEmpty;

        /// <summary>
        /// Declared over the base collection's event. Because the class names
        /// INotifyPropertyChanged itself, listeners using that interface attach to this event and
        /// receive the names raised below.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Begins unselected and not empty, with Icon set from normalIcon and countNotif defaulting
        /// to 0.
        /// </summary>
        public Evenement(string name, string normalIcon, string selectedIcon, bool isNotifVisible, int countNotif = 0)
        {
            this.name = name;
            this.normalIcon = normalIcon;
            this.selectedIcon = selectedIcon;
            this.icon = this.normalIcon;
            this.isNotifVisible = isNotifVisible;
            this.countNotif = countNotif;
            this.isEmpty = false;
        }

        public bool IsNotifVisible
        {
            get
            {
                return this.isNotifVisible;
            }
            set
            {
                if (this.isNotifVisible != value)
                {
                    this.isNotifVisible = value;
                    this.OnPropertyChanged("IsNotifVisible");
                }
            }
        }

        /// <summary>
        /// Kept as supplied with no bounds check; it counts notifications for the badge and is
        /// independent of the list's own Count.
        /// </summary>
        public int CountNotif
        {
            get
            {
                return this.countNotif;
            }
            set
            {
                if (this.countNotif != value)
                {
                    this.countNotif = value;
                    this.OnPropertyChanged("CountNotif");
                }
            }
        }

        /// <summary>
        /// Nothing here ties this flag to the list contents; it is false after construction and
        /// changes only when a caller sets it.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return this.isEmpty;
            }
            set
            {
                if (this.isEmpty != value)
                {
                    this.isEmpty = value;
                    this.OnPropertyChanged("IsEmpty");
                }
            }
        }

        public string Name => this.name;

        public string Icon
        {
            get
            {
                return this.icon;
            }
            private set
            {
                if (this.icon != value)
                {
                    this.icon = value;
                    this.OnPropertyChanged("Icon");
                }
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }
        }

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
