namespace cysadex.Droid
{
    /// <summary>
    /// The listen-only key lets the device register for pushes but not send them. The hub name must
    /// match the hub in that namespace.
    /// </summary>
    public static class Constants
    {
        //Azure Notification HUB connection string listen only
        public const string ListenConnectionString = "Endpoint=sb://notifications-hub.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<your-shared-access-key>";

        //Azure Notification HUB name
        public const string NotificationHubName = "NotifPush";

    }
}
