// Stand-in for the Java side of bound objects: each keeps what is set on it (setX/getX/isX by member name);
// the Java classes of the week-view library (Host/JavaWeekView.cs) add their own work.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace AndroidHost
{
    public class JavaInstance
    {
        static readonly Dictionary<string, Func<JavaInstance>> classes = new Dictionary<string, Func<JavaInstance>>
        {
            ["com/taltetix/weekview/WeekView"] = () => new JavaWeekView(),
            ["com/taltetix/weekview/WeekViewEvent"] = () => new JavaWeekViewEvent(),
        };

        internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

        public Java.Lang.Object Peer { get; private set; }

        internal static JavaInstance Of(string className, Java.Lang.Object self)
        {
            if (self.JavaSide == null)
            {
                self.JavaSide = classes.TryGetValue(className, out var create) ? create() : new JavaInstance();
                self.JavaSide.Peer = self;
            }
            return self.JavaSide;
        }

        internal static unsafe void Create(string className, Java.Lang.Object self, string signature, JniArgumentValue* args)
            => Of(className, self).Construct(Decode(signature, args));

        internal unsafe object Invoke(string encodedMember, JniArgumentValue* args)
        {
            int dot = encodedMember.IndexOf('.');
            return Call(encodedMember.Substring(0, dot), Decode(encodedMember.Substring(dot + 1), args));
        }

        internal virtual void Construct(object[] args) { }

        internal virtual object Call(string name, object[] args)
        {
            // Reading a property never set gives null, even for int or boolean getters, whose Java
            // fields default to 0 or false.
            if (name.StartsWith("set") && args.Length == 1) Fields[name.Substring(3)] = args[0];
            else if (name.StartsWith("get") && args.Length == 0) return Field(name.Substring(3));
            else if (name.StartsWith("is") && args.Length == 0) return Field(name.Substring(2));
            return null;
        }

        internal object Field(string name) => Fields.TryGetValue(name, out var value) ? value : null;

        internal static int Arity(string signature) => Kinds(signature).Count;

        static List<char> Kinds(string signature)
        {
            var kinds = new List<char>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                kinds.Add(signature[i]);
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
            }
            return kinds;
        }

        static unsafe object[] Decode(string signature, JniArgumentValue* args)
        {
            var kinds = Kinds(signature);
            var values = new object[kinds.Count];
            for (int i = 0; i < values.Length; i++)
            {
                var a = args[i];
                switch (kinds[i])
                {
                    case 'Z': values[i] = a.j != 0; break;
                    case 'I': values[i] = (int)a.j; break;
                    case 'J': values[i] = a.j; break;
                    case 'F': values[i] = (float)a.d; break;
                    case 'D': values[i] = a.d; break;
                    default: values[i] = Peers.Get((IntPtr)a.j); break;
                }
            }
            return values;
        }

        // Java calling a managed peer: the interface method registered under the Java name.
        internal static object CallPeer(object target, string javaName, params object[] args)
        {
            if (target == null) return null;
            foreach (var itf in target.GetType().GetInterfaces())
                foreach (var m in itf.GetMethods())
                    if (m.GetCustomAttribute<RegisterAttribute>()?.Name == javaName)
                    {
                        try { return m.Invoke(target, args); }
                        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    }
            return null;
        }

        internal static bool IsA(Type type, string javaName)
        {
            foreach (var itf in type.GetInterfaces())
                if (itf.GetCustomAttribute<RegisterAttribute>()?.Name == javaName) return true;
            for (; type != null; type = type.BaseType)
                if (type.GetCustomAttribute<RegisterAttribute>(false)?.Name == javaName) return true;
            return false;
        }
    }
}
