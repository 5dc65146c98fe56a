/*
 * Declares the managed side of WeekView's Java listener callbacks. Six interfaces are each tied by
 * Register attributes to a Java interface name, a method name and a JNI signature, so Java code
 * can call into managed implementations. For the scroll listener, the file also bridges to the
 * .NET event pattern. IScrollListenerImplementor is a Java-visible object: when Java calls
 * OnFirstVisibleDayChanged, it wraps the two Calendar arguments in a ScrollEventArgs and raises
 * its Handler delegate with the sender it stored at construction. __IsEmpty lets callers find out
 * whether any handler is still attached.
 */
using System;
using Android.Runtime;

namespace Com.Taltetix.Weekview
{
    public partial class WeekView : global::Android.Views.View {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.AddEventClickListener']"
        [Register ("com/taltetix/weekview/WeekView$AddEventClickListener", "", "Com.Taltetix.Weekview.WeekView/IAddEventClickListenerInvoker")]
        public interface IAddEventClickListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.AddEventClickListener']/method[@name='onAddEventClicked' and count(parameter)=2 and parameter[1][@type='java.util.Calendar'] and parameter[2][@type='java.util.Calendar']]"
            [Register ("onAddEventClicked", "(Ljava/util/Calendar;Ljava/util/Calendar;)V", "GetOnAddEventClicked_Ljava_util_Calendar_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IAddEventClickListenerInvoker, BindingsWeekView")]
            void OnAddEventClicked (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewClickListener']"
        [Register ("com/taltetix/weekview/WeekView$EmptyViewClickListener", "", "Com.Taltetix.Weekview.WeekView/IEmptyViewClickListenerInvoker")]
        public interface IEmptyViewClickListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewClickListener']/method[@name='onEmptyViewClicked' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
            [Register ("onEmptyViewClicked", "(Ljava/util/Calendar;)V", "GetOnEmptyViewClicked_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IEmptyViewClickListenerInvoker, BindingsWeekView")]
            void OnEmptyViewClicked (global::Java.Util.Calendar p0);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewLongPressListener']"
        [Register ("com/taltetix/weekview/WeekView$EmptyViewLongPressListener", "", "Com.Taltetix.Weekview.WeekView/IEmptyViewLongPressListenerInvoker")]
        public interface IEmptyViewLongPressListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EmptyViewLongPressListener']/method[@name='onEmptyViewLongPress' and count(parameter)=1 and parameter[1][@type='java.util.Calendar']]"
            [Register ("onEmptyViewLongPress", "(Ljava/util/Calendar;)V", "GetOnEmptyViewLongPress_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IEmptyViewLongPressListenerInvoker, BindingsWeekView")]
            void OnEmptyViewLongPress (global::Java.Util.Calendar p0);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventClickListener']"
        [Register ("com/taltetix/weekview/WeekView$EventClickListener", "", "Com.Taltetix.Weekview.WeekView/IEventClickListenerInvoker")]
        public interface IEventClickListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventClickListener']/method[@name='onEventClick' and count(parameter)=2 and parameter[1][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[2][@type='android.graphics.RectF']]"
            [Register ("onEventClick", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", "GetOnEventClick_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler:Com.Taltetix.Weekview.WeekView/IEventClickListenerInvoker, BindingsWeekView")]
            void OnEventClick (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventLongPressListener']"
        [Register ("com/taltetix/weekview/WeekView$EventLongPressListener", "", "Com.Taltetix.Weekview.WeekView/IEventLongPressListenerInvoker")]
        public interface IEventLongPressListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.EventLongPressListener']/method[@name='onEventLongPress' and count(parameter)=2 and parameter[1][@type='com.taltetix.weekview.WeekViewEvent'] and parameter[2][@type='android.graphics.RectF']]"
            [Register ("onEventLongPress", "(Lcom/taltetix/weekview/WeekViewEvent;Landroid/graphics/RectF;)V", "GetOnEventLongPress_Lcom_taltetix_weekview_WeekViewEvent_Landroid_graphics_RectF_Handler:Com.Taltetix.Weekview.WeekView/IEventLongPressListenerInvoker, BindingsWeekView")]
            void OnEventLongPress (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1);
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.ScrollListener']"
        [Register ("com/taltetix/weekview/WeekView$ScrollListener", "", "Com.Taltetix.Weekview.WeekView/IScrollListenerInvoker")]
        public interface IScrollListener : IJavaObject {
            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.taltetix.weekview']/interface[@name='WeekView.ScrollListener']/method[@name='onFirstVisibleDayChanged' and count(parameter)=2 and parameter[1][@type='java.util.Calendar'] and parameter[2][@type='java.util.Calendar']]"
            [Register ("onFirstVisibleDayChanged", "(Ljava/util/Calendar;Ljava/util/Calendar;)V", "GetOnFirstVisibleDayChanged_Ljava_util_Calendar_Ljava_util_Calendar_Handler:Com.Taltetix.Weekview.WeekView/IScrollListenerInvoker, BindingsWeekView")]
            void OnFirstVisibleDayChanged (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1);
        }
		
		// event handler for WeekView.ScrollListener
        public partial class ScrollEventArgs : EventArgs {
			
			/// <summary>
			/// Returns the first Calendar argument of the Java onFirstVisibleDayChanged callback,
			/// as passed to the ScrollEventArgs constructor in OnFirstVisibleDayChanged.
			/// </summary>
			public global::Java.Util.Calendar P0 { get { return p0; } }
            /// <summary>
            /// Returns the second Calendar argument of the same callback, kept in the order Java
            /// supplied it.
            /// </summary>
            public Java.Util.Calendar P1 { get { return p1; } }
        }
		/// <summary>
		/// This Java type name must match the class name passed to StartCreateInstance in the
		/// constructor, so that the runtime pairs this object with the right Java peer.
		/// </summary>
		[Register ("mono/com/taltetix/weekview/WeekView_ScrollListenerImplementor")]
		internal sealed class IScrollListenerImplementor : global::Java.Lang.Object, IScrollListener {
			/// <summary>
			/// Reported as the event source to every handler invocation; it is set once in the
			/// constructor and never changed here.
			/// </summary>
			object sender;
			/// <summary>
			/// Public multicast delegate that subscribers combine into with += and remove from with
			/// -=; once every subscriber is removed it becomes null, which __IsEmpty checks.
			/// </summary>
			public EventHandler<ScrollEventArgs> Handler;
			
			/// <summary>
			/// The base call starts creating a Java instance of the registered class using the
			/// no-argument constructor signature "()V", and takes ownership of the returned local
			/// JNI reference.
			/// </summary>
			public IScrollListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_ScrollListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction of the Java object on the Handle set up by the base call;
				// the class name and the "()V" signature must agree with those given there.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Runs when Java invokes onFirstVisibleDayChanged on this object through the
			/// IScrollListener registration, passing both Calendars straight through to managed
			/// subscribers.
			/// </summary>
			public void OnFirstVisibleDayChanged (Java.Util.Calendar p0, Java.Util.Calendar p1)
			{
				// Copies the delegate into a local first, so an unsubscribe on another thread
				// between the null check and the call cannot cause a null delegate to be invoked.
				EventHandler<ScrollEventArgs> __h = Handler;
				// With no subscribers the callback is ignored, and no ScrollEventArgs is
				// allocated.
				if (__h != null)
					__h (sender, new ScrollEventArgs (p0, p1));
			}
            /// <summary>
            /// Returns true once every handler has been removed. The argument must not be null,
            /// because the field access below would throw a NullReferenceException.
            /// </summary>
            internal static bool __IsEmpty (IScrollListenerImplementor value)
			{
				// For example, after one += followed by the matching -=, Handler is null again and
				// this returns true; with two subscribers and one removed, it returns false.
				return value.Handler == null;
			}
        }
    }
}
