/*
 * Derives the current user's identifier from the app's persisted properties when a UserTag is
 * constructed, falling back to "LogOut" when no login is recorded, using a connectivity check.
 */
using System;
using Xamarin.Forms;
using Plugin.Connectivity;

namespace talvavio {
    public class UserTag {
        public string UserId { get; set; }

        public UserTag() {
            var app = Application.Current as cysadex.App;

            if (app.Properties.ContainsKey("logged") && app.Properties["logged"].ToString() == "true")
            {
                // When logged in but offline, neither branch runs, so UserId keeps its default
                // null.
                if (DoIHaveInternet())
                {
                    if (Application.Current.Properties.ContainsKey("identifiant"))
                    {
                        UserId = app.Properties["identifiant"].ToString();
                        System.Console.WriteLine("UserID FULL "+UserId);
                    }
                    else
                    {
                        UserId = "LogOut";
                        System.Console.WriteLine("User-->  "+UserId);
                    }

                }
            }
            else
            {
                UserId = "LogOut";
                System.Console.WriteLine("User-->  " + UserId);
            }
        }

        public bool DoIHaveInternet()
        {
            // Platforms without connectivity support are treated as online.
            if (!CrossConnectivity.IsSupported)
                return true;

            return CrossConnectivity.Current.IsConnected;
        }
    }
}
