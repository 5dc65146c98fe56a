using System;
using WindowsAzure.Messaging;
using Xamarin.Forms;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Appwidget;
using Android.Net;

using Firebase.Messaging;
using Firebase.Iid;

using Acr.UserDialogs;


namespace cysadex.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseMessagingService : FirebaseMessagingService
    {
        public const String URGENT_CHANNEL = "com.contoso.cysadex.urgent";
        // Used together with GROUP_KEY_WORK_EMAIL as the tag, this id names the single
        // notification slot.
        public const int NOTIFY_ID = 1100;
        const string TAG = "MyFirebaseMsgService";
        public const String GROUP_KEY_WORK_EMAIL = "com.contoso.cysadex";





        // Messages with a notification payload use its title and body. Any other message reads
        // them from the data keys "title" and "message".
        public override void OnMessageReceived(RemoteMessage message)
        {
            Log.Debug(TAG, "From: " + message.From);

            if (message.GetNotification() != null)
            {
                System.Console.WriteLine("From FireBase ");

                //These is how most messages will be received
                Log.Debug(TAG, "Notification Message Body: " + message.GetNotification().Body);
                String body = message.GetNotification().Body;
                String title = message.GetNotification().Title;
                SendNotification(title, body);
            }
            else
            {
                System.Console.WriteLine("From Azure ");
                //Here, you have the message body for handling and any data payload you can
                //have access to.
                string body = message.Data["message"];
                string title = message.Data["title"];//get the type of notification


                SendNotification(title, body);


            }
        }

        // Both paths in OnMessageReceived end here, so every push goes through the same channel,
        // tag and id.
        void SendNotification(String title, String messageBody)
        {

            System.Console.WriteLine("sendnotification " + messageBody);
            System.Console.WriteLine("title  "+ title);

            // Forground Intent to show in the NotificationCenter

            //notification for android O and > 
            NotificationImportance importance = NotificationImportance.High;
            // The channel name is the message title. Re-creating an existing channel only updates
            // its name, so the importance and vibration set here apply only when the channel is
            // first created.
            // Channels exist only from Android 8.0 (API 26); older versions have no channel class.
            NotificationChannel channelInfoUrgent = null;
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                channelInfoUrgent = new NotificationChannel(URGENT_CHANNEL, title, importance);

                // Configure the notification channel.
                channelInfoUrgent.EnableVibration(true);



                channelInfoUrgent.LockscreenVisibility = NotificationVisibility.Public; //(ANDROID O)
            }


            var intent = new Intent(this, typeof(MainActivity));
            // MainActivity receives the title as the "type" extra.
            intent.PutExtra("type", title);


            // Request code 0 with UpdateCurrent means all notifications share one PendingIntent,
            // and its extra always holds the latest title.
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

         
            talvavio.UserTag ident = new talvavio.UserTag();

            string identification = ident.UserId;
            System.Console.WriteLine("ID TELEPHONE " + identification);


            var notificationBuilder =
                new NotificationCompat.Builder(this)
                    .SetSmallIcon(Resource.Drawable.CYSADEXBigLogo)
                    .SetContentTitle(title)
                    .SetContentText(messageBody)
                    .SetContentIntent(pendingIntent)
                    .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                    .SetAutoCancel(true)
                    .SetGroup(GROUP_KEY_WORK_EMAIL)
                    .SetGroupSummary(true)
                    .SetChannelId(URGENT_CHANNEL);

            // On Android 8 and later, a notification is not shown if its channel does not exist,
            // so the channel is created before Notify.
            NotificationManager notificationManager =
                (NotificationManager)GetSystemService(Context.NotificationService);
                        
               
            //notification for android O and > 
            if ((int)Build.VERSION.SdkInt >= 26)
                notificationManager.CreateNotificationChannel(channelInfoUrgent);

            // With a fixed tag and id, each new push replaces the one already shown instead of
            // adding another.
            notificationManager.Notify(GROUP_KEY_WORK_EMAIL, NOTIFY_ID, notificationBuilder.Build());
        }



    }
}
