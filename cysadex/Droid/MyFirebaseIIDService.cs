/*
 * Keeps the device's Azure Notification Hubs registration in step with its Firebase token. When
 * Firebase reports a refreshed token, OnTokenRefresh reads the current token and hands it to
 * SendRegistrationToServer. That method builds a hub client from the listen-only constants and
 * registers the token with a single tag, the user id from talvavio.UserTag. The hub field keeps
 * the client from the latest registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Xamarin.Forms;
using Android.Telephony;

using Acr.UserDialogs;
using WindowsAzure.Messaging;
using Firebase.Iid;
using Color = Android.Graphics.Color;



namespace cysadex.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        NotificationHub hub;


        public override void OnTokenRefresh()
        {

            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "FCM token: " + refreshedToken);

            SendRegistrationToServer(refreshedToken);
        }
        void SendRegistrationToServer(string token)
        {
            // Register with Notification Hubs
            System.Console.WriteLine("send register");

            hub = new NotificationHub(Constants.NotificationHubName, Constants.ListenConnectionString, this);

            System.Console.WriteLine("huuub zouuuuub " + hub?.ToString());

            talvavio.UserTag ident = new talvavio.UserTag();

            string identification = ident.UserId;

            System.Console.WriteLine(" USERID --> "+identification);

          

                //Register and give a tag at the same time
                var tags = new List<string>() { identification };
                // The tag array holds only the user id, so pushes sent to that tag reach this
                // registration; the call runs synchronously on this callback.
                var regID = hub.Register(token, tags.ToArray()).RegistrationId;
                Log.Debug(TAG, $"Successful registration of ID {regID}");
           

        }

    }
}
