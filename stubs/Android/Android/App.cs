// Stand-in for Android.App (Mono.Android): activities, services, the application, notifications and dialogs; their lifecycle runs through AndroidHost.Host.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidHost;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

namespace Android.App
{
    public enum Result { Ok = -1 }

    public class Activity : ContextWrapper
    {
        ActionBar actionBar;

        public Activity() { }

        public Intent Intent { get; internal set; }

        public ActionBar ActionBar => actionBar ?? (actionBar = new ActionBar());

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnBackPressed() => Finish();

        public void Finish() => Host.Finish(this);

        internal void Create(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
            OnStart();
            OnResume();
        }
        internal void NewIntent(Intent intent) => OnNewIntent(intent);
        internal void ActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void RunOnUiThread(Action action)
        {
            if (MainLoop.IsMainThread) action();
            else MainLoop.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode) => Host.StartForResult(this, intent, requestCode);

        /// <summary>
        /// Always false in this stub; Android returns true once the user has denied the permission
        /// without choosing not to be asked again.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        /// <summary>
        /// Marks every permission granted at once, with no prompt, and posts the callback; Android
        /// shows a dialog and reports the user's choices.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var results = new Permission[permissions.Length];
            foreach (var p in permissions) Host.Granted.Add(p);
            MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }

    public class Application : ContextWrapper
    {
        public Application() { }

        public static Context Context => Host.App;
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }
        int selected;
        /// <summary>
        /// Only stores the position; Android also selects that tab and notifies its listener.
        /// </summary>
        public void SetSelectedNavigationItem(int position) => selected = position;
        public ActionBarNavigationMode NavigationMode { get; set; }
    }

    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    public class AlertDialog : Java.Lang.Object
    {
        internal string Title, Message;
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();
            public Builder(Context context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler)); return this; }
            /// <summary>
            /// Only records the dialog and writes its title and message to the console; Android
            /// displays it on screen.
            /// </summary>
            public AlertDialog Show()
            {
                Host.Dialog = dialog;
                Console.WriteLine("[dialog] " + dialog.Title + ": " + dialog.Message);
                return dialog;
            }
        }
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnDestroy() { }

        [return: Android.Runtime.GeneratedEnum]
        public virtual StartCommandResult OnStartCommand(Intent intent, [Android.Runtime.GeneratedEnum] StartCommandFlags flags, int startId)
            => StartCommandResult.Sticky;
    }

    public abstract class IntentService : Service
    {
        public IntentService() { }

        protected abstract void OnHandleIntent(Intent intent);

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            System.Threading.Tasks.Task.Run(() => OnHandleIntent(intent));
            return StartCommandResult.Sticky;
        }
    }

    public enum StartCommandResult { Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { }

    public enum NotificationImportance { High = 4 }

    public enum NotificationVisibility { Public = 1 }

    public class NotificationChannel : Java.Lang.Object
    {
        internal readonly string Id, Name;
        internal readonly NotificationImportance Importance;
        internal bool Vibration;

        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id; Name = name; Importance = importance;
        }

        public void EnableVibration(bool vibration) => Vibration = vibration;

        public NotificationVisibility LockscreenVisibility { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();

        internal NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;

        public void Notify(string tag, int id, Notification notification) => Host.Post(tag, id, notification);
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text, ChannelId, Group;
        internal PendingIntent ContentIntent;
        internal bool AutoCancel, GroupSummary;
        internal int SmallIcon;
        internal Android.Net.Uri Sound;
        internal Notification() { }
    }

    public class PendingIntent : Java.Lang.Object
    {
        static readonly Dictionary<string, PendingIntent> pending = new Dictionary<string, PendingIntent>();
        internal Intent Intent;

        PendingIntent(Intent intent) => Intent = intent;

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            var key = requestCode + "/" + intent.Component;
            lock (pending)
            {
                if (pending.TryGetValue(key, out var existing))
                {
                    if (flags.HasFlag(PendingIntentFlags.UpdateCurrent)) existing.Intent = intent;
                    return existing;
                }
                return pending[key] = new PendingIntent(intent);
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;
        public string[] Actions { get; }
    }
}
