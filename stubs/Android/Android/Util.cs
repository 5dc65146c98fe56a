// Stand-in for Android.Util (Mono.Android): Log writes to the console; display metrics of the stand-in screen.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Console.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }

        public static int Debug(string tag, string format, params object[] args) => Debug(tag, string.Format(format, args));
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject { }

    public enum ComplexUnitType { Sp = 2 }

    public class DisplayMetrics : Java.Lang.Object
    {
        internal DisplayMetrics() { }
        public float Density => 2f;
    }
}
