// Stand-in for Java.Interop: the peer members and JNI argument types the generated binding calls; instance calls reach the in-process Java side (AndroidHost.JavaInstance).
using System;
using AndroidHost;

namespace Java.Interop
{
    public interface IJavaPeerable { }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) => Handle = handle;
        public IntPtr Handle { get; }
    }

    public struct JniArgumentValue
    {
        internal long j;
        internal double d;
        public JniArgumentValue(IntPtr value) { j = (long)value; d = 0; }
        public JniArgumentValue(int value) { j = value; d = 0; }
        public JniArgumentValue(long value) { j = value; d = 0; }
        public JniArgumentValue(bool value) { j = value ? 1 : 0; d = 0; }
        public JniArgumentValue(float value) { j = 0; d = value; }
        public JniArgumentValue(double value) { j = 0; d = value; }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(Peers.NewHandle());
            Peers.Bind(PeerReference.Handle, this);
        }
        internal string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        protected JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => new JniObjectReference(Peers.NewHandle());

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
                => JavaInstance.Create(members.JniPeerType.Name, (Java.Lang.Object)self, constructorSignature, parameters);

            unsafe object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => JavaInstance.Of(members.JniPeerType.Name, (Java.Lang.Object)self).Invoke(encodedMember, parameters);

            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Call(encodedMember, self, parameters);
            /// <summary>
            /// When the Java side gives null, as it does for a method name it does not handle, this
            /// stub reads it as 0. The real call runs the Java method, and an int result is never
            /// null.
            /// </summary>
            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => (int)(Call(encodedMember, self, parameters) ?? 0);
            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => (bool)(Call(encodedMember, self, parameters) ?? false);
            public unsafe float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => (float)(Call(encodedMember, self, parameters) ?? 0f);
            public unsafe double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => (double)(Call(encodedMember, self, parameters) ?? 0d);
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => new JniObjectReference(Peers.HandleOf(Call(encodedMember, self, parameters)));
        }
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null) return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
            }
        }
    }
}
