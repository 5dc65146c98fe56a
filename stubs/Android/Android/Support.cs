// Stand-in for Android.Support v4/v7 (Xamarin.Android.Support): NotificationCompat.Builder, FragmentActivity, AppCompatActivity, Toolbar.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context) { }

            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetSound(Android.Net.Uri sound) { n.Sound = sound; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            public Builder SetGroup(string group) { n.Group = group; return this; }
            public Builder SetGroupSummary(bool summary) { n.GroupSummary = summary; return this; }
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            /// <summary>
            /// Returns the one Notification this builder keeps, so setters called later still
            /// change it, whereas Android builds a new Notification on each call.
            /// </summary>
            public Notification Build() => n;
        }
    }

    public class FragmentActivity : Activity { }
}

namespace Android.Support.V4.Content
{
    internal class Placeholder { }
}

namespace Android.Support.V4.Graphics
{
    internal class Placeholder { }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public AppCompatActivity() { }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        Toolbar() : base(null) { }
    }
}
