/*
 * Holds the bindable state of one selectable entry: a fixed name, an icon that starts as the
 * normal icon, a notification flag and a selection flag. The settable properties raise
 * PropertyChanged only when the stored value actually changes, passing the property name
 * explicitly.
 */
using System.ComponentModel;

namespace cysadex
{
    public class Itemwrapper : INotifyPropertyChanged
    {

        bool isSelected;
        string name;
        string icon;
        string normalIcon;
        string selectedIcon;
        bool isNotifVisible;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// isNotifVisible defaults to false; Icon begins as normalIcon, and selectedIcon is kept
        /// alongside it.
        /// </summary>
        public Itemwrapper(string name, string normalIcon, string selectedIcon, bool isNotifVisible = false)
        {
            this.name = name;
            this.normalIcon = normalIcon;
            this.selectedIcon = selectedIcon;
            this.icon = this.normalIcon;
            this.isNotifVisible = isNotifVisible;
        }

        /// <summary>
        /// Setting the current value again raises nothing, so a binding sees one notification per
        /// real change.
        /// </summary>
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
        /// Fixed at construction; there is no setter and no notification for it.
        /// </summary>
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

        /// <summary>
        /// Toggling true then false raises two notifications; writing true twice raises one.
        /// </summary>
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
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
