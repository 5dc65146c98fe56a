// Stand-in for Android.Content (Mono.Android): contexts, intents with their extras, and the content resolver; starting activities and services goes through AndroidHost.Host.
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;
using AndroidHost;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string WifiService = "wifi";
        public const string NotificationService = "notification";

        public Context ApplicationContext => Host.App;
        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public Java.Lang.Object GetSystemService(string name) => Host.SystemService(name);

        /// <summary>
        /// Always gives a new ComponentName with no component set, whereas Android returns the
        /// started service's component, or null when no such service exists.
        /// </summary>
        public ComponentName StartService(Intent service)
        {
            Host.StartService(service);
            return new ComponentName();
        }

        public bool StopService(Intent service) => Host.StopService(service);

        public void StartActivity(Intent intent) => Host.StartActivity(intent);

        public Android.Content.PM.Permission CheckSelfPermission(string permission)
            => Host.Granted.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
    }

    public class ContextWrapper : Context { }

    public class ComponentName : Java.Lang.Object
    {
        internal ComponentName() { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        internal Type Component;
        internal string Action, MimeType;
        internal Intent Target;
        Bundle extras;

        public Intent() { }

        public Intent(Context packageContext, Type type) => Component = type;

        public Bundle Extras => extras;

        public Android.Net.Uri Data { get; internal set; }

        public string GetStringExtra(string name) => extras?.GetString(name);

        public Intent PutExtra(string name, string value)
        {
            (extras ?? (extras = new Bundle())).Put(name, value);
            return this;
        }

        public Intent SetType(string type) { MimeType = type; return this; }

        public Intent SetAction(string action) { Action = action; return this; }

        public static Intent CreateChooser(Intent target, string title)
            => new Intent { Action = "android.intent.action.CHOOSER", Target = target };
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal ContentResolver() { }

        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.Path);
    }

    public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }

    [Flags]
    public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }

    public enum LaunchMode { SingleTop = 1 }
}

namespace Android.Content.Res
{
    public enum Orientation { Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        internal Configuration(Orientation orientation) => Orientation = orientation;
        public Orientation Orientation { get; }
    }

    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();
        Resources() { }
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }

    public class AssetManager : Java.Lang.Object
    {
        internal AssetManager() { }
    }
}
