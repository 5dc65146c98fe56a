/*
 * Groups agenda notifications for display. The instance is itself an observable list of
 * SingleAgendaNotif items, whose adds and removes travel through the inherited collection events.
 * Alongside the items it keeps header state for the group (name, icon, badge flag, badge count,
 * empty flag, selection), and each setter raises PropertyChanged only when the new value differs
 * from the stored one.
 */
using System.ComponentModel;

namespace cysadex
{
    public class Agenda : System.Collections.ObjectModel.ObservableCollection<SingleAgendaNotif>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Fetched from I18N.Current on each read rather than captured once, so a change of current
        /// localisation is seen by later reads.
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
        /// Redeclared over the collection base's own event. Since the class restates
        /// INotifyPropertyChanged, interface subscribers are wired to this event and get the names
        /// passed by the setters below.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts unselected and not empty with Icon equal to normalIcon; omitting countNotif gives
        /// 0.
        /// </summary>
        public Agenda(string name, string normalIcon, string selectedIcon, bool isNotifVisible, int countNotif=0)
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
        /// The badge number is independent of how many items the list holds and is not
        /// range-checked; for example, setting 5 then 5 again raises one notification.
        /// </summary>
        public int CountNotif
        {
            get
            {
                return this.countNotif;
            }
            set
            {
                if(this.countNotif != value)
                {
                    this.countNotif = value;
                    this.OnPropertyChanged("CountNotif");
                }
            }
        }

        /// <summary>
        /// Not derived from the item count; it stays false after construction until someone sets
        /// it, even for a group with no items.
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
