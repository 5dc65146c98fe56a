/*
 * Groups absence notifications for display. The object is itself an observable list of
 * SingleAbsenceNotif items, so adding or removing items is reported through the inherited
 * collection events. The header data for the group (name, icon, badge visibility, badge count,
 * empty flag and selection) lives in fields that raise PropertyChanged. Each settable property
 * compares before it assigns, so writing the value it already holds raises nothing.
 */
using System.ComponentModel;

namespace cysadex
{
    public class Absence : System.Collections.ObjectModel.ObservableCollection<SingleAbsenceNotif>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Read from I18N.Current on every access, so bindings that go through the group reach
        /// whichever localisation instance is current at that moment.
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
        /// Declared again over the one the collection base already has. Because the class lists
        /// INotifyPropertyChanged itself, subscribers that go through that interface attach here
        /// and receive the names raised by this class's setters.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The group starts unselected, not empty and showing normalIcon; countNotif is 0 when the
        /// caller omits it.
        /// </summary>
        public Absence(string name, string normalIcon, string selectedIcon, bool isNotifVisible, int countNotif = 0)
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
        /// Stored as given with no range check, so a negative count is kept and announced like any
        /// other; it is separate from the number of items held.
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
        /// Kept apart from Count: nothing here updates it when items are added or removed, so
        /// whoever fills the group must set it.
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
