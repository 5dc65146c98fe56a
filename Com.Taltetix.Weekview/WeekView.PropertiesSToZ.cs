/*
 * Wraps settings of a Java WeekView object as managed properties, and exposes one callback for
 * DateIsValid. Every accessor here builds a "name.signature" id and hands it, with this instance
 * and any arguments, to _members.InstanceMethods, which finds and invokes the matching Java getter
 * or setter on the peer object. Calls also run the other way. Register attributes name static
 * handler methods, such as GetIsShowNowLineHandler, which create a delegate to an n_ method on
 * first use and cache it. That n_ method turns the raw JNI handle back into the managed WeekView
 * and reads or writes the same virtual property, so a managed override is what Java sees. Object
 * values cross as JNI handles whose ownership is set by JniHandleOwnership; primitives cross in
 * JniArgumentValue slots.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview
{
	public partial class WeekView : global::Android.Views.View
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getScrollListener' and count(parameter)=0]"
		public virtual unsafe WeekView.IScrollListener ScrollListener {
			// Binds this getter to the Java method getScrollListener, whose JNI signature takes no
			// arguments and returns a WeekView$ScrollListener, and names the handler method the
			// runtime uses for it.
			[Register ("getScrollListener", "()Lcom/taltetix/weekview/WeekView$ScrollListener;", "GetGetScrollListenerHandler")]
			get {
				// The id is the Java method name and its JNI signature joined by a dot; _members
				// uses it to locate the Java method on this object's class.
				const string __id = "getScrollListener.()Lcom/taltetix/weekview/WeekView$ScrollListener;";
				// The call yields a JniObjectReference to the Java listener, which is a null
				// reference when no listener is set.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to GetObject, which wraps it as a
				// managed IScrollListener and takes over releasing it; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Binds the setter to setScrollListener; the signature
			// (Lcom/taltetix/weekview/WeekView$ScrollListener;)V means one listener argument and
			// no return value.
			[Register ("setScrollListener", "(Lcom/taltetix/weekview/WeekView$ScrollListener;)V", "GetSetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_Handler")]
			set {
				const string __id = "setScrollListener.(Lcom/taltetix/weekview/WeekView$ScrollListener;)V";
				try {
					// A single argument slot is placed on the stack, so building the call does not
					// allocate on the managed heap; the slot is gone once the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is passed as IntPtr.Zero, which Java receives as null.
					// Otherwise the listener's existing JNI handle is passed. The cast requires
					// the value to derive from Java.Lang.Object, and throws if it does not.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only the raw handle went into the slot, so nothing else keeps the managed
					// wrapper reachable. KeepAlive holds it until the Java call has returned, so
					// it is not collected and its handle released during the call.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Supplies the delegate the runtime registers as the native implementation behind
		/// isShowDistinctPastFutureColor when Java must reach managed code.
		/// </summary>
		static Delegate GetIsShowDistinctPastFutureColorHandler ()
		{
			// The null check makes creation lazy. The first request builds the delegate around
			// n_IsShowDistinctPastFutureColor, and later requests return the stored one.
			if (cb_isShowDistinctPastFutureColor == null)
				cb_isShowDistinctPastFutureColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowDistinctPastFutureColor);
			return cb_isShowDistinctPastFutureColor;
		}
		/// <summary>
		/// Entry point from Java. jnienv is the calling thread's JNI environment and native__this
		/// the Java object whose method was invoked.
		/// </summary>
		static bool n_IsShowDistinctPastFutureColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer borrows the handle. The reference belongs to the Java caller, so
			// wrapping it must not release it.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual managed property, so a subclass override decides the answer Java
			// gets.
			return __this.ShowDistinctPastFutureColor;
		}

		static Delegate GetSetShowDistinctPastFutureColor_ZHandler ()
		{
			if (cb_setShowDistinctPastFutureColor_Z == null)
				cb_setShowDistinctPastFutureColor_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowDistinctPastFutureColor_Z);
			return cb_setShowDistinctPastFutureColor_Z;
		}

		/// <summary>
		/// The boolean argument p0 comes from Java's call to setShowDistinctPastFutureColor and is
		/// handed to the managed setter as is.
		/// </summary>
		static void n_SetShowDistinctPastFutureColor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowDistinctPastFutureColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isShowDistinctPastFutureColor' and count(parameter)=0]"
		public virtual unsafe bool ShowDistinctPastFutureColor {
			[Register ("isShowDistinctPastFutureColor", "()Z", "GetIsShowDistinctPastFutureColorHandler")]
			get {
				const string __id = "isShowDistinctPastFutureColor.()Z";
				// The signature ()Z takes no arguments, so the argument pointer is null; the Java
				// boolean comes back as a bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowDistinctPastFutureColor", "(Z)V", "GetSetShowDistinctPastFutureColor_ZHandler")]
			set {
				const string __id = "setShowDistinctPastFutureColor.(Z)V";
				// Unlike the listener setter, the argument is a primitive, so there is no managed
				// wrapper whose handle needs KeepAlive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The (Z)V signature tells Java to expect this one slot as a boolean. For example,
				// setting true fills slot 0 with a JNI true.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Follows the same lazy pattern as the past/future handler, but wraps
		/// n_IsShowDistinctWeekendColor for isShowDistinctWeekendColor.
		/// </summary>
		static Delegate GetIsShowDistinctWeekendColorHandler ()
		{
			if (cb_isShowDistinctWeekendColor == null)
				cb_isShowDistinctWeekendColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowDistinctWeekendColor);
			return cb_isShowDistinctWeekendColor;
		}

		static bool n_IsShowDistinctWeekendColor (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, so the lookup does not take the
			// reference.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value returned here becomes the boolean result of the Java call
			// isShowDistinctWeekendColor.
			return __this.ShowDistinctWeekendColor;
		}

		static Delegate GetSetShowDistinctWeekendColor_ZHandler ()
		{
			if (cb_setShowDistinctWeekendColor_Z == null)
				cb_setShowDistinctWeekendColor_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowDistinctWeekendColor_Z);
			return cb_setShowDistinctWeekendColor_Z;
		}

		/// <summary>
		/// Invoked from Java with the new weekend setting in p0; the managed setter decides what
		/// happens to it.
		/// </summary>
		static void n_SetShowDistinctWeekendColor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowDistinctWeekendColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isShowDistinctWeekendColor' and count(parameter)=0]"
		public virtual unsafe bool ShowDistinctWeekendColor {
			[Register ("isShowDistinctWeekendColor", "()Z", "GetIsShowDistinctWeekendColorHandler")]
			get {
				const string __id = "isShowDistinctWeekendColor.()Z";
				// A Java boolean result maps directly to bool, so no conversion step follows the
				// call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowDistinctWeekendColor", "(Z)V", "GetSetShowDistinctWeekendColor_ZHandler")]
			set {
				const string __id = "setShowDistinctWeekendColor.(Z)V";
				// The slot holds the bool for the (Z)V signature of setShowDistinctWeekendColor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Creates the delegate for n_IsShowFirstDayOfWeekFirst on first request and returns the
		/// cached one after that.
		/// </summary>
		static Delegate GetIsShowFirstDayOfWeekFirstHandler ()
		{
			if (cb_isShowFirstDayOfWeekFirst == null)
				cb_isShowFirstDayOfWeekFirst = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowFirstDayOfWeekFirst);
			return cb_isShowFirstDayOfWeekFirst;
		}

		static bool n_IsShowFirstDayOfWeekFirst (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed WeekView from the borrowed Java handle before the property is
			// read.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowFirstDayOfWeekFirst;
		}

		static Delegate GetSetShowFirstDayOfWeekFirst_ZHandler ()
		{
			if (cb_setShowFirstDayOfWeekFirst_Z == null)
				cb_setShowFirstDayOfWeekFirst_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowFirstDayOfWeekFirst_Z);
			return cb_setShowFirstDayOfWeekFirst_Z;
		}

		/// <summary>
		/// Applies Java's boolean argument through the managed setter, so an override of
		/// ShowFirstDayOfWeekFirst sees the change.
		/// </summary>
		static void n_SetShowFirstDayOfWeekFirst_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowFirstDayOfWeekFirst = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isShowFirstDayOfWeekFirst' and count(parameter)=0]"
		public virtual unsafe bool ShowFirstDayOfWeekFirst {
			[Register ("isShowFirstDayOfWeekFirst", "()Z", "GetIsShowFirstDayOfWeekFirstHandler")]
			get {
				const string __id = "isShowFirstDayOfWeekFirst.()Z";
				// Calls the Java isShowFirstDayOfWeekFirst on this object with no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowFirstDayOfWeekFirst", "(Z)V", "GetSetShowFirstDayOfWeekFirst_ZHandler")]
			set {
				const string __id = "setShowFirstDayOfWeekFirst.(Z)V";
				// A single boolean slot matches the (Z)V signature; a second slot would not match
				// what Java expects.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Caches the delegate wrapping n_IsShowNowLine so repeated registrations reuse one
		/// instance.
		/// </summary>
		static Delegate GetIsShowNowLineHandler ()
		{
			if (cb_isShowNowLine == null)
				cb_isShowNowLine = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowNowLine);
			return cb_isShowNowLine;
		}

		static bool n_IsShowNowLine (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives this bool as the result of isShowNowLine on the managed subclass.
			return __this.ShowNowLine;
		}

		static Delegate GetSetShowNowLine_ZHandler ()
		{
			if (cb_setShowNowLine_Z == null)
				cb_setShowNowLine_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowNowLine_Z);
			return cb_setShowNowLine_Z;
		}

		static void n_SetShowNowLine_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's setShowNowLine argument into the virtual managed setter.
			__this.ShowNowLine = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isShowNowLine' and count(parameter)=0]"
		public virtual unsafe bool ShowNowLine {
			[Register ("isShowNowLine", "()Z", "GetIsShowNowLineHandler")]
			get {
				const string __id = "isShowNowLine.()Z";
				// The getter takes nothing from managed code beyond this instance; the id selects
				// isShowNowLine with signature ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setShowNowLine", "(Z)V", "GetSetShowNowLine_ZHandler")]
			set {
				const string __id = "setShowNowLine.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool argument fills the one slot that setShowNowLine declares.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Lazily builds the delegate for n_GetTextSize, which returns an int to Java.
		/// </summary>
		static Delegate GetGetTextSizeHandler ()
		{
			if (cb_getTextSize == null)
				cb_getTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextSize);
			return cb_getTextSize;
		}

		static int n_GetTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the int from the managed TextSize property as the Java getTextSize result.
			return __this.TextSize;
		}

		static Delegate GetSetTextSize_IHandler ()
		{
			if (cb_setTextSize_I == null)
				cb_setTextSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextSize_I);
			return cb_setTextSize_I;
		}

		/// <summary>
		/// p0 is the Java int passed to setTextSize. It reaches the managed setter unchanged, so 14
		/// from Java arrives as 14.
		/// </summary>
		static void n_SetTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextSize = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTextSize' and count(parameter)=0]"
		public virtual unsafe int TextSize {
			[Register ("getTextSize", "()I", "GetGetTextSizeHandler")]
			get {
				// In the id "getTextSize.()I", the part before the dot is the Java name and "()I"
				// says no arguments and an int result.
				const string __id = "getTextSize.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTextSize", "(I)V", "GetSetTextSize_IHandler")]
			set {
				const string __id = "setTextSize.(I)V";
				// For (I)V, the one slot carries the int value and Java returns nothing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, here wrapping n_GetTimeColumnResolution for the int-valued
		/// getter.
		/// </summary>
		static Delegate GetGetTimeColumnResolutionHandler ()
		{
			if (cb_getTimeColumnResolution == null)
				cb_getTimeColumnResolution = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeColumnResolution);
			return cb_getTimeColumnResolution;
		}

		static int n_GetTimeColumnResolution (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed TimeColumnResolution back to Java as a plain int.
			return __this.TimeColumnResolution;
		}

		static Delegate GetSetTimeColumnResolution_IHandler ()
		{
			if (cb_setTimeColumnResolution_I == null)
				cb_setTimeColumnResolution_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeColumnResolution_I);
			return cb_setTimeColumnResolution_I;
		}

		static void n_SetTimeColumnResolution_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java's setTimeColumnResolution call is written through the managed
			// property.
			__this.TimeColumnResolution = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTimeColumnResolution' and count(parameter)=0]"
		public virtual unsafe int TimeColumnResolution {
			[Register ("getTimeColumnResolution", "()I", "GetGetTimeColumnResolutionHandler")]
			get {
				const string __id = "getTimeColumnResolution.()I";
				// Reads the Java value through getTimeColumnResolution, signature ()I.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTimeColumnResolution", "(I)V", "GetSetTimeColumnResolution_IHandler")]
			set {
				const string __id = "setTimeColumnResolution.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Packs the int into the single argument setTimeColumnResolution takes.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate wrapping n_GetTodayBackgroundColor.
		/// </summary>
		static Delegate GetGetTodayBackgroundColorHandler ()
		{
			if (cb_getTodayBackgroundColor == null)
				cb_getTodayBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTodayBackgroundColor);
			return cb_getTodayBackgroundColor;
		}

		static int n_GetTodayBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed TodayBackgroundColor int is passed back to Java unchanged.
			return __this.TodayBackgroundColor;
		}

		static Delegate GetSetTodayBackgroundColor_IHandler ()
		{
			if (cb_setTodayBackgroundColor_I == null)
				cb_setTodayBackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTodayBackgroundColor_I);
			return cb_setTodayBackgroundColor_I;
		}

		static void n_SetTodayBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's int argument is stored through the managed setter without any conversion
			// here.
			__this.TodayBackgroundColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTodayBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int TodayBackgroundColor {
			[Register ("getTodayBackgroundColor", "()I", "GetGetTodayBackgroundColorHandler")]
			get {
				const string __id = "getTodayBackgroundColor.()I";
				// Fetches the Java getTodayBackgroundColor result as a 32-bit int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTodayBackgroundColor", "(I)V", "GetSetTodayBackgroundColor_IHandler")]
			set {
				const string __id = "setTodayBackgroundColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes into the one slot declared by the (I)V signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate wrapping n_GetTodayHeaderTextColor.
		/// </summary>
		static Delegate GetGetTodayHeaderTextColorHandler ()
		{
			if (cb_getTodayHeaderTextColor == null)
				cb_getTodayHeaderTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTodayHeaderTextColor);
			return cb_getTodayHeaderTextColor;
		}

		static int n_GetTodayHeaderTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed TodayHeaderTextColor to the Java caller as its int result.
			return __this.TodayHeaderTextColor;
		}

		static Delegate GetSetTodayHeaderTextColor_IHandler ()
		{
			if (cb_setTodayHeaderTextColor_I == null)
				cb_setTodayHeaderTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTodayHeaderTextColor_I);
			return cb_setTodayHeaderTextColor_I;
		}

		static void n_SetTodayHeaderTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's int into the managed TodayHeaderTextColor setter.
			__this.TodayHeaderTextColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getTodayHeaderTextColor' and count(parameter)=0]"
		public virtual unsafe int TodayHeaderTextColor {
			[Register ("getTodayHeaderTextColor", "()I", "GetGetTodayHeaderTextColorHandler")]
			get {
				const string __id = "getTodayHeaderTextColor.()I";
				// Calls getTodayHeaderTextColor with no arguments and returns its int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTodayHeaderTextColor", "(I)V", "GetSetTodayHeaderTextColor_IHandler")]
			set {
				const string __id = "setTodayHeaderTextColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Places the int in the single argument slot for setTodayHeaderTextColor.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate wrapping n_IsVerticalFlingEnabled.
		/// </summary>
		static Delegate GetIsVerticalFlingEnabledHandler ()
		{
			if (cb_isVerticalFlingEnabled == null)
				cb_isVerticalFlingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVerticalFlingEnabled);
			return cb_isVerticalFlingEnabled;
		}

		static bool n_IsVerticalFlingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's isVerticalFlingEnabled receives the managed property value as its boolean
			// result.
			return __this.VerticalFlingEnabled;
		}

		static Delegate GetSetVerticalFlingEnabled_ZHandler ()
		{
			if (cb_setVerticalFlingEnabled_Z == null)
				cb_setVerticalFlingEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVerticalFlingEnabled_Z);
			return cb_setVerticalFlingEnabled_Z;
		}

		static void n_SetVerticalFlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's boolean into the managed VerticalFlingEnabled setter.
			__this.VerticalFlingEnabled = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isVerticalFlingEnabled' and count(parameter)=0]"
		public virtual unsafe bool VerticalFlingEnabled {
			[Register ("isVerticalFlingEnabled", "()Z", "GetIsVerticalFlingEnabledHandler")]
			get {
				const string __id = "isVerticalFlingEnabled.()Z";
				// Queries Java's isVerticalFlingEnabled with signature ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setVerticalFlingEnabled", "(Z)V", "GetSetVerticalFlingEnabled_ZHandler")]
			set {
				const string __id = "setVerticalFlingEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The one boolean slot carries the new vertical fling setting.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate for n_GetWeekViewLoader, whose result is a JNI object
		/// handle rather than a primitive.
		/// </summary>
		static Delegate GetGetWeekViewLoaderHandler ()
		{
			if (cb_getWeekViewLoader == null)
				cb_getWeekViewLoader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWeekViewLoader);
			return cb_getWeekViewLoader;
		}

		static IntPtr n_GetWeekViewLoader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed loader into a JNI local reference that Java
			// receives as the getWeekViewLoader return value.
			return JNIEnv.ToLocalJniHandle(__this.WeekViewLoader);
		}

		static Delegate GetSetWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_Handler ()
		{
			if (cb_setWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_ == null)
				cb_setWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_);
			return cb_setWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_;
		}

		/// <summary>
		/// Java passes the loader as a raw handle, native_p0, alongside the handle for the view
		/// itself.
		/// </summary>
		static void n_SetWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The loader handle is borrowed from the Java caller (DoNotTransfer); a zero handle
			// gives a null loader, which is passed to the setter as null.
			global::Com.Taltetix.Weekview.IWeekViewLoader p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IWeekViewLoader> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WeekViewLoader = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getWeekViewLoader' and count(parameter)=0]"
		public virtual unsafe global::Com.Taltetix.Weekview.IWeekViewLoader WeekViewLoader {
			[Register ("getWeekViewLoader", "()Lcom/taltetix/weekview/WeekViewLoader;", "GetGetWeekViewLoaderHandler")]
			get {
				const string __id = "getWeekViewLoader.()Lcom/taltetix/weekview/WeekViewLoader;";
				// Returns a local reference to the Java loader object, or a null reference if none
				// is set.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject own and release the local reference once it has
				// wrapped it as IWeekViewLoader.
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IWeekViewLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setWeekViewLoader", "(Lcom/taltetix/weekview/WeekViewLoader;)V", "GetSetWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_Handler")]
			set {
				const string __id = "setWeekViewLoader.(Lcom/taltetix/weekview/WeekViewLoader;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null loader becomes IntPtr.Zero; otherwise the loader must be a
					// Java.Lang.Object, whose handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the loader wrapper alive until setWeekViewLoader returns, because Java
					// received only its raw handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Builds or reuses the delegate for n_GetXScrollingSpeed, which returns a float.
		/// </summary>
		static Delegate GetGetXScrollingSpeedHandler ()
		{
			if (cb_getXScrollingSpeed == null)
				cb_getXScrollingSpeed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetXScrollingSpeed);
			return cb_getXScrollingSpeed;
		}

		static float n_GetXScrollingSpeed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed float is returned to Java as the getXScrollingSpeed result.
			return __this.XScrollingSpeed;
		}

		static Delegate GetSetXScrollingSpeed_FHandler ()
		{
			if (cb_setXScrollingSpeed_F == null)
				cb_setXScrollingSpeed_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetXScrollingSpeed_F);
			return cb_setXScrollingSpeed_F;
		}

		static void n_SetXScrollingSpeed_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java float argument is written through the managed setter; 1.5 from Java arrives
			// as 1.5f.
			__this.XScrollingSpeed = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getXScrollingSpeed' and count(parameter)=0]"
		public virtual unsafe float XScrollingSpeed {
			[Register ("getXScrollingSpeed", "()F", "GetGetXScrollingSpeedHandler")]
			get {
				const string __id = "getXScrollingSpeed.()F";
				// InvokeVirtualSingleMethod matches the F return type; Single is the 32-bit float
				// that Java's float also uses.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setXScrollingSpeed", "(F)V", "GetSetXScrollingSpeed_FHandler")]
			set {
				const string __id = "setXScrollingSpeed.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float goes into the one slot of the (F)V signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate for n_GetZoomFocusPoint.
		/// </summary>
		static Delegate GetGetZoomFocusPointHandler ()
		{
			if (cb_getZoomFocusPoint == null)
				cb_getZoomFocusPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetZoomFocusPoint);
			return cb_getZoomFocusPoint;
		}

		static float n_GetZoomFocusPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ZoomFocusPoint float to Java.
			return __this.ZoomFocusPoint;
		}

		static Delegate GetSetZoomFocusPoint_FHandler ()
		{
			if (cb_setZoomFocusPoint_F == null)
				cb_setZoomFocusPoint_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetZoomFocusPoint_F);
			return cb_setZoomFocusPoint_F;
		}

		static void n_SetZoomFocusPoint_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's float argument into the managed ZoomFocusPoint setter.
			__this.ZoomFocusPoint = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getZoomFocusPoint' and count(parameter)=0]"
		public virtual unsafe float ZoomFocusPoint {
			[Register ("getZoomFocusPoint", "()F", "GetGetZoomFocusPointHandler")]
			get {
				const string __id = "getZoomFocusPoint.()F";
				// Reads Java's getZoomFocusPoint through signature ()F.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setZoomFocusPoint", "(F)V", "GetSetZoomFocusPoint_FHandler")]
			set {
				const string __id = "setZoomFocusPoint.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single float slot matches what setZoomFocusPoint declares.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds or reuses the delegate for n_IsZoomFocusPointEnabled.
		/// </summary>
		static Delegate GetIsZoomFocusPointEnabledHandler ()
		{
			if (cb_isZoomFocusPointEnabled == null)
				cb_isZoomFocusPointEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsZoomFocusPointEnabled);
			return cb_isZoomFocusPointEnabled;
		}

		static bool n_IsZoomFocusPointEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed flag becomes the boolean Java gets from isZoomFocusPointEnabled.
			return __this.ZoomFocusPointEnabled;
		}

		static Delegate GetSetZoomFocusPointEnabled_ZHandler ()
		{
			if (cb_setZoomFocusPointEnabled_Z == null)
				cb_setZoomFocusPointEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetZoomFocusPointEnabled_Z);
			return cb_setZoomFocusPointEnabled_Z;
		}

		static void n_SetZoomFocusPointEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's boolean into the managed ZoomFocusPointEnabled setter.
			__this.ZoomFocusPointEnabled = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isZoomFocusPointEnabled' and count(parameter)=0]"
		public virtual unsafe bool ZoomFocusPointEnabled {
			[Register ("isZoomFocusPointEnabled", "()Z", "GetIsZoomFocusPointEnabledHandler")]
			get {
				const string __id = "isZoomFocusPointEnabled.()Z";
				// Queries isZoomFocusPointEnabled on the Java object, no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setZoomFocusPointEnabled", "(Z)V", "GetSetZoomFocusPointEnabled_ZHandler")]
			set {
				const string __id = "setZoomFocusPointEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// One boolean slot for the (Z)V setter.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Supplies the delegate through which Java's dateIsValid(Calendar) calls reach managed
		/// code. It is built on first request and cached.
		/// </summary>
		static Delegate GetDateIsValid_Ljava_util_Calendar_Handler ()
		{
			if (cb_dateIsValid_Ljava_util_Calendar_ == null)
				cb_dateIsValid_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DateIsValid_Ljava_util_Calendar_);
			return cb_dateIsValid_Ljava_util_Calendar_;
		}

		/// <summary>
		/// Receives the view handle and a Calendar handle from Java, and returns the boolean answer
		/// Java gets.
		/// </summary>
		static bool n_DateIsValid_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Calendar handle is borrowed from the caller. A zero handle yields null, which is
			// passed to DateIsValid unchanged.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the managed DateIsValid, so a subclass override decides whether the date
			// counts as valid.
			return __this.DateIsValid (p0);
		}

	}
}
