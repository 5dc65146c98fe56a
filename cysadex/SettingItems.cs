/*
 * Describes one settings row and keeps part of its state in the application's Properties
 * dictionary. Several members use the row's SettingItem text as a key: the circle colour is read
 * and written under that key, and the constructor compares it with the stored "defaultcalview"
 * entry to decide whether the row's icon is visible. Each of these members casts
 * Application.Current to App, which must succeed or the next access throws.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace cysadex
{
    public class SettingItems : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public string IconLeft { get; set; }
        public string SettingItem { get; set; }
        public string IconRight { get; set; }
        public Type TargetType { get; set; }
        public string NavigationActionTypes { get; set; }
        public bool iconvisibility { get; set; }

        /// <summary>
        /// With a null SettingItem the Properties lookup is skipped and iconvisibility keeps its
        /// default false.
        /// </summary>
        public SettingItems(string SettingItem = null)
        {
            this.SettingItem = SettingItem;

            if (this.SettingItem != null)
            {
                App app = Xamarin.Forms.Application.Current as App;
                if (app.Properties.ContainsKey("defaultcalview"))
                {

                    // For example, if "defaultcalview" holds the same text as this row's
                    // SettingItem, this row's icon is shown and every other row's icon is hidden.
                    if (app.Properties["defaultcalview"].ToString() == this.SettingItem)
                        this.iconvisibility = true;
                    else
                        this.iconvisibility = false;
                }
                else
                    this.iconvisibility = false;

            }
        }

        public bool Iconvisibility
        {
            get
            {
                return this.iconvisibility;
            }
            // This setter always raises, with no equality check, and passes the lowercase name,
            // which matches the public auto-property of that spelling.
            set
            {


                this.iconvisibility = value;
                this.OnPropertyChanged("iconvisibility");
            }
        }
        /// <summary>
        /// Write-only seeding: it stores a colour only when the key is absent, so it never
        /// overwrites a colour already saved for this row.
        /// </summary>
        public string DefaultCircleColor
        {
            set
            {
                App app = Xamarin.Forms.Application.Current as App;
                // SettingItem is the dictionary key, so it must be set before this runs.
                if (!app.Properties.ContainsKey(this.SettingItem))
                    app.Properties[this.SettingItem] = value;
            }
        }
        public string CircleColor
        {
            get
            {
                App app = Xamarin.Forms.Application.Current as App;
                if (app.Properties.ContainsKey(this.SettingItem))
                {
                    return app.Properties[this.SettingItem].ToString();
                }

                // Returned when no colour has been stored for this row yet.
                return "Aqua";
            }
            // Overwrites unconditionally and raises a notification even when the value is
            // unchanged.
            set
            {
                App app = Xamarin.Forms.Application.Current as App;
                app.Properties[this.SettingItem] = value;
                this.OnPropertyChanged("CircleColor");
            }
        }

        public bool IsImage { get; set; }
        public Object page { get; set; }

        /// <summary>
        /// Reads any key, not just this row's, and parses its value as hex with Color.FromHex; an
        /// absent key gives Green.
        /// </summary>
        public Color getKeyColor(string itemkey)
        {
            App app = Xamarin.Forms.Application.Current as App;
            if (app.Properties.ContainsKey(itemkey))
            {
                return Xamarin.Forms.Color.FromHex(app.Properties[itemkey].ToString());
            }

            return Xamarin.Forms.Color.Green;
        }
        /// <summary>
        /// Raises only if someone has subscribed, so it does nothing when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
