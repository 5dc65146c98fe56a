// Stand-in for Android.Icu.Util.Calendar (Mono.Android, API 24): the current time.
using System;

namespace Android.Icu.Util
{
    public class Calendar : Java.Lang.Object
    {
        readonly DateTime value = DateTime.Now;
        Calendar() { }

        public static Calendar Instance => new Calendar();

        public long TimeInMillis => new DateTimeOffset(value).ToUnixTimeMilliseconds();
    }
}
