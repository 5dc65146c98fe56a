/*
 * Exposes a group of Java WeekView getters and setters as managed properties and carries calls
 * across JNI in both directions. Each property accessor builds a "name.signature" id and asks
 * _members to invoke the matching Java method on this instance, passing any argument through a
 * one-slot JniArgumentValue array on the stack. Each static Get...Handler wraps an n_ method in a
 * delegate on first use and caches it in a cb_ field. Java calls on the registered methods then
 * reach the n_ method, which finds the managed peer and reads or writes the property. Object
 * values cross as JNI handles and ints cross unchanged; reference arguments are kept alive until
 * the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Taltetix.Weekview
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']"
	public partial class WeekView : global::Android.Views.View {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getScrollListener' and count(parameter)=0]"
		static Delegate GetGetScrollListenerHandler ()
		{
			// The delegate is built only on the first request and stored in the static field, so
			// later lookups return the same instance. The static field keeps it reachable for as
			// long as the type is loaded, which matters because native callers hold only a pointer
			// into it.
			if (cb_getScrollListener == null)
				cb_getScrollListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScrollListener);
			// The _JniMarshal_PP_L cast above must match n_GetScrollListener's (IntPtr, IntPtr) ->
			// IntPtr shape. A mismatch would stop the method group conversion from compiling.
			return cb_getScrollListener;
		}

		/// <summary>
		/// Entry point for Java calls to getScrollListener. jnienv is the calling thread's JNI
		/// environment and native__this is the Java object the method was invoked on.
		/// </summary>
		static IntPtr n_GetScrollListener (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so finding the
			// managed peer neither deletes nor takes over the incoming reference.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a reference it can use after this method returns. The listener is
			// therefore turned into a fresh local JNI handle rather than handing back a handle the
			// managed wrapper owns.
			return JNIEnv.ToLocalJniHandle (__this.ScrollListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setScrollListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.ScrollListener']]"
		static Delegate GetSetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_Handler ()
		{
			// Uses the same cache-on-first-use rule as the getter connector, but for the setter
			// path. The (IntPtr, IntPtr, IntPtr) -> void shape of n_SetScrollListener_... fits a
			// Java method taking one object and returning nothing.
			if (cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ == null)
				cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_);
			return cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_;
		}

		/// <summary>
		/// Java-to-managed path for setScrollListener. native_p0 is the listener handle Java passed
		/// in, and it may be zero when Java passes null.
		/// </summary>
		static void n_SetScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller, so DoNotTransfer is used here as
			// well. The lookup wraps the handle without deleting the caller's reference.
			global::Com.Taltetix.Weekview.WeekView.IScrollListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener reaches the managed property, so whatever that setter does runs with
			// the object Java supplied.
			__this.ScrollListener = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMonthChangeListener' and count(parameter)=0]"
		public virtual unsafe global::Com.Taltetix.Weekview.MonthLoader.IMonthChangeListener MonthChangeListener {
			// Register ties this getter to the Java method name and its JNI signature, and it
			// names the static connector that builds the callback delegate. In the signature, $
			// marks MonthChangeListener as a type nested in MonthLoader.
			[Register ("getMonthChangeListener", "()Lcom/taltetix/weekview/MonthLoader$MonthChangeListener;", "GetGetMonthChangeListenerHandler")]
			get {
				// The id is the Java method name, a dot, then the JNI signature. _members finds
				// the Java method by this exact string, so the string must match the Java
				// declaration character for character.
				const string id = "getMonthChangeListener.()Lcom/taltetix/weekview/MonthLoader$MonthChangeListener;";
				// A null argument pointer fits a method with no parameters. The call returns a JNI
				// local reference held in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// TransferLocalRef hands the local reference over to GetObject, which takes
				// ownership of it. The reference is not leaked and must not be touched again after
				// this line.
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.MonthLoader.IMonthChangeListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The V return and single object parameter in this signature must agree with the
			// one-element argument array built below.
			[Register ("setMonthChangeListener", "(Lcom/taltetix/weekview/MonthLoader$MonthChangeListener;)V", "GetSetMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_Handler")]
			set {
				const string id = "setMonthChangeListener.(Lcom/taltetix/weekview/MonthLoader$MonthChangeListener;)V";
				// The finally block makes KeepAlive run even when the Java call throws, so value
				// stays reachable through the whole invocation.
				try {
					// One slot is enough because setMonthChangeListener takes a single parameter.
					// The stackalloc memory lasts until the accessor returns, which happens only
					// after the synchronous Java call finishes.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null listener is sent as IntPtr.Zero, which Java receives as null. Because
					// the property type is an interface, value is cast to Java.Lang.Object to
					// reach its Handle. An implementation that does not derive from
					// Java.Lang.Object makes this cast throw InvalidCastException before any Java
					// call is made.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// The call goes through the Java method table, so a Java subclass override of
					// setMonthChangeListener is the one that runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
				} finally {
					// The argument array holds only the raw handle, not a managed reference.
					// Without this line, value's peer could be collected and its handle released
					// while Java is still reading it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventColor' and count(parameter)=0]"
		public virtual unsafe int NewEventColor {
			[Register ("getNewEventColor", "()I", "GetGetNewEventColorHandler")]
			get {
				const string id = "getNewEventColor.()I";
				// No arguments are needed, so null is passed, and the Java int comes back
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// The (I)V setter takes one Java int and returns void.
			[Register ("setNewEventColor", "(I)V", "GetSetNewEventColor_IHandler")]
			set {
				const string id = "setNewEventColor.(I)V";
				// Unlike the object setters, there is no try/finally or KeepAlive here, because an
				// int carries no handle that a collection could invalidate.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue holds the int by value, so Java receives exactly the number
				// assigned. Setting 5 stores 5 in the slot, and setNewEventColor receives 5.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventColor' and count(parameter)=0]"
		static Delegate GetGetNewEventColorHandler ()
		{
			// Cached connector for Java calls to getNewEventColor. The _JniMarshal_PP_I cast
			// matches n_GetNewEventColor's (IntPtr, IntPtr) -> int shape.
			if (cb_getNewEventColor == null)
				cb_getNewEventColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNewEventColor);
			return cb_getNewEventColor;
		}

		/// <summary>
		/// Runs when Java calls getNewEventColor through the registered connector. The int result
		/// goes straight back to Java with no handle handling.
		/// </summary>
		static int n_GetNewEventColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewEventColor is virtual, so reading through the property lets a managed override
			// supply the value Java sees.
			return __this.NewEventColor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNewEventColor' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNewEventColor_IHandler ()
		{
			// Setter connector whose delegate shape (IntPtr, IntPtr, int) -> void matches
			// n_SetNewEventColor_I.
			if (cb_setNewEventColor_I == null)
				cb_setNewEventColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNewEventColor_I);
			return cb_setNewEventColor_I;
		}

		/// <summary>
		/// p0 already arrives as a C# int, so only the target object needs a lookup.
		/// </summary>
		static void n_SetNewEventColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property means a managed override of NewEventColor, if
			// present, handles the new value.
			__this.NewEventColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventIconDrawable' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Drawables.Drawable NewEventIconDrawable {
			// The getter returns the platform type android.graphics.drawable.Drawable, so the
			// result is wrapped as Android.Graphics.Drawables.Drawable.
			[Register ("getNewEventIconDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetNewEventIconDrawableHandler")]
			get {
				const string id = "getNewEventIconDrawable.()Landroid/graphics/drawable/Drawable;";
				// The result is a local reference that the next line takes over. When the Java
				// getter returns null, the handle is zero.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
				// GetObject returns null for a zero handle; otherwise it takes ownership of the
				// local reference because of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter signature's single Drawable parameter and V return must match the
			// one-slot array built in this accessor.
			[Register ("setNewEventIconDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetNewEventIconDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			set {
				const string id = "setNewEventIconDrawable.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Drawable derives from Java.Lang.Object, so its Handle is read directly
					// without the cast the listener setter needs. A null drawable is sent as
					// IntPtr.Zero.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
				} finally {
					// Keeps the drawable's managed peer reachable until setNewEventIconDrawable
					// returns, so the handle in the argument array stays valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventIconDrawable' and count(parameter)=0]"
		static Delegate GetGetNewEventIconDrawableHandler ()
		{
			// Caches the connector the first time it is asked for, with the object-returning
			// (IntPtr, IntPtr) -> IntPtr shape.
			if (cb_getNewEventIconDrawable == null)
				cb_getNewEventIconDrawable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNewEventIconDrawable);
			return cb_getNewEventIconDrawable;
		}

		/// <summary>
		/// Routes Java's getNewEventIconDrawable to the managed property and returns the drawable
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetNewEventIconDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a local reference for Java to own, and a null drawable
			// becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.NewEventIconDrawable);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNewEventIconDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		static Delegate GetSetNewEventIconDrawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			// Builds the setter connector once, then reuses it for every later request.
			if (cb_setNewEventIconDrawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setNewEventIconDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNewEventIconDrawable_Landroid_graphics_drawable_Drawable_);
			return cb_setNewEventIconDrawable_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Java-to-managed path for setNewEventIconDrawable, where native_p0 is the drawable handle
		/// supplied by Java.
		/// </summary>
		static void n_SetNewEventIconDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's reference in place. The managed Drawable wraps the
			// same Java object rather than a copy of it.
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The drawable goes through the virtual property, so an override of
			// NewEventIconDrawable receives it.
			__this.NewEventIconDrawable = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventId' and count(parameter)=0]"
		public virtual unsafe int NewEventId {
			[Register ("getNewEventId", "()I", "GetGetNewEventIdHandler")]
			get {
				const string id = "getNewEventId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// The managed side does no range or duplicate check on the id; any int, including zero
			// or negative values, goes to Java as given.
			[Register ("setNewEventId", "(I)V", "GetSetNewEventId_IHandler")]
			set {
				const string id = "setNewEventId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventId' and count(parameter)=0]"
		static Delegate GetGetNewEventIdHandler ()
		{
			// Caches the connector for Java calls to getNewEventId.
			if (cb_getNewEventId == null)
				cb_getNewEventId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNewEventId);
			return cb_getNewEventId;
		}

		/// <summary>
		/// Returns the managed property value to Java as a plain int.
		/// </summary>
		static int n_GetNewEventId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NewEventId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNewEventId' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNewEventId_IHandler ()
		{
			// Caches the connector for Java calls to setNewEventId.
			if (cb_setNewEventId_I == null)
				cb_setNewEventId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNewEventId_I);
			return cb_setNewEventId_I;
		}

		/// <summary>
		/// Looks up the managed peer and stores the int Java passed in through the property.
		/// </summary>
		static void n_SetNewEventId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NewEventId = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventLengthInMinutes' and count(parameter)=0]"
		public virtual unsafe int NewEventLengthInMinutes {
			// Minutes are passed as a plain Java int with no unit conversion on this side.
			[Register ("getNewEventLengthInMinutes", "()I", "GetGetNewEventLengthInMinutesHandler")]
			get {
				const string id = "getNewEventLengthInMinutes.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// No zero or negative check happens here. Setting 30 puts 30 in the one-slot array,
			// and setNewEventLengthInMinutes receives 30.
			[Register ("setNewEventLengthInMinutes", "(I)V", "GetSetNewEventLengthInMinutes_IHandler")]
			set {
				const string id = "setNewEventLengthInMinutes.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventLengthInMinutes' and count(parameter)=0]"
		static Delegate GetGetNewEventLengthInMinutesHandler ()
		{
			// Caches the connector for the getNewEventLengthInMinutes callback.
			if (cb_getNewEventLengthInMinutes == null)
				cb_getNewEventLengthInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNewEventLengthInMinutes);
			return cb_getNewEventLengthInMinutes;
		}

		/// <summary>
		/// Lets Java read the managed property value, including a value supplied by an override.
		/// </summary>
		static int n_GetNewEventLengthInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NewEventLengthInMinutes;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNewEventLengthInMinutes' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNewEventLengthInMinutes_IHandler ()
		{
			// Caches the setter connector in the same way as the other int setters.
			if (cb_setNewEventLengthInMinutes_I == null)
				cb_setNewEventLengthInMinutes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNewEventLengthInMinutes_I);
			return cb_setNewEventLengthInMinutes_I;
		}

		/// <summary>
		/// The int goes unchanged from Java into the managed property.
		/// </summary>
		static void n_SetNewEventLengthInMinutes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NewEventLengthInMinutes = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventTimeResolutionInMinutes' and count(parameter)=0]"
		public virtual unsafe int NewEventTimeResolutionInMinutes {
			[Register ("getNewEventTimeResolutionInMinutes", "()I", "GetGetNewEventTimeResolutionInMinutesHandler")]
			get {
				const string id = "getNewEventTimeResolutionInMinutes.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// The value is not clamped or validated before the call, so a resolution of 0 is sent
			// to Java as 0.
			[Register ("setNewEventTimeResolutionInMinutes", "(I)V", "GetSetNewEventTimeResolutionInMinutes_IHandler")]
			set {
				const string id = "setNewEventTimeResolutionInMinutes.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNewEventTimeResolutionInMinutes' and count(parameter)=0]"
		static Delegate GetGetNewEventTimeResolutionInMinutesHandler ()
		{
			// Caches the connector for Java calls to getNewEventTimeResolutionInMinutes.
			if (cb_getNewEventTimeResolutionInMinutes == null)
				cb_getNewEventTimeResolutionInMinutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNewEventTimeResolutionInMinutes);
			return cb_getNewEventTimeResolutionInMinutes;
		}

		/// <summary>
		/// Returns the managed property as a Java int.
		/// </summary>
		static int n_GetNewEventTimeResolutionInMinutes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NewEventTimeResolutionInMinutes;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNewEventTimeResolutionInMinutes' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNewEventTimeResolutionInMinutes_IHandler ()
		{
			// Caches the connector for Java calls to setNewEventTimeResolutionInMinutes.
			if (cb_setNewEventTimeResolutionInMinutes_I == null)
				cb_setNewEventTimeResolutionInMinutes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNewEventTimeResolutionInMinutes_I);
			return cb_setNewEventTimeResolutionInMinutes_I;
		}

		/// <summary>
		/// Finds the peer without taking over native__this, then assigns through the property.
		/// </summary>
		static void n_SetNewEventTimeResolutionInMinutes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NewEventTimeResolutionInMinutes = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNowLineColor' and count(parameter)=0]"
		public virtual unsafe int NowLineColor {
			// The color crosses JNI as a raw int. Any bit pattern, including negative values,
			// passes through both accessors unchanged.
			[Register ("getNowLineColor", "()I", "GetGetNowLineColorHandler")]
			get {
				const string id = "getNowLineColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// Sends the color unchanged through setNowLineColor's (I)V signature.
			[Register ("setNowLineColor", "(I)V", "GetSetNowLineColor_IHandler")]
			set {
				const string id = "setNowLineColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNowLineColor' and count(parameter)=0]"
		static Delegate GetGetNowLineColorHandler ()
		{
			// Caches the connector for the getNowLineColor callback.
			if (cb_getNowLineColor == null)
				cb_getNowLineColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNowLineColor);
			return cb_getNowLineColor;
		}

		/// <summary>
		/// Lets a managed override of NowLineColor answer Java's getter.
		/// </summary>
		static int n_GetNowLineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NowLineColor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNowLineColor' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNowLineColor_IHandler ()
		{
			// Caches the connector for the setNowLineColor callback.
			if (cb_setNowLineColor_I == null)
				cb_setNowLineColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNowLineColor_I);
			return cb_setNowLineColor_I;
		}

		/// <summary>
		/// Forwards the int Java supplied into the managed NowLineColor property.
		/// </summary>
		static void n_SetNowLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NowLineColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNowLineThickness' and count(parameter)=0]"
		public virtual unsafe int NowLineThickness {
			// The thickness is an int on both sides; no scaling or unit conversion happens in this
			// accessor.
			[Register ("getNowLineThickness", "()I", "GetGetNowLineThicknessHandler")]
			get {
				const string id = "getNowLineThickness.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// Negative or zero thickness values are not checked here and reach Java as given.
			[Register ("setNowLineThickness", "(I)V", "GetSetNowLineThickness_IHandler")]
			set {
				const string id = "setNowLineThickness.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNowLineThickness' and count(parameter)=0]"
		static Delegate GetGetNowLineThicknessHandler ()
		{
			// Caches the connector for Java calls to getNowLineThickness.
			if (cb_getNowLineThickness == null)
				cb_getNowLineThickness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNowLineThickness);
			return cb_getNowLineThickness;
		}

		/// <summary>
		/// Returns the managed NowLineThickness value to the Java caller.
		/// </summary>
		static int n_GetNowLineThickness (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NowLineThickness;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNowLineThickness' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNowLineThickness_IHandler ()
		{
			// Caches the connector for Java calls to setNowLineThickness.
			if (cb_setNowLineThickness_I == null)
				cb_setNowLineThickness_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNowLineThickness_I);
			return cb_setNowLineThickness_I;
		}

		/// <summary>
		/// Stores Java's thickness value through the managed property.
		/// </summary>
		static void n_SetNowLineThickness_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NowLineThickness = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNumberOfVisibleDays' and count(parameter)=0]"
		public virtual unsafe int NumberOfVisibleDays {
			// Uses the same int pattern as the other accessors. The day count set here is a
			// separate property from RealNumberOfVisibleDays below, which has its own Java getter.
			[Register ("getNumberOfVisibleDays", "()I", "GetGetNumberOfVisibleDaysHandler")]
			get {
				const string id = "getNumberOfVisibleDays.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// The managed side accepts any int, for example 0 or -1, and passes it to
			// setNumberOfVisibleDays untouched.
			[Register ("setNumberOfVisibleDays", "(I)V", "GetSetNumberOfVisibleDays_IHandler")]
			set {
				const string id = "setNumberOfVisibleDays.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getNumberOfVisibleDays' and count(parameter)=0]"
		static Delegate GetGetNumberOfVisibleDaysHandler ()
		{
			// Caches the connector for Java calls to getNumberOfVisibleDays.
			if (cb_getNumberOfVisibleDays == null)
				cb_getNumberOfVisibleDays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumberOfVisibleDays);
			return cb_getNumberOfVisibleDays;
		}

		/// <summary>
		/// Returns NumberOfVisibleDays to Java, including any value from an override.
		/// </summary>
		static int n_GetNumberOfVisibleDays (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfVisibleDays;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setNumberOfVisibleDays' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetNumberOfVisibleDays_IHandler ()
		{
			// Caches the connector for Java calls to setNumberOfVisibleDays.
			if (cb_setNumberOfVisibleDays_I == null)
				cb_setNumberOfVisibleDays_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNumberOfVisibleDays_I);
			return cb_setNumberOfVisibleDays_I;
		}

		/// <summary>
		/// Assigns the count Java passed in through the managed property.
		/// </summary>
		static void n_SetNumberOfVisibleDays_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NumberOfVisibleDays = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getOverlappingEventGap' and count(parameter)=0]"
		public virtual unsafe int OverlappingEventGap {
			// The gap is a plain int forwarded to and from getOverlappingEventGap and
			// setOverlappingEventGap.
			[Register ("getOverlappingEventGap", "()I", "GetGetOverlappingEventGapHandler")]
			get {
				const string id = "getOverlappingEventGap.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// No bounds are applied here; the assigned int is what Java receives.
			[Register ("setOverlappingEventGap", "(I)V", "GetSetOverlappingEventGap_IHandler")]
			set {
				const string id = "setOverlappingEventGap.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getOverlappingEventGap' and count(parameter)=0]"
		static Delegate GetGetOverlappingEventGapHandler ()
		{
			// Caches the connector for Java calls to getOverlappingEventGap.
			if (cb_getOverlappingEventGap == null)
				cb_getOverlappingEventGap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOverlappingEventGap);
			return cb_getOverlappingEventGap;
		}

		/// <summary>
		/// Returns the managed gap value to Java.
		/// </summary>
		static int n_GetOverlappingEventGap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OverlappingEventGap;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setOverlappingEventGap' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetOverlappingEventGap_IHandler ()
		{
			// Caches the connector for Java calls to setOverlappingEventGap.
			if (cb_setOverlappingEventGap_I == null)
				cb_setOverlappingEventGap_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOverlappingEventGap_I);
			return cb_setOverlappingEventGap_I;
		}

		/// <summary>
		/// Forwards Java's gap value into the managed property.
		/// </summary>
		static void n_SetOverlappingEventGap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OverlappingEventGap = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getPastBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int PastBackgroundColor {
			// Another color int, passed through getPastBackgroundColor and setPastBackgroundColor
			// without conversion.
			[Register ("getPastBackgroundColor", "()I", "GetGetPastBackgroundColorHandler")]
			get {
				const string id = "getPastBackgroundColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// Sends the int through the same one-slot stack array used by every int setter in this
			// class part.
			[Register ("setPastBackgroundColor", "(I)V", "GetSetPastBackgroundColor_IHandler")]
			set {
				const string id = "setPastBackgroundColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getPastBackgroundColor' and count(parameter)=0]"
		static Delegate GetGetPastBackgroundColorHandler ()
		{
			// Caches the connector for Java calls to getPastBackgroundColor.
			if (cb_getPastBackgroundColor == null)
				cb_getPastBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPastBackgroundColor);
			return cb_getPastBackgroundColor;
		}

		/// <summary>
		/// Returns PastBackgroundColor to Java as an int.
		/// </summary>
		static int n_GetPastBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PastBackgroundColor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setPastBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetPastBackgroundColor_IHandler ()
		{
			// Caches the connector for Java calls to setPastBackgroundColor.
			if (cb_setPastBackgroundColor_I == null)
				cb_setPastBackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPastBackgroundColor_I);
			return cb_setPastBackgroundColor_I;
		}

		/// <summary>
		/// Stores the color Java supplied through the managed property.
		/// </summary>
		static void n_SetPastBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PastBackgroundColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getPastWeekendBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int PastWeekendBackgroundColor {
			// This color int is separate from PastBackgroundColor and travels through its own pair
			// of Java methods.
			[Register ("getPastWeekendBackgroundColor", "()I", "GetGetPastWeekendBackgroundColorHandler")]
			get {
				const string id = "getPastWeekendBackgroundColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// Passes the int unchanged to setPastWeekendBackgroundColor.
			[Register ("setPastWeekendBackgroundColor", "(I)V", "GetSetPastWeekendBackgroundColor_IHandler")]
			set {
				const string id = "setPastWeekendBackgroundColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getPastWeekendBackgroundColor' and count(parameter)=0]"
		static Delegate GetGetPastWeekendBackgroundColorHandler ()
		{
			// Caches the connector for Java calls to getPastWeekendBackgroundColor.
			if (cb_getPastWeekendBackgroundColor == null)
				cb_getPastWeekendBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPastWeekendBackgroundColor);
			return cb_getPastWeekendBackgroundColor;
		}

		/// <summary>
		/// Returns PastWeekendBackgroundColor to Java.
		/// </summary>
		static int n_GetPastWeekendBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PastWeekendBackgroundColor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setPastWeekendBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetPastWeekendBackgroundColor_IHandler ()
		{
			// Caches the connector for Java calls to setPastWeekendBackgroundColor.
			if (cb_setPastWeekendBackgroundColor_I == null)
				cb_setPastWeekendBackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPastWeekendBackgroundColor_I);
			return cb_setPastWeekendBackgroundColor_I;
		}

		/// <summary>
		/// Forwards Java's value into the managed property.
		/// </summary>
		static void n_SetPastWeekendBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PastWeekendBackgroundColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getRealNumberOfVisibleDays' and count(parameter)=0]"
		public virtual unsafe int RealNumberOfVisibleDays {
			// This property is read-only: only getRealNumberOfVisibleDays is registered, so it has
			// no setter and no setter connector, unlike NumberOfVisibleDays. Assigning to it from
			// C# does not compile.
			[Register ("getRealNumberOfVisibleDays", "()I", "GetGetRealNumberOfVisibleDaysHandler")]
			get {
				const string id = "getRealNumberOfVisibleDays.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getRealNumberOfVisibleDays' and count(parameter)=0]"
		static Delegate GetGetRealNumberOfVisibleDaysHandler ()
		{
			// Only a getter connector exists for this property, so this is its sole cb_ cache.
			if (cb_getRealNumberOfVisibleDays == null)
				cb_getRealNumberOfVisibleDays = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRealNumberOfVisibleDays);
			return cb_getRealNumberOfVisibleDays;
		}

		/// <summary>
		/// Returns the read-only value to Java, letting a managed override of
		/// RealNumberOfVisibleDays supply it.
		/// </summary>
		static int n_GetRealNumberOfVisibleDays (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RealNumberOfVisibleDays;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getScrollDuration' and count(parameter)=0]"
		public virtual unsafe int ScrollDuration {
			// The duration is a plain int with no unit conversion on this side, read through
			// getScrollDuration.
			[Register ("getScrollDuration", "()I", "GetGetScrollDurationHandler")]
			get {
				const string id = "getScrollDuration.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (id, this, null);
			}
			// Any int is accepted and passed to setScrollDuration, including zero or negative
			// values.
			[Register ("setScrollDuration", "(I)V", "GetSetScrollDuration_IHandler")]
			set {
				const string id = "setScrollDuration.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getScrollDuration' and count(parameter)=0]"
		static Delegate GetGetScrollDurationHandler ()
		{
			// Caches the connector for Java calls to getScrollDuration.
			if (cb_getScrollDuration == null)
				cb_getScrollDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScrollDuration);
			return cb_getScrollDuration;
		}

		/// <summary>
		/// Returns ScrollDuration to Java as an int.
		/// </summary>
		static int n_GetScrollDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScrollDuration;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setScrollDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate GetSetScrollDuration_IHandler ()
		{
			// Caches the connector for Java calls to setScrollDuration.
			if (cb_setScrollDuration_I == null)
				cb_setScrollDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetScrollDuration_I);
			return cb_setScrollDuration_I;
		}

		/// <summary>
		/// Finds the peer without taking over native__this and assigns Java's duration through the
		/// property.
		/// </summary>
		static void n_SetScrollDuration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScrollDuration = p0;
		}
	}
}
