/*
 * Exposes the Java WeekView's navigation, time-range, typeface and listener methods to managed
 * code over JNI. Each public method packs its arguments into a stack array and calls the Java
 * method through the shared _members table. The static n_ methods and their cached delegates carry
 * calls from Java back into the managed virtual methods, so overrides in managed subclasses run.
 * Each C# event creates a Java-visible implementor on demand, registers it with the Java view, and
 * keeps it only through a weak reference field. The nested invoker, event-args and implementor
 * types carry the add-event click callback in both directions.
 */
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;

namespace Com.Taltetix.Weekview
{
	public partial class WeekView : View
	{
		/// <summary>
		/// Raises managed handlers for clicks on an event. The weak field is passed by reference so
		/// EventHelper can create an implementor through the factory and register it with
		/// SetOnEventClickListener when none exists yet. Otherwise it only appends value to the
		/// existing implementor's Handler.
		/// </summary>
		public event EventHandler<EventClickEventArgs> EventClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventClickListener, global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor>(ref weak_implementor_SetOnEventClickListener, __CreateIEventClickListenerImplementor, 
					SetOnEventClickListener,
					__h => __h.Handler += value);
			}
			// Takes value off the implementor's Handler. When __IsEmpty reports that no handlers
			// remain, EventHelper calls the unset lambda, which passes null to Java and detaches
			// the listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventClickListener, global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor>(ref weak_implementor_SetOnEventClickListener, global::Com.Taltetix.Weekview.WeekView.IEventClickListenerImplementor.__IsEmpty,
					__v => SetOnEventClickListener (null),
					__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls on the first subscription. It passes this view to the
		/// implementor's constructor.
		/// </summary>
		IEventClickListenerImplementor __CreateIEventClickListenerImplementor ()
		{
			return new IEventClickListenerImplementor (this);
		}

