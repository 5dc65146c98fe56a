// Stand-in for Android.Runtime (Mono.Android): the JNI entry points, attributes and handle ownership the binding and the app name.
using System;
using AndroidHost;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property
        | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) => Name = name;
        public RegisterAttribute(string name, string signature, string connector) : this(name) { }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public struct JValue
    {
        internal IntPtr l;
        public JValue(IJavaObject value) => l = value == null ? IntPtr.Zero : value.Handle;
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate as it is, so an exception it throws is not caught and passed on to
        /// Java the way Xamarin.Android's wrapper does.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] args) => Peers.NewHandle();

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] args) { }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
            => Peers.Get(clazz) is Java.Interop.JniType type && Peers.Get(obj) is object o && JavaInstance.IsA(o.GetType(), type.Name);

        public static string GetClassNameFromInstance(IntPtr obj) => Peers.Get(obj)?.GetType().FullName;

        public static IntPtr GetObjectClass(IntPtr obj) => Peers.HandleOf(Peers.Get(obj)?.GetType());

        /// <summary>
        /// Returns the same handle, and DeleteGlobalRef and DeleteLocalRef below free nothing,
        /// whereas JNI creates and releases separate references.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr obj) => obj;

        public static void DeleteGlobalRef(IntPtr obj) { }

        public static void DeleteLocalRef(IntPtr obj) { }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Peers.HandleOf(name + "." + signature);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* args)
        {
            var member = (string)Peers.Get(jmethod);
            var sig = member.Substring(member.IndexOf('.') + 1);
            var values = new object[JavaInstance.Arity(sig)];
            for (int i = 0; i < values.Length; i++) values[i] = Peers.Get(args[i].l);
            JavaInstance.CallPeer(Peers.Get(jobject), member.Substring(0, member.IndexOf('.')), values);
        }

        public static IntPtr NewString(string text) => Peers.HandleOf(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => (string)Peers.Get(handle);
    }
}
