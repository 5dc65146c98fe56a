/*
 * Binds the Java class com/taltetix/weekview/MonthLoader and two Java interfaces of the same
 * library to managed types, so C# code can pass these Java objects across JNI and receive their
 * callbacks. MonthLoader keeps one static JniPeerMembers table, and every handle and method lookup
 * goes through it. Its nested IMonthChangeListenerImplementor is a Java object that forwards each
 * onMonthChange call to a managed MonthChangeHandler delegate. IDateTimeInterpreter and
 * IWeekViewLoader only declare the Java method signatures that an implementor must supply.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.taltetix.weekview']/class[@name='MonthLoader']"
	[global::Android.Runtime.Register ("com/taltetix/weekview/MonthLoader", DoNotGenerateAcw=true)]
	public partial class MonthLoader : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='MonthLoader.MonthChangeListener']"
		[Register ("com/taltetix/weekview/MonthLoader$MonthChangeListener", "", "Com.Taltetix.Weekview.MonthLoader/IMonthChangeListenerInvoker")]
		public partial interface IMonthChangeListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='MonthLoader.MonthChangeListener']/method[@name='onMonthChange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onMonthChange", "(II)Ljava/util/List;", "GetOnMonthChange_IIHandler:Com.Taltetix.Weekview.MonthLoader/IMonthChangeListenerInvoker, BindingsWeekView")]
			global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnMonthChange (int p0, int p1);
		}

		/// <summary>
		/// Has the same shape as IMonthChangeListener.OnMonthChange, so a lambda or a method can
		/// stand in for a full listener object through IMonthChangeListenerImplementor.Handler.
		/// </summary>
		public delegate global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> MonthChangeHandler (int p0, int p1);

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/MonthLoader_MonthChangeListenerImplementor")]
		internal sealed partial class IMonthChangeListenerImplementor : global::Java.Lang.Object, IMonthChangeListener {

			/// <summary>
			/// Creates the Java peer in two steps. StartCreateInstance allocates an object of the
			/// listed Java class, and the base constructor takes over that local reference.
			/// FinishCreateInstance then runs the no-argument "()V" constructor, which it can only
			/// do once Handle is set.
			/// </summary>
			public IMonthChangeListenerImplementor () : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/MonthLoader_MonthChangeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			}

			/// <summary>
			/// While this is null, the listener still answers Java calls but returns a null list.
			/// </summary>
			public MonthChangeHandler Handler;

			public global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnMonthChange (int p0, int p1)
			{
				// Reading the field once means the null check and the call see the same delegate,
				// even if another thread clears Handler in between.
				var __h = Handler;
				return __h != null ? __h (p0, p1) : default (global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent>);
			}

			/// <summary>
			/// True when no delegate is attached, so the listener would only ever return null.
			/// </summary>
			internal static bool __IsEmpty (IMonthChangeListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// One shared table per managed type, tied to the Java class name; class_ref,
		/// JniPeerMembers and the threshold members all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/taltetix/weekview/MonthLoader", typeof (MonthLoader));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer says whether
		/// this wrapper takes over that handle.
		/// </summary>
		protected MonthLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']"
	[Register ("com/taltetix/weekview/DateTimeInterpreter", "", "Com.Taltetix.Weekview.IDateTimeInterpreterInvoker")]
	public partial interface IDateTimeInterpreter : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']/method[@name='interpretDate' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("interpretDate", "(Ljava/util/Calendar;)Ljava/lang/String;", "GetInterpretDate_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.IDateTimeInterpreterInvoker, BindingsWeekView")]
		string InterpretDate (global::Java.Util.Calendar p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='DateTimeInterpreter']/method[@name='interpretTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("interpretTime", "(II)Ljava/lang/String;", "GetInterpretTime_IIHandler:Com.Taltetix.Weekview.IDateTimeInterpreterInvoker, BindingsWeekView")]
		string InterpretTime (int p0, int p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekViewLoader']"
	[Register ("com/taltetix/weekview/WeekViewLoader", "", "Com.Taltetix.Weekview.IWeekViewLoaderInvoker")]
	public partial interface IWeekViewLoader : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekViewLoader']/method[@name='onLoad' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onLoad", "(I)Ljava/util/List;", "GetOnLoad_IHandler:Com.Taltetix.Weekview.IWeekViewLoaderInvoker, BindingsWeekView")]
		global::System.Collections.Generic.IList<global::Com.Taltetix.Weekview.WeekViewEvent> OnLoad (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekViewLoader']/method[@name='toWeekViewPeriodIndex' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
		[Register ("toWeekViewPeriodIndex", "(Ljava/util/Calendar;)D", "GetToWeekViewPeriodIndex_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.IWeekViewLoaderInvoker, BindingsWeekView")]
		double ToWeekViewPeriodIndex (global::Java.Util.Calendar p0);
	}
}
