// Stand-in for the Android system around the app (activity manager, service manager, notification shade,
// permissions, rotation), driven by the device program (stubs/Device). Contract:
//   Host.Launch(typeof(SplashScreenActivity))  starts the launcher activity (OnCreate(null), OnStart, OnResume), on the main loop thread.
//   Context.StartActivity / StartService        post the start to MainLoop: a new instance and its lifecycle; a SingleTop activity
//                                              already on top gets OnNewIntent; a NoHistory activity is dropped when the next starts.
//   Host.Activities / Host.Current             the activity stack (top last) / the top activity.
//   Host.Pending + Host.DeliverResult(...)     the last StartActivityForResult request (e.g. the image chooser) and its answer.
//   Host.StartServiceFor(action, intent)       starts the [Service] whose [IntentFilter] names the action (Firebase's); returns it.
//   Host.Notifications + Host.Tap(posted)      the notifications shown (title, text) and a tap on one (sends its PendingIntent).
//   Host.Rotate()                              flips the orientation; activities declaring ConfigurationChanges get OnConfigurationChanged.
//   Host.Dialog + Host.AnswerDialog(button)    a native AlertDialog shown and the answer to it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace AndroidHost
{
    /// <summary>
    /// Keeps the whole simulated system in static state shared by every caller: the activity stack,
    /// one service instance per type (created on first start, dropped by StopService), cached
    /// system services, posted notifications, the pending result request and the open dialog.
    /// StartActivity and StartService post their work to MainLoop, while StartServiceFor scans the
    /// loaded assemblies and starts its service at once, throwing if no service filters the action.
    /// Unlike Android, SystemService yields only the Wi-Fi and notification managers (null, cached,
    /// for any other name), and Rotate neither recreates nor notifies activities that do not
    /// declare orientation changes. Posting a notification with an existing tag and id replaces it,
    /// as on Android.
    /// </summary>
    public static class Host
    {
        public sealed class Posted
        {
            internal string Tag;
            internal int Id;
            internal Notification Notification;
            public string Title => Notification.Title;
            public string Text => Notification.Text;
        }

        public sealed class Request
        {
            internal Activity Activity;
            public int RequestCode { get; internal set; }
            public Intent Intent { get; internal set; }
            public string Action => Intent.Target?.MimeType ?? Intent.MimeType ?? Intent.Action;
        }

        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static int startId;

        public static Application App { get; } = new Application();
        public static List<Activity> Activities { get; } = new List<Activity>();
        public static Activity Current => Activities.LastOrDefault();
        public static List<Posted> Notifications { get; } = new List<Posted>();
        public static Request Pending { get; private set; }
        public static Orientation Orientation { get; private set; } = Orientation.Portrait;
        public static AlertDialog Dialog { get; internal set; }
        internal static readonly HashSet<string> Granted = new HashSet<string>();

        public static Activity Launch(Type activityType)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            Activities.Add(activity);
            activity.Create(new Intent(App, activityType));
            return activity;
        }

        internal static void StartActivity(Intent intent) => MainLoop.Post(() =>
        {
            var top = Current;
            var attr = intent.Component?.GetCustomAttribute<ActivityAttribute>();
            if (intent.Component == null) return;
            if (top != null && top.GetType() == intent.Component && attr?.LaunchMode == LaunchMode.SingleTop)
            {
                top.NewIntent(intent);
                return;
            }
            if (top != null && top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) Activities.Remove(top);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            Activities.Add(activity);
            activity.Create(intent);
        });

        internal static void StartForResult(Activity activity, Intent intent, int requestCode)
        {
            Pending = new Request { Activity = activity, RequestCode = requestCode, Intent = intent };
            Console.WriteLine("[activity for result] " + Pending.Action);
        }

        public static void DeliverResult(Result resultCode, string dataUri = null)
        {
            var request = Pending;
            Pending = null;
            var data = dataUri == null ? null : new Intent { Data = new Android.Net.Uri(dataUri) };
            MainLoop.Post(() => request.Activity.ActivityResult(request.RequestCode, resultCode, data));
        }

        internal static void Finish(Activity activity) => Activities.Remove(activity);

        static Service Service(Type type)
        {
            if (!services.TryGetValue(type, out var service))
                services[type] = service = (Service)Activator.CreateInstance(type);
            return service;
        }

        internal static void StartService(Intent intent) => MainLoop.Post(() => Service(intent.Component).OnStartCommand(intent, 0, ++startId));

        internal static bool StopService(Intent intent)
        {
            if (!services.Remove(intent.Component, out var service)) return false;
            MainLoop.Post(service.OnDestroy);
            return true;
        }

        public static Service StartServiceFor(string action, Intent intent = null)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .First(t => typeof(Service).IsAssignableFrom(t) && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));
            var service = Service(type);
            service.OnStartCommand(intent ?? new Intent().SetAction(action), 0, ++startId);
            return service;
        }

        internal static Java.Lang.Object SystemService(string name)
        {
            if (!systemServices.TryGetValue(name, out var service))
                systemServices[name] = service = name == Context.WifiService ? new Android.Net.Wifi.WifiManager()
                    : name == Context.NotificationService ? new NotificationManager() : null;
            return service;
        }

        internal static void Post(string tag, int id, Notification notification)
        {
            Notifications.RemoveAll(p => p.Tag == tag && p.Id == id);
            Notifications.Add(new Posted { Tag = tag, Id = id, Notification = notification });
            Console.WriteLine("[notification] " + notification.Title + ": " + notification.Text);
        }

        public static void Tap(Posted posted)
        {
            if (posted.Notification.AutoCancel) Notifications.Remove(posted);
            if (posted.Notification.ContentIntent != null) StartActivity(posted.Notification.ContentIntent.Intent);
        }

        public static void Rotate()
        {
            Orientation = Orientation == Orientation.Portrait ? Orientation.Landscape : Orientation.Portrait;
            var config = new Configuration(Orientation);
            foreach (var a in Activities.ToList())
                if ((a.GetType().GetCustomAttribute<ActivityAttribute>()?.ConfigurationChanges & ConfigChanges.Orientation) != 0)
                    a.OnConfigurationChanged(config);
        }

        public static void AnswerDialog(string button)
        {
            var dialog = Dialog;
            Dialog = null;
            dialog.Buttons.First(b => b.Key == button).Value?.Invoke(dialog, new DialogClickEventArgs());
        }
    }
}
