/*
 * Turns four kinds of WeekView touch callbacks from Java into ordinary .NET events. Each kind has
 * an EventArgs class that carries the callback arguments, and a Java object that implements the
 * listener interface. That object's callback wraps the arguments and passes them, together with
 * the sender stored at construction, to its Handler delegate. Every implementor creates its Java
 * object with the same two-step JNI start/finish sequence, and __IsEmpty reports whether a
 * listener has no handler attached.
 */
using System;
using Android.Runtime;

namespace Com.Taltetix.Weekview
{
	public partial class WeekView
	{
		public partial class ScrollEventArgs {

			public ScrollEventArgs (global::Java.Util.Calendar p0, global::Java.Util.Calendar p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Java.Util.Calendar p0;
			global::Java.Util.Calendar p1;
		}

		// event args for com.taltetix.weekview.WeekView.EventClickListener.onEventClick
		public partial class EventClickEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the tapped WeekViewEvent and the RectF passed with it; after construction
			/// both are read-only through P0 and P1.
			/// </summary>
			public EventClickEventArgs (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Taltetix.Weekview.WeekViewEvent p0;
			public global::Com.Taltetix.Weekview.WeekViewEvent P0 {
				get { return p0; }
			}

			global::Android.Graphics.RectF p1;
			public global::Android.Graphics.RectF P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EventClickListenerImplementor")]
		internal sealed partial class IEventClickListenerImplementor : global::Java.Lang.Object, IEventClickListener {

			/// <summary>
			/// Passed unchanged as the sender of every Handler call, so subscribers receive
			/// whatever object the creator supplied, not this listener.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance allocates the Java object, and FinishCreateInstance runs its
			/// "()V" constructor on the Handle that the base constructor took over. The sender is
			/// stored afterwards.
			/// </summary>
			public IEventClickListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EventClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// While this is null, clicks from Java are dropped and no event args are created.
			/// </summary>
			public EventHandler<EventClickEventArgs> Handler;

			/// <summary>
			/// Java calls this on a click. A new EventClickEventArgs is built for each call, and
			/// only when a handler is present.
			/// </summary>
			public void OnEventClick (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				// The local copy keeps the null check and the call on the same delegate if Handler
				// changes on another thread.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventClickEventArgs (p0, p1));
			}

			/// <summary>
			/// Lets callers tell whether this listener still forwards anything.
			/// </summary>
			internal static bool __IsEmpty (IEventClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// event args for com.taltetix.weekview.WeekView.EventLongPressListener.onEventLongPress
		public partial class EventLongPressEventArgs : global::System.EventArgs {

			public EventLongPressEventArgs (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			global::Com.Taltetix.Weekview.WeekViewEvent p0;
			public global::Com.Taltetix.Weekview.WeekViewEvent P0 {
				get { return p0; }
			}

			global::Android.Graphics.RectF p1;
			public global::Android.Graphics.RectF P1 {
				get { return p1; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EventLongPressListenerImplementor")]
		internal sealed partial class IEventLongPressListenerImplementor : global::Java.Lang.Object, IEventLongPressListener {

			object sender;

			/// <summary>
			/// Uses the same two-step creation as the click listener; the sender kept here is what
			/// long-press handlers receive.
			/// </summary>
			public IEventLongPressListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EventLongPressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<EventLongPressEventArgs> Handler;

			/// <summary>
			/// Forwards a long press the same way OnEventClick forwards a click: nothing happens
			/// without a handler.
			/// </summary>
			public void OnEventLongPress (global::Com.Taltetix.Weekview.WeekViewEvent p0, global::Android.Graphics.RectF p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventLongPressEventArgs (p0, p1));
			}

			internal static bool __IsEmpty (IEventLongPressListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// event args for com.taltetix.weekview.WeekView.EmptyViewClickListener.onEmptyViewClicked
		public partial class EmptyViewClickEventArgs : global::System.EventArgs {

			/// <summary>
			/// Holds only the Calendar given by the empty-area callback, read back through P0.
			/// </summary>
			public EmptyViewClickEventArgs (global::Java.Util.Calendar p0)
			{
				this.p0 = p0;
			}

			global::Java.Util.Calendar p0;
			public global::Java.Util.Calendar P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EmptyViewClickListenerImplementor")]
		internal sealed partial class IEmptyViewClickListenerImplementor : global::Java.Lang.Object, IEmptyViewClickListener {

			object sender;

			public IEmptyViewClickListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EmptyViewClickListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<EmptyViewClickEventArgs> Handler;

			/// <summary>
			/// Wraps the single Calendar from Java in EmptyViewClickEventArgs and raises Handler
			/// with the stored sender.
			/// </summary>
			public void OnEmptyViewClicked (global::Java.Util.Calendar p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new EmptyViewClickEventArgs (p0));
			}

			internal static bool __IsEmpty (IEmptyViewClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// event args for com.taltetix.weekview.WeekView.EmptyViewLongPressListener.onEmptyViewLongPress
		public partial class EmptyViewLongPressEventArgs : global::System.EventArgs {

			public EmptyViewLongPressEventArgs (global::Java.Util.Calendar p0)
			{
				this.p0 = p0;
			}

			global::Java.Util.Calendar p0;
			public global::Java.Util.Calendar P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/taltetix/weekview/WeekView_EmptyViewLongPressListenerImplementor")]
		internal sealed partial class IEmptyViewLongPressListenerImplementor : global::Java.Lang.Object, IEmptyViewLongPressListener {

			object sender;

			public IEmptyViewLongPressListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/taltetix/weekview/WeekView_EmptyViewLongPressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public EventHandler<EmptyViewLongPressEventArgs> Handler;

			/// <summary>
			/// Forwards the same way as OnEmptyViewClicked, but uses EmptyViewLongPressEventArgs
			/// for a long press.
			/// </summary>
			public void OnEmptyViewLongPress (global::Java.Util.Calendar p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new EmptyViewLongPressEventArgs (p0));
			}

			/// <summary>
			/// True once no handler is attached to the long-press listener.
			/// </summary>
			internal static bool __IsEmpty (IEmptyViewLongPressListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
