/*
 * Exposes a run of WeekView's Java getters and setters as C# properties: header column and row
 * colours and padding, the horizontal fling switch, hour heights and separator, the last visible
 * day, and the minimum and maximum dates, all called through JNI. Each accessor calls the Java
 * method named by an id string, which joins the method name and its JNI signature. Setters put
 * their single argument in a one-slot stack buffer, and getters pass no buffer. Each Register
 * attribute also names a static Get...Handler connector, which lazily builds and caches a delegate
 * over an n_ callback. The callbacks let calls from Java reach a managed override by finding the
 * managed peer and reading or writing the same property. Calendar and listener values cross as JNI
 * handles, and each conversion states who owns the reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']"
	public partial class WeekView : global::Android.Views.View {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int HeaderColumnBackgroundColor {
			// Register binds this getter to the Java method getHeaderColumnBackgroundColor with
			// signature ()I, meaning no arguments and an int result. It also names the connector
			// method that the runtime looks up by name when a managed subclass overrides the
			// property.
			[Register ("getHeaderColumnBackgroundColor", "()I", "GetGetHeaderColumnBackgroundColorHandler")]
			get {
				// The id is the Java method name and its JNI signature joined by a dot, and the
				// lookup through _members uses this exact string. If either half does not match
				// the Java class, the method cannot be found when the accessor first runs, not at
				// compile time.
				const string __id = "getHeaderColumnBackgroundColor.()I";
				// A getter has no arguments, so null stands in for the argument buffer, and the
				// int the Java method returns is handed back unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHeaderColumnBackgroundColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setHeaderColumnBackgroundColor", "(I)V", "GetSetHeaderColumnBackgroundColor_IHandler")]
			set {
				// (I)V is one int parameter and a void result, matching
				// setHeaderColumnBackgroundColor(int).
				const string __id = "setHeaderColumnBackgroundColor.(I)V";
				// The one-slot argument buffer lives on the stack only for this call, so it needs
				// no heap allocation. Using a pointer here is why the property is declared unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue holds the int in the layout JNI expects for one argument value.
				__args [0] = new JniArgumentValue (value);
				// The buffer must stay valid until this call returns, which stackalloc ensures
				// because the call finishes inside this accessor.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnPadding' and count(parameter)=0]"
		public virtual unsafe int HeaderColumnPadding {
			[Register ("getHeaderColumnPadding", "()I", "GetGetHeaderColumnPaddingHandler")]
			get {
				const string __id = "getHeaderColumnPadding.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// The setter's Register names its own connector, GetSetHeaderColumnPadding_IHandler,
			// separate from the getter's, so Java can route get and set calls independently.
			[Register ("setHeaderColumnPadding", "(I)V", "GetSetHeaderColumnPadding_IHandler")]
			set {
				const string __id = "setHeaderColumnPadding.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// This is the connector named in the getter's Register attribute. It returns the delegate
		/// the runtime registers as the native body of getHeaderColumnPadding, so that a Java call
		/// reaches n_GetHeaderColumnPadding.
		/// </summary>
		static Delegate GetGetHeaderColumnPaddingHandler ()
		{
			// The delegate is built on the first call and reused afterwards. Holding it in a
			// static field also keeps it reachable, so it is not collected while JNI still holds a
			// pointer to it.
			if (cb_getHeaderColumnPadding == null)
				cb_getHeaderColumnPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeaderColumnPadding);
			return cb_getHeaderColumnPadding;
		}

		/// <summary>
		/// Java calls this with the JNI environment pointer and a reference to the Java WeekView on
		/// which getHeaderColumnPadding was invoked.
		/// </summary>
		static int n_GetHeaderColumnPadding (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer means the reference belongs to the JNI call frame. The lookup finds or
			// creates the managed peer without deleting or taking over that reference.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property runs a managed override when the peer's type has one,
			// which is why Java is routed here at all.
			return __this.HeaderColumnPadding;
		}

		/// <summary>
		/// This is the setter's connector, built and cached the same way as the getter's. The
		/// delegate type _JniMarshal_PPI_V matches two pointers plus one int and no result.
		/// </summary>
		static Delegate GetSetHeaderColumnPadding_IHandler ()
		{
			if (cb_setHeaderColumnPadding_I == null)
				cb_setHeaderColumnPadding_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeaderColumnPadding_I);
			return cb_setHeaderColumnPadding_I;
		}

		/// <summary>
		/// p0 is the int Java passed to setHeaderColumnPadding, already converted from jint.
		/// </summary>
		static void n_SetHeaderColumnPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs a managed override of the setter if one exists.
			__this.HeaderColumnPadding = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderColumnTextColor' and count(parameter)=0]"
		public virtual unsafe int HeaderColumnTextColor {
			[Register ("getHeaderColumnTextColor", "()I", "GetGetHeaderColumnTextColorHandler")]
			get {
				// The id must stay in step with the signature in the Register attribute above it.
				const string __id = "getHeaderColumnTextColor.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHeaderColumnTextColor", "(I)V", "GetSetHeaderColumnTextColor_IHandler")]
			set {
				const string __id = "setHeaderColumnTextColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// This connector backs getHeaderColumnTextColor, and its callback returns the int colour
		/// as the JNI result.
		/// </summary>
		static Delegate GetGetHeaderColumnTextColorHandler ()
		{
			if (cb_getHeaderColumnTextColor == null)
				cb_getHeaderColumnTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeaderColumnTextColor);
			return cb_getHeaderColumnTextColor;
		}

		static int n_GetHeaderColumnTextColor (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is resolved fresh on each call, and the Java reference stays owned by the
			// caller.
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeaderColumnTextColor;
		}

		static Delegate GetSetHeaderColumnTextColor_IHandler ()
		{
			if (cb_setHeaderColumnTextColor_I == null)
				cb_setHeaderColumnTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeaderColumnTextColor_I);
			return cb_setHeaderColumnTextColor_I;
		}

		static void n_SetHeaderColumnTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java is stored through the managed property, so any override sees the
			// raw value.
			__this.HeaderColumnTextColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderRowBackgroundColor' and count(parameter)=0]"
		public virtual unsafe int HeaderRowBackgroundColor {
			[Register ("getHeaderRowBackgroundColor", "()I", "GetGetHeaderRowBackgroundColorHandler")]
			get {
				const string __id = "getHeaderRowBackgroundColor.()I";
				// The int result is returned as Java produced it, with no conversion.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHeaderRowBackgroundColor", "(I)V", "GetSetHeaderRowBackgroundColor_IHandler")]
			set {
				const string __id = "setHeaderRowBackgroundColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetHeaderRowBackgroundColorHandler ()
		{
			if (cb_getHeaderRowBackgroundColor == null)
				cb_getHeaderRowBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeaderRowBackgroundColor);
			return cb_getHeaderRowBackgroundColor;
		}

		/// <summary>
		/// This callback returns an int, matching the _JniMarshal_PP_I shape: JNI environment,
		/// this, and an int result.
		/// </summary>
		static int n_GetHeaderRowBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeaderRowBackgroundColor;
		}

		static Delegate GetSetHeaderRowBackgroundColor_IHandler ()
		{
			if (cb_setHeaderRowBackgroundColor_I == null)
				cb_setHeaderRowBackgroundColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeaderRowBackgroundColor_I);
			return cb_setHeaderRowBackgroundColor_I;
		}

		static void n_SetHeaderRowBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Storing through the property keeps Java callers and managed callers going through
			// the same accessor.
			__this.HeaderRowBackgroundColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHeaderRowPadding' and count(parameter)=0]"
		public virtual unsafe int HeaderRowPadding {
			[Register ("getHeaderRowPadding", "()I", "GetGetHeaderRowPaddingHandler")]
			get {
				const string __id = "getHeaderRowPadding.()I";
				// HourRowPadding's getter calls the Java method with no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHeaderRowPadding", "(I)V", "GetSetHeaderRowPadding_IHandler")]
			set {
				const string __id = "setHeaderRowPadding.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// This connector is cached in cb_getHeaderRowPadding after the first request.
		/// </summary>
		static Delegate GetGetHeaderRowPaddingHandler ()
		{
			if (cb_getHeaderRowPadding == null)
				cb_getHeaderRowPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeaderRowPadding);
			return cb_getHeaderRowPadding;
		}

		static int n_GetHeaderRowPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeaderRowPadding;
		}

		static Delegate GetSetHeaderRowPadding_IHandler ()
		{
			if (cb_setHeaderRowPadding_I == null)
				cb_setHeaderRowPadding_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeaderRowPadding_I);
			return cb_setHeaderRowPadding_I;
		}

		/// <summary>
		/// This is the Java-to-managed path for setHeaderRowPadding(int).
		/// </summary>
		static void n_SetHeaderRowPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HeaderRowPadding = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='isHorizontalFlingEnabled' and count(parameter)=0]"
		public virtual unsafe bool HorizontalFlingEnabled {
			// Z is JNI's boolean type code. The Java getter uses an is prefix, and the C# property
			// keeps its name without that prefix.
			[Register ("isHorizontalFlingEnabled", "()Z", "GetIsHorizontalFlingEnabledHandler")]
			get {
				const string __id = "isHorizontalFlingEnabled.()Z";
				// The jboolean result comes back already converted to a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='setHorizontalFlingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setHorizontalFlingEnabled", "(Z)V", "GetSetHorizontalFlingEnabled_ZHandler")]
			set {
				// (Z)V is one boolean parameter and a void result.
				const string __id = "setHorizontalFlingEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is wrapped as a JNI boolean argument.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The getter connector uses the _JniMarshal_PP_Z shape, so its callback must return bool.
		/// </summary>
		static Delegate GetIsHorizontalFlingEnabledHandler ()
		{
			if (cb_isHorizontalFlingEnabled == null)
				cb_isHorizontalFlingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHorizontalFlingEnabled);
			return cb_isHorizontalFlingEnabled;
		}

		/// <summary>
		/// The bool returned here is marshalled back to Java as a jboolean by the delegate type.
		/// </summary>
		static bool n_IsHorizontalFlingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HorizontalFlingEnabled;
		}

		static Delegate GetSetHorizontalFlingEnabled_ZHandler ()
		{
			if (cb_setHorizontalFlingEnabled_Z == null)
				cb_setHorizontalFlingEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHorizontalFlingEnabled_Z);
			return cb_setHorizontalFlingEnabled_Z;
		}

		/// <summary>
		/// p0 holds the boolean Java passed, already a C# bool.
		/// </summary>
		static void n_SetHorizontalFlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HorizontalFlingEnabled = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourHeight' and count(parameter)=0]"
		public virtual unsafe int HourHeight {
			[Register ("getHourHeight", "()I", "GetGetHourHeightHandler")]
			get {
				const string __id = "getHourHeight.()I";
				// HourHeight is read fresh from the Java object on every access, with no managed
				// caching.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHourHeight", "(I)V", "GetSetHourHeight_IHandler")]
			set {
				const string __id = "setHourHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The new height goes straight to Java's setHourHeight, and this accessor applies
				// no range check.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetHourHeightHandler ()
		{
			if (cb_getHourHeight == null)
				cb_getHourHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHourHeight);
			return cb_getHourHeight;
		}

		/// <summary>
		/// This callback lets Java read HourHeight through a managed override.
		/// </summary>
		static int n_GetHourHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HourHeight;
		}

		static Delegate GetSetHourHeight_IHandler ()
		{
			if (cb_setHourHeight_I == null)
				cb_setHourHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHourHeight_I);
			return cb_setHourHeight_I;
		}

		static void n_SetHourHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value Java passed is forwarded through the property without change.
			__this.HourHeight = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourSeparatorColor' and count(parameter)=0]"
		public virtual unsafe int HourSeparatorColor {
			[Register ("getHourSeparatorColor", "()I", "GetGetHourSeparatorColorHandler")]
			get {
				const string __id = "getHourSeparatorColor.()I";
				// HourSeparatorColor follows the same int getter pattern as the other colour
				// properties.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHourSeparatorColor", "(I)V", "GetSetHourSeparatorColor_IHandler")]
			set {
				const string __id = "setHourSeparatorColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetHourSeparatorColorHandler ()
		{
			if (cb_getHourSeparatorColor == null)
				cb_getHourSeparatorColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHourSeparatorColor);
			return cb_getHourSeparatorColor;
		}

		/// <summary>
		/// This callback answers Java's getHourSeparatorColor with the managed property value.
		/// </summary>
		static int n_GetHourSeparatorColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HourSeparatorColor;
		}

		static Delegate GetSetHourSeparatorColor_IHandler ()
		{
			if (cb_setHourSeparatorColor_I == null)
				cb_setHourSeparatorColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHourSeparatorColor_I);
			return cb_setHourSeparatorColor_I;
		}

		static void n_SetHourSeparatorColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HourSeparatorColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getHourSeparatorHeight' and count(parameter)=0]"
		public virtual unsafe int HourSeparatorHeight {
			[Register ("getHourSeparatorHeight", "()I", "GetGetHourSeparatorHeightHandler")]
			get {
				const string __id = "getHourSeparatorHeight.()I";
				// HourSeparatorHeight is read from Java as an int on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setHourSeparatorHeight", "(I)V", "GetSetHourSeparatorHeight_IHandler")]
			set {
				const string __id = "setHourSeparatorHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetHourSeparatorHeightHandler ()
		{
			if (cb_getHourSeparatorHeight == null)
				cb_getHourSeparatorHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHourSeparatorHeight);
			return cb_getHourSeparatorHeight;
		}

		static int n_GetHourSeparatorHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HourSeparatorHeight;
		}

		static Delegate GetSetHourSeparatorHeight_IHandler ()
		{
			if (cb_setHourSeparatorHeight_I == null)
				cb_setHourSeparatorHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHourSeparatorHeight_I);
			return cb_setHourSeparatorHeight_I;
		}

		/// <summary>
		/// This is the Java-to-managed path for setHourSeparatorHeight(int).
		/// </summary>
		static void n_SetHourSeparatorHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HourSeparatorHeight = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getLastVisibleDay' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar LastVisibleDay {
			// LastVisibleDay has only a getter here, so Register names a single connector and
			// there is no setter callback.
			[Register ("getLastVisibleDay", "()Ljava/util/Calendar;", "GetGetLastVisibleDayHandler")]
			get {
				// ()Ljava/util/Calendar; means no arguments and a result of class
				// java.util.Calendar.
				const string __id = "getLastVisibleDay.()Ljava/util/Calendar;";
				// __rm is a JNI local reference to the returned Calendar, or a null reference when
				// Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the wrapper lookup, which takes
				// ownership and releases it, so repeated reads do not pile up local references. A
				// zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetLastVisibleDayHandler ()
		{
			if (cb_getLastVisibleDay == null)
				cb_getLastVisibleDay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastVisibleDay);
			return cb_getLastVisibleDay;
		}

		/// <summary>
		/// The callback returns an IntPtr because an object result crosses JNI as a reference
		/// handle, matching _JniMarshal_PP_L.
		/// </summary>
		static IntPtr n_GetLastVisibleDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for Java to receive as the return
			// value, and a null Calendar becomes a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.LastVisibleDay);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMaxDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar MaxDate {
			[Register ("getMaxDate", "()Ljava/util/Calendar;", "GetGetMaxDateHandler")]
			get {
				const string __id = "getMaxDate.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with LastVisibleDay, ownership of the returned local reference passes to the
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setMaxDate", "(Ljava/util/Calendar;)V", "GetSetMaxDate_Ljava_util_Calendar_Handler")]
			set {
				// (Ljava/util/Calendar;)V is one Calendar parameter and a void result.
				const string __id = "setMaxDate.(Ljava/util/Calendar;)V";
				// try/finally makes sure the wrapper stays alive across the Java call even if that
				// call throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Calendar is sent as a zero handle, which the Java method receives as
					// null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					// The Java method receives the wrapper's own handle, with no new reference
					// created for it.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// After value.Handle is read, nothing else in the method uses value. Without
					// KeepAlive, the GC could collect and finalize the wrapper, releasing its Java
					// reference before setMaxDate had used it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetMaxDateHandler ()
		{
			if (cb_getMaxDate == null)
				cb_getMaxDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaxDate);
			return cb_getMaxDate;
		}

		static IntPtr n_GetMaxDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed MaxDate value goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.MaxDate);
		}

		static Delegate GetSetMaxDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_setMaxDate_Ljava_util_Calendar_ == null)
				cb_setMaxDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMaxDate_Ljava_util_Calendar_);
			return cb_setMaxDate_Ljava_util_Calendar_;
		}

		/// <summary>
		/// native_p0 is the Calendar argument Java passed to setMaxDate, as a JNI reference.
		/// </summary>
		static void n_SetMaxDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the caller, so DoNotTransfer is used. A zero
			// handle gives null, so setMaxDate(null) from Java reaches the managed setter as null.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MaxDate = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMaxHourHeight' and count(parameter)=0]"
		public virtual unsafe int MaxHourHeight {
			[Register ("getMaxHourHeight", "()I", "GetGetMaxHourHeightHandler")]
			get {
				const string __id = "getMaxHourHeight.()I";
				// MaxHourHeight is an int read from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setMaxHourHeight", "(I)V", "GetSetMaxHourHeight_IHandler")]
			set {
				const string __id = "setMaxHourHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value is passed to setMaxHourHeight unchanged. Any check against the current
				// hour height is left to the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetMaxHourHeightHandler ()
		{
			if (cb_getMaxHourHeight == null)
				cb_getMaxHourHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxHourHeight);
			return cb_getMaxHourHeight;
		}

		static int n_GetMaxHourHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This callback forwards Java's getMaxHourHeight to the managed property.
			return __this.MaxHourHeight;
		}

		static Delegate GetSetMaxHourHeight_IHandler ()
		{
			if (cb_setMaxHourHeight_I == null)
				cb_setMaxHourHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxHourHeight_I);
			return cb_setMaxHourHeight_I;
		}

		static void n_SetMaxHourHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxHourHeight = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMinDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Calendar MinDate {
			[Register ("getMinDate", "()Ljava/util/Calendar;", "GetGetMinDateHandler")]
			get {
				const string __id = "getMinDate.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The MinDate getter takes ownership of the returned local reference, as the
				// MaxDate getter does.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setMinDate", "(Ljava/util/Calendar;)V", "GetSetMinDate_Ljava_util_Calendar_Handler")]
			set {
				// The MinDate setter uses the same handle passing and KeepAlive pattern as
				// MaxDate.
				const string __id = "setMinDate.(Ljava/util/Calendar;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The wrapper's existing handle is passed without a new reference, which is
					// why value must stay alive until the finally block runs.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// This keeps the Calendar wrapper reachable until setMinDate has returned.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate GetGetMinDateHandler ()
		{
			if (cb_getMinDate == null)
				cb_getMinDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMinDate);
			return cb_getMinDate;
		}

		static IntPtr n_GetMinDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null MinDate becomes a zero handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.MinDate);
		}

		static Delegate GetSetMinDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_setMinDate_Ljava_util_Calendar_ == null)
				cb_setMinDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMinDate_Ljava_util_Calendar_);
			return cb_setMinDate_Ljava_util_Calendar_;
		}

		static void n_SetMinDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Calendar reference stays owned by the JNI caller, and the wrapper only borrows
			// it for the duration of this call.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MinDate = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='WeekView']/method[@name='getMinHourHeight' and count(parameter)=0]"
		public virtual unsafe int MinHourHeight {
			[Register ("getMinHourHeight", "()I", "GetGetMinHourHeightHandler")]
			get {
				const string __id = "getMinHourHeight.()I";
				// MinHourHeight is an int read from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			[Register ("setMinHourHeight", "(I)V", "GetSetMinHourHeight_IHandler")]
			set {
				const string __id = "setMinHourHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value is forwarded to setMinHourHeight unchanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetMinHourHeightHandler ()
		{
			if (cb_getMinHourHeight == null)
				cb_getMinHourHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinHourHeight);
			return cb_getMinHourHeight;
		}

		static int n_GetMinHourHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinHourHeight;
		}

		static Delegate GetSetMinHourHeight_IHandler ()
		{
			if (cb_setMinHourHeight_I == null)
				cb_setMinHourHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMinHourHeight_I);
			return cb_setMinHourHeight_I;
		}

		static void n_SetMinHourHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value from Java goes through the managed property, so an override runs.
			__this.MinHourHeight = p0;
		}

		/// <summary>
		/// This connector backs getMonthChangeListener, and its callback reads the managed
		/// MonthChangeListener property.
		/// </summary>
		static Delegate GetGetMonthChangeListenerHandler ()
		{
			if (cb_getMonthChangeListener == null)
				cb_getMonthChangeListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMonthChangeListener);
			return cb_getMonthChangeListener;
		}

		static IntPtr n_GetMonthChangeListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is returned to Java as a new local reference, and a null listener
			// becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.MonthChangeListener);
		}

		/// <summary>
		/// The connector's name encodes the Java parameter type, so each setter overload would get
		/// a connector with its own name.
		/// </summary>
		static Delegate GetSetMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_Handler ()
		{
			if (cb_setMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_ == null)
				cb_setMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_);
			return cb_setMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_;
		}

		/// <summary>
		/// native_p0 is the listener reference Java passed to setMonthChangeListener.
		/// </summary>
		static void n_SetMonthChangeListener_Lcom_taltetix_weekview_MonthLoader_MonthChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Taltetix.Weekview.WeekView __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looking up an interface type yields a managed object that implements
			// IMonthChangeListener for that Java listener. DoNotTransfer leaves the reference with
			// the caller, and a zero handle gives null.
			global::Com.Taltetix.Weekview.MonthLoader.IMonthChangeListener p0 = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.MonthLoader.IMonthChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs a managed override of the listener setter if one
			// exists.
			__this.MonthChangeListener = p0;
		}
	}
}
