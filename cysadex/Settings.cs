/*
 * Holds a group of setting items with a heading, an optional subheading and a visibility flag.
 */
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;
using Acr.UserDialogs;
using System.Net.Http;

namespace cysadex
{
	public class Settings : ObservableCollection<SettingItems>
    {
        public String Heading { get; set; }
        public String Subheading { get; set; }
        public bool IsVisible { get; set; }

        public Settings(string heading, string subheading = "", bool isVisible = false) : base()
        {
            Heading = heading;
            Subheading = subheading;
            // The flag is forced false on iOS and only taken from the argument on Android. On any
            // other platform it keeps its default of false.
            if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {

                IsVisible = false;

            } else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                IsVisible = isVisible;   
            }




        }
    }
}
