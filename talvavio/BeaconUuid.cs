/*
 * A page whose constructor records a status string in the shared application properties under
 * "status". The value resets to "NotSet" on each construction and stays so only when status is
 * null.
 */
using System;
using Android.OS;
using EstimoteSdk;
using Xamarin.Forms;

 

namespace talvavio
{
    public class BeaconUuid : ContentPage
    {
        public int j { get; set; }
        public BeaconUuid(String status)
        {
            var app = Application.Current as cysadex.App;
            app.Properties["status"] = "NotSet"; 


            if ((status != null) && (status == "StatutDenied"))
            {
                app.Properties["status"] = status; 
            }        
            if ((status != null) && (status == "StatutGranted"))
            {
                app.Properties["status"] = status;
            }
            // Any non-null status, including the two values checked above, ends up stored exactly
            // as given.
            if (status != null)
            { 
                app.Properties["status"] = status; }

        

        }
    }
}