		/// <summary>
		/// Follows the same pattern as EventClick, except that the implementor is registered by
		/// assigning the AddEventClickListener property instead of calling a setter method.
		/// </summary>
		public event EventHandler<AddEventClickEventArgs> AddEventClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener, global::Com.Taltetix.Weekview.WeekView.IAddEventClickListenerImplementor>(ref weak_implementor___SetAddEventClickListener, __CreateIAddEventClickListenerImplementor, 
					__v => AddEventClickListener = __v,
					__h => __h.Handler += value);
			}
			// Clearing the property with null happens only after the last handler is gone, as
			// judged by IAddEventClickListenerImplementor.__IsEmpty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener, global::Com.Taltetix.Weekview.WeekView.IAddEventClickListenerImplementor>(ref weak_implementor___SetAddEventClickListener, global::Com.Taltetix.Weekview.WeekView.IAddEventClickListenerImplementor.__IsEmpty,
					__v => AddEventClickListener = null,
					__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// The constructor shown below stores this view as the sender passed to every AddEventClick
		/// handler.
		/// </summary>
		IAddEventClickListenerImplementor __CreateIAddEventClickListenerImplementor ()
		{
			return new IAddEventClickListenerImplementor (this);
		}

		/// <summary>
		/// Empty-area clicks follow the same add/remove pattern, registered through the
		/// EmptyViewClickListener property.
		/// </summary>
		public event EventHandler<EmptyViewClickEventArgs> EmptyViewClick {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor>(ref weak_implementor___SetEmptyViewClickListener, __CreateIEmptyViewClickListenerImplementor, 
					__v => EmptyViewClickListener = __v,
					__h => __h.Handler += value);
			}
			// The listener property is reset to null only once the implementor holds no handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor>(ref weak_implementor___SetEmptyViewClickListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListenerImplementor.__IsEmpty,
					__v => EmptyViewClickListener = null,
					__h => __h.Handler -= value);
			}
		}

		IEmptyViewClickListenerImplementor __CreateIEmptyViewClickListenerImplementor ()
		{
			return new IEmptyViewClickListenerImplementor (this);
		}

		/// <summary>
		/// Long presses on empty areas follow the same pattern, registered through
		/// EmptyViewLongPressListener.
		/// </summary>
		public event EventHandler<EmptyViewLongPressEventArgs> EmptyViewLongPress {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor>(ref weak_implementor___SetEmptyViewLongPressListener, __CreateIEmptyViewLongPressListenerImplementor, 
					__v => EmptyViewLongPressListener = __v,
					__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor>(ref weak_implementor___SetEmptyViewLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListenerImplementor.__IsEmpty,
					__v => EmptyViewLongPressListener = null,
					__h => __h.Handler -= value);
			}
		}

		IEmptyViewLongPressListenerImplementor __CreateIEmptyViewLongPressListenerImplementor ()
		{
			return new IEmptyViewLongPressListenerImplementor (this);
		}

		/// <summary>
		/// Long presses on an event follow the same pattern, registered through
		/// EventLongPressListener.
		/// </summary>
		public event EventHandler<EventLongPressEventArgs> EventLongPress {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor>(ref weak_implementor___SetEventLongPressListener, __CreateIEventLongPressListenerImplementor, 
					__v => EventLongPressListener = __v,
					__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor>(ref weak_implementor___SetEventLongPressListener, global::Com.Taltetix.Weekview.WeekView.IEventLongPressListenerImplementor.__IsEmpty,
					__v => EventLongPressListener = null,
					__h => __h.Handler -= value);
			}
		}

		IEventLongPressListenerImplementor __CreateIEventLongPressListenerImplementor ()
		{
			return new IEventLongPressListenerImplementor (this);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='dateIsValid' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("dateIsValid", "(Ljava/util/Calendar;)Z", "GetDateIsValid_Ljava_util_Calendar_Handler")]
		public unsafe virtual bool DateIsValid (global::Java.Util.Calendar p0)
		{
			// __id joins the Java method name and its JNI signature. Here (Ljava/util/Calendar;)Z
			// means one Calendar argument and a boolean result. _members uses the string to look
			// up the method ID.
			const string __id = "dateIsValid.(Ljava/util/Calendar;)Z";

			// The try/finally guarantees that p0 stays reachable even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Calendar is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The Java boolean result is returned unchanged to the caller.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Keeps the managed Calendar wrapper alive until the call returns, so its JNI
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds the marshalling delegate on first request and caches it in a static field. The
		/// Register attribute on GoToDate names this method, so Java-to-managed registration reuses
		/// the same delegate.
		/// </summary>
		static Delegate GetGoToDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_goToDate_Ljava_util_Calendar_ == null)
				cb_goToDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GoToDate_Ljava_util_Calendar_);
			return cb_goToDate_Ljava_util_Calendar_;
		}

		/// <summary>
		/// Entry point when Java invokes goToDate on an instance backed by a managed object.
		/// DoNotTransfer looks up the existing wrappers without taking ownership of the JNI
		/// handles. The virtual call then reaches any managed override.
		/// </summary>
		static void n_GoToDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GoToDate (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='goToDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("goToDate", "(Ljava/util/Calendar;)V", "GetGoToDate_Ljava_util_Calendar_Handler")]
		public unsafe virtual void GoToDate (global::Java.Util.Calendar p0)
		{
			// The V in (Ljava/util/Calendar;)V marks a void Java method, so
			// InvokeVirtualVoidMethod is used below.
			const string __id = "goToDate.(Ljava/util/Calendar;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetGoToHour_DHandler ()
		{
			if (cb_goToHour_D == null)
				cb_goToHour_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_GoToHour_D);
			return cb_goToHour_D;
		}

		/// <summary>
		/// The double arrives as a plain value, so only the instance needs converting from its
		/// handle.
		/// </summary>
		static void n_GoToHour_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoToHour (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='goToHour' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("goToHour", "(D)V", "GetGoToHour_DHandler")]
		public unsafe virtual void GoToHour (double p0)
		{
			const string __id = "goToHour.(D)V";

			// No try/finally or KeepAlive is needed here because a double carries no JNI handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetGoToTodayHandler ()
		{
			if (cb_goToToday == null)
				cb_goToToday = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GoToToday);
			return cb_goToToday;
		}

		/// <summary>
		/// Java passes no arguments for goToToday, so only the target instance is resolved.
		/// </summary>
		static void n_GoToToday (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GoToToday ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='goToToday' and count(parameter)=0]"
		[Register ("goToToday", "()V", "GetGoToTodayHandler")]
		public unsafe virtual void GoToToday ()
		{
			const string __id = "goToToday.()V";

			// null stands for an empty argument list, which matches the ()V signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetNotifyDatasetChangedHandler ()
		{
			if (cb_notifyDatasetChanged == null)
				cb_notifyDatasetChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NotifyDatasetChanged);
			return cb_notifyDatasetChanged;
		}

		/// <summary>
		/// Called from Java when notifyDatasetChanged runs on a managed subclass instance; it
		/// forwards to the virtual method.
		/// </summary>
		static void n_NotifyDatasetChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyDatasetChanged ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='notifyDatasetChanged' and count(parameter)=0]"
		[Register ("notifyDatasetChanged", "()V", "GetNotifyDatasetChangedHandler")]
		public unsafe virtual void NotifyDatasetChanged ()
		{
			const string __id = "notifyDatasetChanged.()V";

			// Forwards the notification to the Java view with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetSetAutoLimitTime_ZHandler ()
		{
			if (cb_setAutoLimitTime_Z == null)
				cb_setAutoLimitTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAutoLimitTime_Z);
			return cb_setAutoLimitTime_Z;
		}

		/// <summary>
		/// JNI booleans arrive already converted to bool, so only the instance lookup is needed.
		/// </summary>
		static void n_SetAutoLimitTime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAutoLimitTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setAutoLimitTime' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAutoLimitTime", "(Z)V", "GetSetAutoLimitTime_ZHandler")]
		public unsafe virtual void SetAutoLimitTime (bool p0)
		{
			const string __id = "setAutoLimitTime.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is wrapped directly; the Z in the signature marks a Java boolean parameter.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetLimitTime_IIHandler ()
		{
			if (cb_setLimitTime_II == null)
				cb_setLimitTime_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetLimitTime_II);
			return cb_setLimitTime_II;
		}

		/// <summary>
		/// Both ints are forwarded in the order Java supplied them.
		/// </summary>
		static void n_SetLimitTime_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLimitTime (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setLimitTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setLimitTime", "(II)V", "GetSetLimitTime_IIHandler")]
		public unsafe virtual void SetLimitTime (int p0, int p1)
		{
			const string __id = "setLimitTime.(II)V";

			// Two slots are filled in the same order as (II) in __id. Swapping them would swap the
			// values Java sees.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetMaxTime_IHandler ()
		{
			if (cb_setMaxTime_I == null)
				cb_setMaxTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxTime_I);
			return cb_setMaxTime_I;
		}

		/// <summary>
		/// Forwards a Java call of setMaxTime with its single int to the managed virtual method.
		/// </summary>
		static void n_SetMaxTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setMaxTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxTime", "(I)V", "GetSetMaxTime_IHandler")]
		public unsafe virtual void SetMaxTime (int p0)
		{
			const string __id = "setMaxTime.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetMinTime_IHandler ()
		{
			if (cb_setMinTime_I == null)
				cb_setMinTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMinTime_I);
			return cb_setMinTime_I;
		}

		/// <summary>
		/// Forwards a Java call of setMinTime with its single int to the managed virtual method.
		/// </summary>
		static void n_SetMinTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setMinTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMinTime", "(I)V", "GetSetMinTime_IHandler")]
		public unsafe virtual void SetMinTime (int p0)
		{
			const string __id = "setMinTime.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_Handler ()
		{
			if (cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ == null)
				cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_);
			return cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_;
		}

		/// <summary>
		/// The listener handle is turned into the managed interface type. For a Java object that
		/// has no managed peer, this lookup can produce an invoker wrapper such as
		/// IAddEventClickListenerInvoker below.
		/// </summary>
		static void n_SetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Taltetix.Weekview.WeekView.IEventClickListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnEventClickListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setOnEventClickListener' and count(parameter)=1 and parameter[1][@type='com.taltetix.weekview.WeekView.EventClickListener']]"
		[Register ("setOnEventClickListener", "(Lcom/taltetix/weekview/WeekView$EventClickListener;)V", "GetSetOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_Handler")]
		public unsafe virtual void SetOnEventClickListener (global::Com.Taltetix.Weekview.WeekView.IEventClickListener p0)
		{
			const string __id = "setOnEventClickListener.(Lcom/taltetix/weekview/WeekView$EventClickListener;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface type does not expose Handle, so the cast to Java.Lang.Object
				// supplies it. The cast throws for any implementation that does not derive from
				// Java.Lang.Object. A null listener is sent as IntPtr.Zero, which is how the
				// EventClick remove path clears it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive for the duration of the call.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTypeface_Landroid_graphics_Typeface_ == null)
				cb_setTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeface_Landroid_graphics_Typeface_);
			return cb_setTypeface_Landroid_graphics_Typeface_;
		}

		/// <summary>
		/// Resolves both the view and the Typeface from their handles without taking ownership,
		/// then calls the virtual SetTypeface.
		/// </summary>
		static void n_SetTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTypeface (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setTypeface' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
		[Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTypeface_Landroid_graphics_Typeface_Handler")]
		public unsafe virtual void SetTypeface (global::Android.Graphics.Typeface p0)
		{
			const string __id = "setTypeface.(Landroid/graphics/Typeface;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Typeface is passed to Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Returns null when nothing has been stored yet, when the target has been collected, or
		/// when the stored target is not an IMonthChangeListenerImplementor.
		/// </summary>
		private MonthLoader.IMonthChangeListenerImplementor ImplMonthChange {
			get {
				if (weak_implementor_MonthChange == null || !weak_implementor_MonthChange.IsAlive)
					return null;
				return weak_implementor_MonthChange.Target as MonthLoader.IMonthChangeListenerImplementor;
			}
			set {
				// Each assignment replaces the whole weak reference; the true argument requests
				// tracking through resurrection.
				weak_implementor_MonthChange = new System.WeakReference (value, true);
			}
		}

		/// <summary>
		/// The delegate is kept on the implementor rather than in a field of the view, so the
		/// getter returns null whenever no implementor is alive.
		/// </summary>
		public global::Com.Taltetix.Weekview.MonthLoader.MonthChangeHandler MonthChange {
			get {
				MonthLoader.IMonthChangeListenerImplementor __impl = ImplMonthChange;
				if (__impl != null)
					return __impl.Handler;
				return null;
			}
			// The first assignment creates and stores an implementor; later assignments reuse it.
			// Assigning null clears Handler but keeps the implementor.
			set {
				MonthLoader.IMonthChangeListenerImplementor __impl = ImplMonthChange;
				if (__impl == null) {
					__impl = new MonthLoader.IMonthChangeListenerImplementor ();
					ImplMonthChange = __impl;
				}
				__impl.Handler = value;
			}
		}

		/// <summary>
		/// Returns a fresh implementor; unlike the listener factories above, it passes no sender.
		/// </summary>
		MonthLoader.IMonthChangeListenerImplementor __CreateIMonthChangeListenerImplementor ()
		{
			return new MonthLoader.IMonthChangeListenerImplementor ();
		}

		public event EventHandler<ScrollEventArgs> Scroll {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Taltetix.Weekview.WeekView.IScrollListener, global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor>(ref weak_implementor___SetScrollListener, __CreateIScrollListenerImplementor, 
					__v => ScrollListener = __v,
					__h => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Taltetix.Weekview.WeekView.IScrollListener, global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor>(ref weak_implementor___SetScrollListener, global::Com.Taltetix.Weekview.WeekView.IScrollListenerImplementor.__IsEmpty,
					__v => ScrollListener = null,
					__h => __h.Handler -= value);
			}
		}

		IScrollListenerImplementor __CreateIScrollListenerImplementor ()
		{
			return new IScrollListenerImplementor (this);
		}

		/// <summary>
		/// Describes the Java class com/taltetix/weekview/WeekView. Every InstanceMethods call
		/// above uses it to find and cache method IDs by their __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/taltetix/weekview/WeekView", typeof (WeekView));

		/// <summary>
		/// Wraps a Java object that implements WeekView$AddEventClickListener so managed code can
		/// call it through the interface. DoNotGenerateAcw means no Java class is produced for this
		/// type.
		/// </summary>
		[Register ("com/taltetix/weekview/WeekView$AddEventClickListener", DoNotGenerateAcw=true)]
		internal class IAddEventClickListenerInvoker : global::Java.Lang.Object, global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener {

			/// <summary>
			/// A separate member table for the listener interface, used for java_class_ref and
			/// ThresholdType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/taltetix/weekview/WeekView$AddEventClickListener", typeof (IAddEventClickListenerInvoker));

			/// <summary>
			/// The interface's class reference, which Validate uses for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the wrapped object's actual class, obtained in the constructor, rather than the
			/// interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Hides the base GetObject so callers get the result typed as the listener interface.
			/// </summary>
			public static new global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor so a handle to an unrelated Java object is rejected
			/// with an InvalidCastException that names its real class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.taltetix.weekview.WeekView.AddEventClickListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once and zeroes it, so a repeated Dispose does
			/// not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Gets a local reference to the object's class and promotes it to a global one, so
			/// class_ref stays valid beyond the current JNI frame. The local reference is then
			/// freed at once.
			/// </summary>
			public IAddEventClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			static Delegate cb_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_;
			static Delegate GetOnAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_Handler ()
			{
				if (cb_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_ == null)
					cb_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_);
				return cb_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_;
			}

			/// <summary>
			/// Lets Java call onAddEventClicked on a wrapped listener, converting both Calendar
			/// handles before the interface call.
			/// </summary>
			static void n_OnAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Calendar p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAddEventClicked (p0, p1);
			}

			/// <summary>
			/// The method ID is cached per instance because it is resolved against this object's
			/// own class_ref.
			/// </summary>
			IntPtr id_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_;
			public unsafe void OnAddEventClicked (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1)
			{
				// The lookup runs only on the first call; IntPtr.Zero marks "not yet resolved".
				if (id_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_ == IntPtr.Zero)
					id_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "onAddEventClicked", "(Ljava/util/Calendar;Ljava/util/Calendar;)V");
				// Builds JValue slots from the Calendar wrappers in the order the signature lists
				// them.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_, __args);
			}

		}
		/// <summary>EventArgs for onAddEventClicked.</summary>
		public class AddEventClickEventArgs : global::System.EventArgs {
			/// <summary>
			/// Holds the two Calendar values delivered by onAddEventClicked, exposed read-only as
			/// P0 and P1.
			/// </summary>
			Java.Util.Calendar p0;
			public AddEventClickEventArgs(Java.Util.Calendar p0, Java.Util.Calendar p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public Java.Util.Calendar P0 {
				get { return this.p0; }
			}
			Java.Util.Calendar p1;
			public Java.Util.Calendar P1 {
				get { return this.p1; }
			}
		}

		/// <summary>
		/// A Java-visible listener class whose instances forward onAddEventClicked to managed
		/// handlers. The Register attribute gives the Java name that StartCreateInstance
		/// instantiates.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_AddEventClickListenerImplementor")]
		internal sealed class IAddEventClickListenerImplementor : global::Java.Lang.Object, global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener
		{
			/// <summary>
			/// StartCreateInstance creates the Java object through its no-argument constructor and
			/// returns a local reference. TransferLocalRef makes this wrapper its owner.
			/// </summary>
			public IAddEventClickListenerImplementor (object sender) : base(
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_AddEventClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction once the managed peer is bound to Handle. The sender
				// stored next is what every handler receives.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnAddEventClicked (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1)
			{
				// Copies the delegate to a local first, so a handler removed between the null
				// check and the call cannot cause a NullReferenceException.
				var __h = Handler;
				if (__h != null)
					__h (sender, new AddEventClickEventArgs (p0, p1));
			}

			object sender;

			/// <summary>
			/// A public field so that the EventHelper lambdas can combine and remove delegates with
			/// += and -=.
			/// </summary>
			public EventHandler<AddEventClickEventArgs> Handler;
			
			/// <summary>
			/// Reports true once every handler has been removed; EventHelper then detaches this
			/// implementor from the view.
			/// </summary>
			internal static bool __IsEmpty (IAddEventClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
