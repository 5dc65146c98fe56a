// Stands in for Firebase Cloud Messaging (Xamarin.Firebase.Iid / Xamarin.Firebase.Messaging): the device's token, and the services the device starts and feeds.
using System;
using System.Collections.Generic;

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>
        /// A random hex string fixed for the run in this stub, unlike Firebase, which issues the
        /// token from its servers.
        /// </summary>
        public string Token { get; } = Guid.NewGuid().ToString("N");
    }

    public abstract class FirebaseInstanceIdService : Android.App.Service
    {
        public virtual void OnTokenRefresh() { }

        // Firebase starts the service (com.google.firebase.INSTANCE_ID_EVENT) when it issues the token.
        public override Android.App.StartCommandResult OnStartCommand(Android.Content.Intent intent, Android.App.StartCommandFlags flags, int startId)
        {
            OnTokenRefresh();
            return base.OnStartCommand(intent, flags, startId);
        }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        readonly Notification notification;

        public RemoteMessage(string from, IDictionary<string, string> data, Notification notification = null)
        {
            From = from;
            Data = data;
            this.notification = notification;
        }

        public string From { get; }
        public IDictionary<string, string> Data { get; }

        public Notification GetNotification() => notification;

        public class Notification : Java.Lang.Object
        {
            /// <summary>
            /// Title and Body are always null in this stub.
            /// </summary>
            public string Title { get; }
            public string Body { get; }
        }
    }

    public abstract class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }
}
