// Stands in for the Azure notification hub client (Xamarin.Azure.NotificationHubs.Android): keeps each registration of a token with its tags.
using System;
using System.Collections.Generic;

namespace WindowsAzure.Messaging
{
    public class NotificationHub : Java.Lang.Object
    {
        public static List<Registration> Registrations { get; } = new List<Registration>();

        public NotificationHub(string notificationHubPath, string connectionString, Android.Content.Context context) { }

        /// <summary>
        /// No hub is contacted in this stub; the ID is random and an earlier entry for the same
        /// handle is replaced.
        /// </summary>
        public Registration Register(string pnsHandle, params string[] tags)
        {
            var registration = new Registration(Guid.NewGuid().ToString("N"), pnsHandle, tags);
            lock (Registrations)
            {
                Registrations.RemoveAll(r => r.PNSHandle == pnsHandle);
                Registrations.Add(registration);
            }
            return registration;
        }
    }

    public class Registration : Java.Lang.Object
    {
        internal Registration(string registrationId, string pnsHandle, string[] tags)
        {
            RegistrationId = registrationId;
            PNSHandle = pnsHandle;
            Tags = tags;
        }

        public string RegistrationId { get; }
        public string PNSHandle { get; }
        public string[] Tags { get; }
    }
}
