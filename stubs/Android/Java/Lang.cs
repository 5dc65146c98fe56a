// Stand-in for Java.Lang.Object (Mono.Android): the managed peer of a Java object, found again by its handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        IntPtr handle;
        internal AndroidHost.JavaInstance JavaSide;

        public Object() => SetHandle(AndroidHost.Peers.NewHandle(), JniHandleOwnership.DoNotTransfer);

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            AndroidHost.Peers.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => AndroidHost.Peers.Get(handle) as T;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => AndroidHost.Peers.Get(handle) as T;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose does nothing in this stub, so Handle stays set. In Mono.Android, Dispose
        /// releases the Java reference and sets Handle to zero.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }
}
