/*
 * Wraps a Java View class so managed code can create it, read and change its settings, and so Java
 * code can call back into managed overrides. Each C# property forwards to a Java getter or setter
 * over JNI through _members, which finds the Java method from the name-and-signature string in
 * each accessor. Calls from Java arrive at static n_ functions. Their delegates are built lazily
 * by the Get...Handler methods named in each Register attribute and cached in the cb_ fields. Each
 * n_ function resolves the managed peer and calls the same virtual property, so a subclass
 * override serves both C# and Java callers.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview {
	[global::Android.Runtime.Register ("com/taltetix/weekview/WeekView", DoNotGenerateAcw=true)]
	public partial class WeekView : global::Android.Views.View {

		/// <summary>
		/// Mirrors the Java static field named in Register. As a C# const, the value 2 is copied
		/// into calling assemblies when they are built, so changing it here does not reach code
		/// already built against it.
		/// </summary>
		[Register ("LENGTH_LONG")]
		[Obsolete ("deprecated")]
		public const int LengthLong = 2;

		/// <summary>
		/// Same pattern as LengthLong, with the value 1 compiled into callers.
		/// </summary>
		[Register ("LENGTH_SHORT")]
		[Obsolete ("deprecated")]
		public const int LengthShort = 1;

		/// <summary>
		/// Callback delegates, one per Java member a managed subclass may override. Each starts
		/// null, is filled on first request by its Get...Handler method, and is reused for every
		/// later registration.
		/// </summary>
		static Delegate cb_getAddEventClickListener;
		static Delegate cb_setAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_;
		static Delegate cb_getAllDayEventHeight;
		static Delegate cb_setAllDayEventHeight_I;
		static Delegate cb_getColumnGap;
		static Delegate cb_setColumnGap_I;
		static Delegate cb_getDateTimeInterpreter;
		static Delegate cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_;
		static Delegate cb_getDayBackgroundColor;
		static Delegate cb_setDayBackgroundColor_I;
		static Delegate cb_getDayNameLength;
		static Delegate cb_setDayNameLength_I;
		static Delegate cb_getDefaultEventColor;
		static Delegate cb_setDefaultEventColor_I;
		static Delegate cb_getEmptyViewClickListener;
		static Delegate cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_;
		static Delegate cb_getEmptyViewLongPressListener;
		static Delegate cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_;
		static Delegate cb_getEventClickListener;
		static Delegate cb_getEventCornerRadius;
		static Delegate cb_setEventCornerRadius_I;
		static Delegate cb_getEventLongPressListener;
		static Delegate cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_;
		static Delegate cb_getEventMarginVertical;
		static Delegate cb_setEventMarginVertical_I;
		static Delegate cb_getEventPadding;
		static Delegate cb_setEventPadding_I;
		static Delegate cb_getEventTextColor;
		static Delegate cb_setEventTextColor_I;
		static Delegate cb_getEventTextSize;
		static Delegate cb_setEventTextSize_I;
		static Delegate cb_getFirstDayOfWeek;
		static Delegate cb_setFirstDayOfWeek_I;
		static Delegate cb_getFirstVisibleDay;
		static Delegate cb_getFirstVisibleHour;
		static Delegate cb_getFutureBackgroundColor;
		static Delegate cb_setFutureBackgroundColor_I;
		static Delegate cb_getFutureWeekendBackgroundColor;
		static Delegate cb_setFutureWeekendBackgroundColor_I;
		static Delegate cb_getHeaderColumnBackgroundColor;
		static Delegate cb_setHeaderColumnBackgroundColor_I;
		static Delegate cb_getHeaderColumnPadding;
		static Delegate cb_setHeaderColumnPadding_I;
		static Delegate cb_getHeaderColumnTextColor;
		static Delegate cb_setHeaderColumnTextColor_I;
		static Delegate cb_getHeaderRowBackgroundColor;
		static Delegate cb_setHeaderRowBackgroundColor_I;
		static Delegate cb_getHeaderRowPadding;
		static Delegate cb_setHeaderRowPadding_I;
		static Delegate cb_isHorizontalFlingEnabled;
		static Delegate cb_setHorizontalFlingEnabled_Z;
		static Delegate cb_getHourHeight;
		static Delegate cb_setHourHeight_I;
		static Delegate cb_getHourSeparatorColor;
		static Delegate cb_setHourSeparatorColor_I;
		static Delegate cb_getHourSeparatorHeight;
		static Delegate cb_setHourSeparatorHeight_I;
		static Delegate cb_getLastVisibleDay;
		static Delegate cb_getMaxDate;
		static Delegate cb_setMaxDate_Ljava_util_Calendar_;
		static Delegate cb_getMaxHourHeight;
		static Delegate cb_setMaxHourHeight_I;
		static Delegate cb_getMinDate;
		static Delegate cb_setMinDate_Ljava_util_Calendar_;
		static Delegate cb_getMinHourHeight;
		static Delegate cb_setMinHourHeight_I;
		static Delegate cb_getMonthChangeListener;
		static Delegate cb_setMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_;
		static Delegate cb_getNewEventColor;
		static Delegate cb_setNewEventColor_I;
		static Delegate cb_getNewEventIconDrawable;
		static Delegate cb_setNewEventIconDrawable_Landroid_graphics_drawable_Drawable_;
		static Delegate cb_getNewEventId;
		static Delegate cb_setNewEventId_I;
		static Delegate cb_getNewEventLengthInMinutes;
		static Delegate cb_setNewEventLengthInMinutes_I;
		static Delegate cb_getNewEventTimeResolutionInMinutes;
		static Delegate cb_setNewEventTimeResolutionInMinutes_I;
		static Delegate cb_getNowLineColor;
		static Delegate cb_setNowLineColor_I;
		static Delegate cb_getNowLineThickness;
		static Delegate cb_setNowLineThickness_I;
		static Delegate cb_getNumberOfVisibleDays;
		static Delegate cb_setNumberOfVisibleDays_I;
		static Delegate cb_getOverlappingEventGap;
		static Delegate cb_setOverlappingEventGap_I;
		static Delegate cb_getPastBackgroundColor;
		static Delegate cb_setPastBackgroundColor_I;
		static Delegate cb_getPastWeekendBackgroundColor;
		static Delegate cb_setPastWeekendBackgroundColor_I;
		static Delegate cb_getRealNumberOfVisibleDays;
		static Delegate cb_getScrollDuration;
		static Delegate cb_setScrollDuration_I;
		static Delegate cb_getScrollListener;
		static Delegate cb_setScrollListener_Lcom_taltetix_weekview_WeekView_ScrollListener_;
		static Delegate cb_isShowDistinctPastFutureColor;
		static Delegate cb_setShowDistinctPastFutureColor_Z;
		static Delegate cb_isShowDistinctWeekendColor;
		static Delegate cb_setShowDistinctWeekendColor_Z;
		static Delegate cb_isShowFirstDayOfWeekFirst;
		static Delegate cb_setShowFirstDayOfWeekFirst_Z;
		static Delegate cb_isShowNowLine;
		static Delegate cb_setShowNowLine_Z;
		static Delegate cb_getTextSize;
		static Delegate cb_setTextSize_I;
		static Delegate cb_getTimeColumnResolution;
		static Delegate cb_setTimeColumnResolution_I;
		static Delegate cb_getTodayBackgroundColor;
		static Delegate cb_setTodayBackgroundColor_I;
		static Delegate cb_getTodayHeaderTextColor;
		static Delegate cb_setTodayHeaderTextColor_I;
		static Delegate cb_isVerticalFlingEnabled;
		static Delegate cb_setVerticalFlingEnabled_Z;
		static Delegate cb_getWeekViewLoader;
		static Delegate cb_setWeekViewLoader_Lcom_taltetix_weekview_WeekViewLoader_;
		static Delegate cb_getXScrollingSpeed;
		static Delegate cb_setXScrollingSpeed_F;
		static Delegate cb_getZoomFocusPoint;
		static Delegate cb_setZoomFocusPoint_F;
		static Delegate cb_isZoomFocusPointEnabled;
		static Delegate cb_setZoomFocusPointEnabled_Z;
		static Delegate cb_dateIsValid_Ljava_util_Calendar_;
		static Delegate cb_goToDate_Ljava_util_Calendar_;
		static Delegate cb_goToHour_D;
		static Delegate cb_goToToday;
		static Delegate cb_notifyDatasetChanged;
		static Delegate cb_setAutoLimitTime_Z;
		static Delegate cb_setLimitTime_II;
		static Delegate cb_setMaxTime_I;
		static Delegate cb_setMinTime_I;
		static Delegate cb_setOnEventClickListener_Lcom_taltetix_weekview_WeekView_EventClickListener_;
		static Delegate cb_setTypeface_Landroid_graphics_Typeface_;

		WeakReference weak_implementor_SetOnEventClickListener;
		WeakReference weak_implementor___SetAddEventClickListener;
		WeakReference weak_implementor___SetEmptyViewClickListener;
		WeakReference weak_implementor___SetEmptyViewLongPressListener;
		WeakReference weak_implementor___SetEventLongPressListener;
		WeakReference weak_implementor_MonthChange;
		WeakReference weak_implementor___SetMonthChangeListener;
		WeakReference weak_implementor___SetScrollListener;

		/// <summary>
		/// This is the JNI class handle for com/taltetix/weekview/WeekView, owned by _members.
		/// Callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this class's member table, so every Invoke... call below resolves
		/// method IDs against the Java class named in the Register attribute on WeekView.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class and managed type this wrapper
		/// stands for. The runtime compares them with an instance's real type to decide whether a
		/// Java call may be dispatched virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this peer takes over javaReference or only borrows it.
		/// </summary>
		protected WeekView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its three-argument constructor and binds it to this
		/// peer. The base call leaves the peer without a handle until SetHandle below.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Must match the Java constructor's JNI signature exactly, or the constructor lookup
			// fails at run time.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

			// A non-zero Handle means a Java instance is already bound to this peer. Returning
			// here avoids creating a second Java object for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments live on the stack and are released when the constructor returns, so no
				// heap allocation is needed for the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null context is passed to Java as a zero handle, i.e. Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// IAttributeSet is an interface, so its handle is reached through
				// Java.Lang.Object. An implementation that is not a Java.Lang.Object makes this
				// cast throw InvalidCastException.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				// Creation is split into start and finish. StartCreateInstance chooses the Java
				// class from GetType(), so a managed subclass gets its own Java class rather than
				// the base one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The peer takes ownership of the new local reference before the Java constructor
				// body runs. Any callback made from that constructor can then already find this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same arguments. It must follow SetHandle,
				// because it needs this peer's handle.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed wrappers reachable until the JNI call has returned. Otherwise
				// a collection could release the Java references whose raw handles were passed
				// above.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Two-argument variant. It follows the same handle check, start, bind and finish order as
		/// the three-argument constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

			// Returns without calling Java when a Java instance is already bound, as in the
			// three-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Start, SetHandle, then finish. Reordering these would let Java callbacks run
				// before the peer holds its handle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Context-only variant. It runs the same creation steps with a single argument.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe WeekView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the context needs keeping alive, since it is the only reference argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Lazily builds the delegate the runtime registers for the Java getter.
		/// JNINativeWrapper.CreateDelegate wraps n_GetAddEventClickListener with the runtime's
		/// exception handling for calls that arrive from Java.
		/// </summary>
		static Delegate GetGetAddEventClickListenerHandler ()
		{
			if (cb_getAddEventClickListener == null)
				cb_getAddEventClickListener = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAddEventClickListener));
			return cb_getAddEventClickListener;
		}

		/// <summary>
		/// Entry point for Java calls. GetObject finds or creates the managed peer for native__this
		/// without taking over that reference (DoNotTransfer), then the virtual property is read.
		/// ToLocalJniHandle returns the result to Java as a local reference.
		/// </summary>
		static IntPtr n_GetAddEventClickListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddEventClickListener);
		}

		/// <summary>
		/// Same lazy caching as the getter handler, here for the setter's callback, which takes one
		/// object argument and returns nothing.
		/// </summary>
		static Delegate GetSetAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_Handler ()
		{
			if (cb_setAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_ == null)
				cb_setAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_));
			return cb_setAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_;
		}

		/// <summary>
		/// Java-side setter entry. Both the view and the incoming listener are only borrowed
		/// (DoNotTransfer), because the references belong to the calling Java frame.
		/// </summary>
		static void n_SetAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java listener as the managed interface type before it is handed to the
			// virtual setter.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override sees the value. The base
			// setter then forwards it to Java again.
			__this.AddEventClickListener = p0;
		}

		/// <summary>
		/// Listener property backed entirely by the Java object; no copy of the listener is kept on
		/// the managed side.
		/// </summary>
		public virtual unsafe global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener AddEventClickListener {
			[Register ("getAddEventClickListener", "()Lcom/taltetix/weekview/WeekView$AddEventClickListener;", "GetGetAddEventClickListenerHandler")]
			get {
				const string __id = "getAddEventClickListener.()Lcom/taltetix/weekview/WeekView$AddEventClickListener;";
				// The getter takes no parameters, so no argument array is passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper, which becomes responsible
				// for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IAddEventClickListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAddEventClickListener", "(Lcom/taltetix/weekview/WeekView$AddEventClickListener;)V", "GetSetAddEventClickListener_Lcom_taltetix_weekview_WeekView_AddEventClickListener_Handler")]
			set {
				const string __id = "setAddEventClickListener.(Lcom/taltetix/weekview/WeekView$AddEventClickListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value clears the Java listener by passing a zero handle. Non-null
					// implementations must derive from Java.Lang.Object for the cast to succeed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until Java has received its handle, even if the caller
					// held no other reference to it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback for an int-returning getter. Primitive results need no reference conversion on
		/// the way back to Java.
		/// </summary>
		static Delegate GetGetAllDayEventHeightHandler ()
		{
			if (cb_getAllDayEventHeight == null)
				cb_getAllDayEventHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetAllDayEventHeight));
			return cb_getAllDayEventHeight;
		}

		/// <summary>
		/// Reads through the virtual property, so a managed override's value is what Java sees.
		/// </summary>
		static int n_GetAllDayEventHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllDayEventHeight;
		}

		static Delegate GetSetAllDayEventHeight_IHandler ()
		{
			if (cb_setAllDayEventHeight_I == null)
				cb_setAllDayEventHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetAllDayEventHeight_I));
			return cb_setAllDayEventHeight_I;
		}

		/// <summary>
		/// The int from Java is passed straight to the virtual setter; no handle ownership is
		/// involved.
		/// </summary>
		static void n_SetAllDayEventHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AllDayEventHeight = p0;
		}

		/// <summary>
		/// For an instance of WeekView itself, InvokeVirtualInt32Method calls the Java method
		/// virtually. From a managed subclass it calls this class's Java method nonvirtually, so
		/// base.AllDayEventHeight inside an override does not loop back into that override through
		/// the callback.
		/// </summary>
		public virtual unsafe int AllDayEventHeight {
			[Register ("getAllDayEventHeight", "()I", "GetGetAllDayEventHeightHandler")]
			get {
				const string __id = "getAllDayEventHeight.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setAllDayEventHeight", "(I)V", "GetSetAllDayEventHeight_IHandler")]
			set {
				const string __id = "setAllDayEventHeight.(I)V";
				// One stack-allocated slot holds the int argument; primitives need no KeepAlive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Handler for getColumnGap. It follows the same lazy cache-and-return pattern as the other
		/// int getters.
		/// </summary>
		static Delegate GetGetColumnGapHandler ()
		{
			if (cb_getColumnGap == null)
				cb_getColumnGap = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetColumnGap));
			return cb_getColumnGap;
		}

		static int n_GetColumnGap (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ColumnGap;
		}

		static Delegate GetSetColumnGap_IHandler ()
		{
			if (cb_setColumnGap_I == null)
				cb_setColumnGap_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetColumnGap_I));
			return cb_setColumnGap_I;
		}

		/// <summary>
		/// Java-side setter entry for ColumnGap. It forwards p0 to the virtual property.
		/// </summary>
		static void n_SetColumnGap_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ColumnGap = p0;
		}

		/// <summary>
		/// Int property stored on the Java side. Each get and each set is a JNI call.
		/// </summary>
		public virtual unsafe int ColumnGap {
			[Register ("getColumnGap", "()I", "GetGetColumnGapHandler")]
			get {
				const string __id = "getColumnGap.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setColumnGap", "(I)V", "GetSetColumnGap_IHandler")]
			set {
				const string __id = "setColumnGap.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Handler for the DateTimeInterpreter getter. It uses the object-returning delegate shape,
		/// like the listener getters.
		/// </summary>
		static Delegate GetGetDateTimeInterpreterHandler ()
		{
			if (cb_getDateTimeInterpreter == null)
				cb_getDateTimeInterpreter = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDateTimeInterpreter));
			return cb_getDateTimeInterpreter;
		}

		/// <summary>
		/// Returns the interpreter to Java as a new local reference after reading the possibly
		/// overridden managed property.
		/// </summary>
		static IntPtr n_GetDateTimeInterpreter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DateTimeInterpreter);
		}

		static Delegate GetSetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_Handler ()
		{
			if (cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ == null)
				cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_));
			return cb_setDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_;
		}

		/// <summary>
		/// Both references are borrowed from the Java caller. The interpreter is wrapped as the
		/// managed interface before being assigned.
		/// </summary>
		static void n_SetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DateTimeInterpreter = p0;
		}

		/// <summary>
		/// Object-valued property. The getter adopts the returned local reference and the setter
		/// keeps value alive across the call.
		/// </summary>
		public virtual unsafe global::Com.Taltetix.Weekview.IDateTimeInterpreter DateTimeInterpreter {
			[Register ("getDateTimeInterpreter", "()Lcom/taltetix/weekview/DateTimeInterpreter;", "GetGetDateTimeInterpreterHandler")]
			get {
				const string __id = "getDateTimeInterpreter.()Lcom/taltetix/weekview/DateTimeInterpreter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef: the wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.IDateTimeInterpreter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDateTimeInterpreter", "(Lcom/taltetix/weekview/DateTimeInterpreter;)V", "GetSetDateTimeInterpreter_Lcom_taltetix_weekview_DateTimeInterpreter_Handler")]
			set {
				const string __id = "setDateTimeInterpreter.(Lcom/taltetix/weekview/DateTimeInterpreter;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a zero handle. Other values need a Java.Lang.Object base for
					// the cast.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Prevents collection of value before Java has read its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handler for the int color getter, cached in cb_getDayBackgroundColor after the first
		/// request.
		/// </summary>
		static Delegate GetGetDayBackgroundColorHandler ()
		{
			if (cb_getDayBackgroundColor == null)
				cb_getDayBackgroundColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDayBackgroundColor));
			return cb_getDayBackgroundColor;
		}

		static int n_GetDayBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DayBackgroundColor;
		}

		static Delegate GetSetDayBackgroundColor_IHandler ()
		{
			if (cb_setDayBackgroundColor_I == null)
				cb_setDayBackgroundColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDayBackgroundColor_I));
			return cb_setDayBackgroundColor_I;
		}

		/// <summary>
		/// Java-side setter entry for the color. The int is forwarded unchanged.
		/// </summary>
		static void n_SetDayBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DayBackgroundColor = p0;
		}

		/// <summary>
		/// Color value held by the Java object. No range check is done here, so any int reaches
		/// Java as given.
		/// </summary>
		public virtual unsafe int DayBackgroundColor {
			[Register ("getDayBackgroundColor", "()I", "GetGetDayBackgroundColorHandler")]
			get {
				const string __id = "getDayBackgroundColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setDayBackgroundColor", "(I)V", "GetSetDayBackgroundColor_IHandler")]
			set {
				const string __id = "setDayBackgroundColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Marked obsolete like the property it serves. The handler is still built and registered
		/// so Java callers keep reaching managed overrides.
		/// </summary>
		[Obsolete]
		static Delegate GetGetDayNameLengthHandler ()
		{
			if (cb_getDayNameLength == null)
				cb_getDayNameLength = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDayNameLength));
			return cb_getDayNameLength;
		}

		[Obsolete]
		static int n_GetDayNameLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DayNameLength;
		}

		[Obsolete]
		static Delegate GetSetDayNameLength_IHandler ()
		{
			if (cb_setDayNameLength_I == null)
				cb_setDayNameLength_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDayNameLength_I));
			return cb_setDayNameLength_I;
		}

		[Obsolete]
		static void n_SetDayNameLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DayNameLength = p0;
		}

		/// <summary>
		/// Still forwarded to Java on every get and set. The attribute only adds a compiler warning
		/// for callers.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe int DayNameLength {
			[Register ("getDayNameLength", "()I", "GetGetDayNameLengthHandler")]
			get {
				const string __id = "getDayNameLength.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setDayNameLength", "(I)V", "GetSetDayNameLength_IHandler")]
			set {
				const string __id = "setDayNameLength.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Handler for getDefaultEventColor, built once and then returned from
		/// cb_getDefaultEventColor.
		/// </summary>
		static Delegate GetGetDefaultEventColorHandler ()
		{
			if (cb_getDefaultEventColor == null)
				cb_getDefaultEventColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDefaultEventColor));
			return cb_getDefaultEventColor;
		}

		static int n_GetDefaultEventColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultEventColor;
		}

		static Delegate GetSetDefaultEventColor_IHandler ()
		{
			if (cb_setDefaultEventColor_I == null)
				cb_setDefaultEventColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDefaultEventColor_I));
			return cb_setDefaultEventColor_I;
		}

		/// <summary>
		/// Java-side setter entry. It assigns through the virtual property so overrides run.
		/// </summary>
		static void n_SetDefaultEventColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultEventColor = p0;
		}

		/// <summary>
		/// Int property on the Java object, read and written with one JNI call per access.
		/// </summary>
		public virtual unsafe int DefaultEventColor {
			[Register ("getDefaultEventColor", "()I", "GetGetDefaultEventColorHandler")]
			get {
				const string __id = "getDefaultEventColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setDefaultEventColor", "(I)V", "GetSetDefaultEventColor_IHandler")]
			set {
				const string __id = "setDefaultEventColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Handler for the empty-view click listener getter. It uses the same object-returning
		/// delegate shape as AddEventClickListener.
		/// </summary>
		static Delegate GetGetEmptyViewClickListenerHandler ()
		{
			if (cb_getEmptyViewClickListener == null)
				cb_getEmptyViewClickListener = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEmptyViewClickListener));
			return cb_getEmptyViewClickListener;
		}

		/// <summary>
		/// Borrows native__this, reads the listener through the virtual property, and returns it to
		/// Java as a local reference.
		/// </summary>
		static IntPtr n_GetEmptyViewClickListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EmptyViewClickListener);
		}
	}
}
