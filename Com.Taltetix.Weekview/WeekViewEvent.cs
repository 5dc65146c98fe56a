/*
 * Wraps the Java class com/taltetix/weekview/WeekViewEvent, whose objects are created from a long,
 * a string and two Calendar values and expose AllDay, Color, Name, StartTime and EndTime. The
 * constructor builds the Java object through JNI. Each property reads or writes the Java object by
 * calling its virtual method through the shared _members table. The static n_ methods run in the
 * other direction: Java calls them with the object's handle, they look up the managed wrapper and
 * read or set the same property, so an override in a C# subclass also answers Java. Each
 * Get…Handler builds its callback delegate on first use and keeps it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']"
	[global::Android.Runtime.Register ("com/taltetix/weekview/WeekViewEvent", DoNotGenerateAcw=true)]
	public partial class WeekViewEvent : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all instances; every constructor call and method call below finds its Java
		/// method IDs through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/taltetix/weekview/WeekViewEvent", typeof (WeekViewEvent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating an object; transfer decides who
		/// owns the handle.
		/// </summary>
		protected WeekViewEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/constructor[@name='WeekViewEvent' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Calendar'] and parameter[4][@type='java.util.Calendar']]"
		[Register (".ctor", "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V", "")]
		public unsafe WeekViewEvent (long p0, string p1, global::Java.Util.Calendar p2, global::Java.Util.Calendar p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: J for the long, then a String and two
			// Calendar objects, and V for the void return. The four argument slots below follow
			// this order.
			const string __id = "(JLjava/lang/String;Ljava/util/Calendar;Ljava/util/Calendar;)V";

			// A handle that is already set means a Java object exists, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a new Java string local reference, which the finally
			// block frees whether or not creation succeeds.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// A null Calendar is passed to Java as a null reference (IntPtr.Zero).
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Handle is set from the new local reference before FinishCreateInstance runs the
				// Java constructor on that object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the two Calendar wrappers reachable until this point, so their handles
				// stay valid for the whole JNI call.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		static Delegate cb_isAllDay;
		/// <summary>
		/// Builds the isAllDay callback delegate on the first call and reuses it afterwards; the
		/// Register attribute on AllDay names this method.
		/// </summary>
		static Delegate GetIsAllDayHandler ()
		{
			if (cb_isAllDay == null)
				cb_isAllDay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAllDay);
			return cb_isAllDay;
		}

		/// <summary>
		/// Entry point when Java calls isAllDay. DoNotTransfer leaves the caller's reference alone,
		/// and reading AllDay lets a managed override supply the value.
		/// </summary>
		static bool n_IsAllDay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllDay;
		}

		static Delegate cb_setAllDay_Z;
		static Delegate GetSetAllDay_ZHandler ()
		{
			if (cb_setAllDay_Z == null)
				cb_setAllDay_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllDay_Z);
			return cb_setAllDay_Z;
		}

		static void n_SetAllDay_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AllDay = p0;
		}

		public virtual unsafe bool AllDay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='isAllDay' and count(parameter)=0]"
			[Register ("isAllDay", "()Z", "GetIsAllDayHandler")]
			get {
				// Method IDs are keyed by the Java name, a dot, then the JNI signature; "()Z"
				// means no arguments and a boolean result.
				const string __id = "isAllDay.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='setAllDay' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllDay", "(Z)V", "GetSetAllDay_ZHandler")]
			set {
				// The one boolean argument goes into a one-slot stack array for the "(Z)V" call.
				const string __id = "setAllDay.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getColor;
		static Delegate GetGetColorHandler ()
		{
			if (cb_getColor == null)
				cb_getColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Java's getColor lands here and returns the managed Color property, using the same lookup
		/// as n_IsAllDay.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Color;
		}

		static Delegate cb_setColor_I;
		static Delegate GetSetColor_IHandler ()
		{
			if (cb_setColor_I == null)
				cb_setColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColor_I);
			return cb_setColor_I;
		}

		static void n_SetColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Color = p0;
		}

		public virtual unsafe int Color {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getColor' and count(parameter)=0]"
			[Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				const string __id = "getColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='setColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setColor", "(I)V", "GetSetColor_IHandler")]
			set {
				// The int colour value is passed unchanged to Java's setColor.
				const string __id = "setColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getEndTime;
		static Delegate GetGetEndTimeHandler ()
		{
			if (cb_getEndTime == null)
				cb_getEndTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndTime);
			return cb_getEndTime;
		}

		/// <summary>
		/// Returns a new local reference to the EndTime Calendar, which Java takes over as the
		/// callback's result.
		/// </summary>
		static IntPtr n_GetEndTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndTime);
		}

		public virtual unsafe global::Java.Util.Calendar EndTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getEndTime' and count(parameter)=0]"
			[Register ("getEndTime", "()Ljava/util/Calendar;", "GetGetEndTimeHandler")]
			get {
				const string __id = "getEndTime.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned Calendar wrapper own the local reference
				// from the call; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Name into a new Java string for the caller.
			return JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and, with TransferLocalRef,
				// releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStartTime;
		static Delegate GetGetStartTimeHandler ()
		{
			if (cb_getStartTime == null)
				cb_getStartTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStartTime);
			return cb_getStartTime;
		}

		static IntPtr n_GetStartTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekViewEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same handling as n_GetEndTime, applied to StartTime.
			return JNIEnv.ToLocalJniHandle (__this.StartTime);
		}

		public virtual unsafe global::Java.Util.Calendar StartTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekViewEvent']/method[@name='getStartTime' and count(parameter)=0]"
			[Register ("getStartTime", "()Ljava/util/Calendar;", "GetGetStartTimeHandler")]
			get {
				const string __id = "getStartTime.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
