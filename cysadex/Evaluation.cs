/*
 * Groups evaluation notifications for display. The object is an observable list of
 * SingleEvaluationNotif entries, so membership changes go out through the inherited collection
 * events. Its own fields describe the group header (name, icon, notification badge, badge count,
 * empty marker and selection). Setters compare old and new values and raise PropertyChanged only
 * on a real change, passing the property name explicitly.
 */
using System.ComponentModel;

namespace cysadex
{
    public class Evaluation : System.Collections.ObjectModel.ObservableCollection<SingleEvaluationNotif>, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Resolved from I18N.Current each time, giving bindings on the group access to the
        /// localisation instance current at the moment of reading.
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
        /// Hides the collection base's event of the same name. Restating INotifyPropertyChanged
        /// maps the interface to this one, so interface subscribers hear the names raised by the
        /// setters here.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new group is unselected and not empty and shows normalIcon; countNotif falls back to
        /// 0.
        /// </summary>
        public Evaluation(string name, string normalIcon, string selectedIcon, bool isNotifVisible, int countNotif = 0)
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
        /// No clamping: any int is stored, and the value is unrelated to the number of entries
        /// actually in the list.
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
        /// Set only from outside; adding or removing entries does not touch it, so the caller keeps
        /// it in step with the contents.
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
