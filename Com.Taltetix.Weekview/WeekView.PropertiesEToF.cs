/*
 * Maps a set of Java getter and setter methods of the WeekView view onto C# properties, and lets
 * Java reach those properties again through registered native callbacks. Each accessor calls the
 * Java method through _members using a "name.signature" key; it packs any argument into a
 * stack-allocated JniArgumentValue array and wraps any returned object reference with GetObject.
 * In the other direction, each Register attribute names a static Get...Handler method. That method
 * builds an n_ handler delegate once and caches it in a static cb_ field. When Java calls the
 * method, the n_ handler recovers the managed WeekView from the JNI this handle and forwards to
 * the same virtual property. Listeners, a Calendar, ints and a double all follow this two-way
 * path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Taltetix.Weekview
{
    public partial class WeekView : global::Android.Views.View
    {
        /// <summary>
        /// Returns the connector delegate named by the setEmptyViewClickListener Register
        /// attribute. The delegate is built on the first call and stored in a static field, so
        /// later calls return the same instance. Because the static field holds it, the delegate
        /// stays reachable for as long as Java may call through it, which a delegate held only in a
        /// local would not.
        /// </summary>
        static Delegate GetSetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_Handler()
        {
            // A null field means the delegate has not been built yet.
            // JNINativeWrapper.CreateDelegate wraps the n_ handler in the runtime's
            // native-callback wrapper before it is cached.
            if (cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ == null)
                cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_));
            return cb_setEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_;
        }

        /// <summary>
        /// Runs when Java calls setEmptyViewClickListener on the Java peer of a managed WeekView.
        /// jnienv and native__this come from JNI, and native_p0 is the listener reference passed by
        /// the Java caller.
        /// </summary>
        static void n_SetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves ownership of the this reference with the JNI caller, so the
            // wrapper lookup must not delete it.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener reference also stays owned by the caller. A Java null arrives as
            // IntPtr.Zero and becomes a null listener.
            var listener = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual property, so a managed subclass override runs first; the
            // base setter then calls the Java method again.
            __this.EmptyViewClickListener = listener;
        }

        /// <summary>
        /// Neither accessor keeps the listener in a managed field; each read or write is a round
        /// trip to the Java object.
        /// </summary>
        public virtual unsafe global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener EmptyViewClickListener
        {
            [Register("getEmptyViewClickListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;", "GetGetEmptyViewClickListenerHandler")]
            get
            {
                // The call returns a JniObjectReference holding a local reference to the Java
                // listener, or a null reference if none is set.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEmptyViewClickListener.()Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;", this, null);
                // TransferLocalRef hands the local reference to GetObject, which becomes
                // responsible for releasing it. A null reference yields a null result.
                return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewClickListener>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setEmptyViewClickListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;)V", "GetSetEmptyViewClickListener_Lcom_taltetix_weekview_WeekView_EmptyViewClickListener_Handler")]
            set
            {
                try
                {
                    // A single stack slot holds the argument. The pointer is only valid inside
                    // this accessor, which is why the array is rebuilt on every set.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is passed as IntPtr.Zero, which Java receives as null. Any
                    // other value must be a Java.Lang.Object so its JNI handle can be read; the
                    // cast throws InvalidCastException for other implementations.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setEmptyViewClickListener.(Lcom/taltetix/weekview/WeekView$EmptyViewClickListener;)V", this, __args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the Java call has returned, so its
                    // handle cannot be released mid-call. Placing it in finally means this also
                    // holds when the call throws.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Connector for the getEmptyViewLongPressListener registration. It follows the same
        /// build-once, cache-in-static-field pattern, with a delegate shape that takes env and this
        /// and returns a reference.
        /// </summary>
        static Delegate GetGetEmptyViewLongPressListenerHandler()
        {
            if (cb_getEmptyViewLongPressListener == null)
                cb_getEmptyViewLongPressListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEmptyViewLongPressListener));
            return cb_getEmptyViewLongPressListener;
        }

        /// <summary>
        /// Handles Java calls to getEmptyViewLongPressListener on a managed WeekView's peer by
        /// reading the managed property.
        /// </summary>
        static IntPtr n_GetEmptyViewLongPressListener(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle creates a new local reference for the result. The JNI caller
            // receives that reference as the method's return value.
            return JNIEnv.ToLocalJniHandle(__this.EmptyViewLongPressListener);
        }

        /// <summary>
        /// Connector for the setEmptyViewLongPressListener registration. It uses the same env, this
        /// and reference-argument delegate shape as the click-listener setter.
        /// </summary>
        static Delegate GetSetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_Handler()
        {
            if (cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ == null)
                cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_));
            return cb_setEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_;
        }

        /// <summary>
        /// Converts both incoming references without taking ownership, then assigns the listener
        /// through the virtual property.
        /// </summary>
        static void n_SetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.EmptyViewLongPressListener = listener;
        }

        /// <summary>
        /// Gets or sets the long-press listener for empty areas entirely through the Java getter
        /// and setter shown in its Register attributes.
        /// </summary>
        public virtual unsafe global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener EmptyViewLongPressListener
        {
            [Register("getEmptyViewLongPressListener", "()Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;", "GetGetEmptyViewLongPressListenerHandler")]
            get
            {
                // The JNI signature "()L...;" means the method takes no arguments and returns an
                // object of that class.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEmptyViewLongPressListener.()Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;", this, null);
                // Ownership of the local reference passes to the returned wrapper, as in the
                // click-listener getter.
                return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEmptyViewLongPressListener>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setEmptyViewLongPressListener", "(Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;)V", "GetSetEmptyViewLongPressListener_Lcom_taltetix_weekview_WeekView_EmptyViewLongPressListener_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The same null-to-IntPtr.Zero mapping and Java.Lang.Object cast apply here as
                    // in the click-listener setter.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setEmptyViewLongPressListener.(Lcom/taltetix/weekview/WeekView$EmptyViewLongPressListener;)V", this, __args);
                }
                finally
                {
                    // Holds the listener until Java has finished with its handle, whether or not
                    // the call throws.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Connector for getEventClickListener. Only the getter is registered for this property, so
        /// this is the one handler that leads into it.
        /// </summary>
        static Delegate GetGetEventClickListenerHandler()
        {
            if (cb_getEventClickListener == null)
                cb_getEventClickListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEventClickListener));
            return cb_getEventClickListener;
        }

        /// <summary>
        /// Forwards a Java get to the managed property and returns the listener as a new local
        /// reference.
        /// </summary>
        static IntPtr n_GetEventClickListener(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.EventClickListener);
        }

        /// <summary>
        /// Exposes only a getter, so managed code cannot assign an event click listener through
        /// this property.
        /// </summary>
        public virtual unsafe global::Com.Taltetix.Weekview.WeekView.IEventClickListener EventClickListener
        {
            [Register("getEventClickListener", "()Lcom/taltetix/weekview/WeekView$EventClickListener;", "GetGetEventClickListenerHandler")]
            get
            {
                // Reads the current listener from Java on every access; nothing is cached between
                // calls.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEventClickListener.()Lcom/taltetix/weekview/WeekView$EventClickListener;", this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventClickListener>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getEventCornerRadius. The delegate shape returns an int, matching the n_
        /// handler below.
        /// </summary>
        static Delegate GetGetEventCornerRadiusHandler()
        {
            if (cb_getEventCornerRadius == null)
                cb_getEventCornerRadius = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEventCornerRadius));
            return cb_getEventCornerRadius;
        }

        /// <summary>
        /// Returns the managed property's int directly. Primitive results need no JNI reference
        /// handling.
        /// </summary>
        static int n_GetEventCornerRadius(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EventCornerRadius;
        }

        /// <summary>
        /// Connector for setEventCornerRadius. The delegate shape takes an int argument and returns
        /// nothing.
        /// </summary>
        static Delegate GetSetEventCornerRadius_IHandler()
        {
            if (cb_setEventCornerRadius_I == null)
                cb_setEventCornerRadius_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEventCornerRadius_I));
            return cb_setEventCornerRadius_I;
        }

        /// <summary>
        /// p0 arrives as a plain int from Java and is assigned through the virtual property, so a
        /// managed override sees it first.
        /// </summary>
        static void n_SetEventCornerRadius_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EventCornerRadius = p0;
        }

        /// <summary>
        /// Int-valued property whose storage lives on the Java side; both accessors are single JNI
        /// calls.
        /// </summary>
        public virtual unsafe int EventCornerRadius
        {
            [Register("getEventCornerRadius", "()I", "GetGetEventCornerRadiusHandler")]
            get
            {
                // "()I" is the JNI signature for no arguments and an int result, so
                // InvokeVirtualInt32Method returns the value as-is.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEventCornerRadius.()I", this, null);
            }
            [Register("setEventCornerRadius", "(I)V", "GetSetEventCornerRadius_IHandler")]
            set
            {
                // An int argument carries no object handle, so unlike the listener setters there
                // is nothing to keep alive and no try/finally.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // For a value of 8, __args[0] holds the int 8. The "(I)V" signature tells JNI the
                // method takes one int and returns void.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEventCornerRadius.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getEventLongPressListener, cached in its own static field like the other
        /// handlers.
        /// </summary>
        static Delegate GetGetEventLongPressListenerHandler()
        {
            if (cb_getEventLongPressListener == null)
                cb_getEventLongPressListener = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetEventLongPressListener));
            return cb_getEventLongPressListener;
        }

        /// <summary>
        /// Returns the event long-press listener to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetEventLongPressListener(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.EventLongPressListener);
        }

        /// <summary>
        /// Connector for setEventLongPressListener. It uses the reference-argument delegate shape,
        /// like the other listener setters.
        /// </summary>
        static Delegate GetSetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_Handler()
        {
            if (cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ == null)
                cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_));
            return cb_setEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_;
        }

        /// <summary>
        /// Neither reference is taken over; both remain owned by the JNI caller.
        /// </summary>
        static void n_SetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var listener = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.EventLongPressListener = listener;
        }

        /// <summary>
        /// Gets or sets the event long-press listener through the Java methods named in its
        /// Register attributes.
        /// </summary>
        public virtual unsafe global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener EventLongPressListener
        {
            [Register("getEventLongPressListener", "()Lcom/taltetix/weekview/WeekView$EventLongPressListener;", "GetGetEventLongPressListenerHandler")]
            get
            {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getEventLongPressListener.()Lcom/taltetix/weekview/WeekView$EventLongPressListener;", this, null);
                // Wraps the returned local reference and takes ownership of it. A Java null
                // becomes null.
                return global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView.IEventLongPressListener>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setEventLongPressListener", "(Lcom/taltetix/weekview/WeekView$EventLongPressListener;)V", "GetSetEventLongPressListener_Lcom_taltetix_weekview_WeekView_EventLongPressListener_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Null clears the Java-side listener by passing IntPtr.Zero; a non-null value
                    // must be a Java.Lang.Object.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setEventLongPressListener.(Lcom/taltetix/weekview/WeekView$EventLongPressListener;)V", this, __args);
                }
                finally
                {
                    // Keeps the wrapper alive across the Java call, so its handle stays valid
                    // until setEventLongPressListener returns.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Connector for getEventMarginVertical, using the int-returning delegate shape.
        /// </summary>
        static Delegate GetGetEventMarginVerticalHandler()
        {
            if (cb_getEventMarginVertical == null)
                cb_getEventMarginVertical = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEventMarginVertical));
            return cb_getEventMarginVertical;
        }

        /// <summary>
        /// Reads the managed property so a subclass override of EventMarginVertical answers the
        /// Java caller.
        /// </summary>
        static int n_GetEventMarginVertical(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EventMarginVertical;
        }

        /// <summary>
        /// Connector for setEventMarginVertical, using the int-argument delegate shape.
        /// </summary>
        static Delegate GetSetEventMarginVertical_IHandler()
        {
            if (cb_setEventMarginVertical_I == null)
                cb_setEventMarginVertical_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEventMarginVertical_I));
            return cb_setEventMarginVertical_I;
        }

        /// <summary>
        /// Forwards the int from Java into the managed property setter unchanged.
        /// </summary>
        static void n_SetEventMarginVertical_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EventMarginVertical = p0;
        }

        /// <summary>
        /// Int property backed by the Java view; the value is neither range-checked nor converted
        /// here, so negative numbers pass straight through.
        /// </summary>
        public virtual unsafe int EventMarginVertical
        {
            [Register("getEventMarginVertical", "()I", "GetGetEventMarginVerticalHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEventMarginVertical.()I", this, null);
            }
            [Register("setEventMarginVertical", "(I)V", "GetSetEventMarginVertical_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // Passes the value in the one stack slot; for example, 4 reaches Java as the int
                // 4.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEventMarginVertical.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getEventPadding, built once and reused for every later registration
        /// lookup.
        /// </summary>
        static Delegate GetGetEventPaddingHandler()
        {
            if (cb_getEventPadding == null)
                cb_getEventPadding = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEventPadding));
            return cb_getEventPadding;
        }

        /// <summary>
        /// Answers Java's getEventPadding call with the managed property's value.
        /// </summary>
        static int n_GetEventPadding(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EventPadding;
        }

        /// <summary>
        /// Connector for setEventPadding, which takes an int argument.
        /// </summary>
        static Delegate GetSetEventPadding_IHandler()
        {
            if (cb_setEventPadding_I == null)
                cb_setEventPadding_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEventPadding_I));
            return cb_setEventPadding_I;
        }

        /// <summary>
        /// Routes Java's setEventPadding call through the managed virtual setter.
        /// </summary>
        static void n_SetEventPadding_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EventPadding = p0;
        }

        /// <summary>
        /// Int property read and written only through the Java getEventPadding and setEventPadding
        /// methods.
        /// </summary>
        public virtual unsafe int EventPadding
        {
            [Register("getEventPadding", "()I", "GetGetEventPaddingHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEventPadding.()I", this, null);
            }
            [Register("setEventPadding", "(I)V", "GetSetEventPadding_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEventPadding.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getEventTextColor, returning an int to Java.
        /// </summary>
        static Delegate GetGetEventTextColorHandler()
        {
            if (cb_getEventTextColor == null)
                cb_getEventTextColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEventTextColor));
            return cb_getEventTextColor;
        }

        /// <summary>
        /// Returns the managed EventTextColor value to the Java caller with no conversion.
        /// </summary>
        static int n_GetEventTextColor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EventTextColor;
        }

        /// <summary>
        /// Connector for setEventTextColor, taking an int from Java.
        /// </summary>
        static Delegate GetSetEventTextColor_IHandler()
        {
            if (cb_setEventTextColor_I == null)
                cb_setEventTextColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEventTextColor_I));
            return cb_setEventTextColor_I;
        }

        /// <summary>
        /// Assigns the incoming int through the virtual property, which in the base class calls
        /// Java again.
        /// </summary>
        static void n_SetEventTextColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EventTextColor = p0;
        }

        /// <summary>
        /// Int property; the whole 32-bit value is passed both ways unchanged, with no range check.
        /// </summary>
        public virtual unsafe int EventTextColor
        {
            [Register("getEventTextColor", "()I", "GetGetEventTextColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEventTextColor.()I", this, null);
            }
            [Register("setEventTextColor", "(I)V", "GetSetEventTextColor_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEventTextColor.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getEventTextSize, int-returning.
        /// </summary>
        static Delegate GetGetEventTextSizeHandler()
        {
            if (cb_getEventTextSize == null)
                cb_getEventTextSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetEventTextSize));
            return cb_getEventTextSize;
        }

        /// <summary>
        /// Supplies Java with the managed EventTextSize value.
        /// </summary>
        static int n_GetEventTextSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EventTextSize;
        }

        /// <summary>
        /// Connector for setEventTextSize, int-argument.
        /// </summary>
        static Delegate GetSetEventTextSize_IHandler()
        {
            if (cb_setEventTextSize_I == null)
                cb_setEventTextSize_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetEventTextSize_I));
            return cb_setEventTextSize_I;
        }

        /// <summary>
        /// Passes Java's int to the managed setter, so overrides in a subclass run.
        /// </summary>
        static void n_SetEventTextSize_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EventTextSize = p0;
        }

        /// <summary>
        /// Int property backed by Java. The value is an int, not a float, so fractional sizes
        /// cannot be passed through it.
        /// </summary>
        public virtual unsafe int EventTextSize
        {
            [Register("getEventTextSize", "()I", "GetGetEventTextSizeHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getEventTextSize.()I", this, null);
            }
            [Register("setEventTextSize", "(I)V", "GetSetEventTextSize_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setEventTextSize.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getFirstDayOfWeek, int-returning.
        /// </summary>
        static Delegate GetGetFirstDayOfWeekHandler()
        {
            if (cb_getFirstDayOfWeek == null)
                cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFirstDayOfWeek));
            return cb_getFirstDayOfWeek;
        }

        /// <summary>
        /// Returns the managed FirstDayOfWeek to Java.
        /// </summary>
        static int n_GetFirstDayOfWeek(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstDayOfWeek;
        }

        /// <summary>
        /// Connector for setFirstDayOfWeek, int-argument.
        /// </summary>
        static Delegate GetSetFirstDayOfWeek_IHandler()
        {
            if (cb_setFirstDayOfWeek_I == null)
                cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFirstDayOfWeek_I));
            return cb_setFirstDayOfWeek_I;
        }

        /// <summary>
        /// Sends Java's value through the managed property setter.
        /// </summary>
        static void n_SetFirstDayOfWeek_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FirstDayOfWeek = p0;
        }

        /// <summary>
        /// Int property. The accessors forward any int unchanged, so the accepted range is whatever
        /// the Java setter allows.
        /// </summary>
        public virtual unsafe int FirstDayOfWeek
        {
            [Register("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getFirstDayOfWeek.()I", this, null);
            }
            [Register("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFirstDayOfWeek.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getFirstVisibleDay. Only the getter is registered, and the delegate
        /// returns an object reference.
        /// </summary>
        static Delegate GetGetFirstVisibleDayHandler()
        {
            if (cb_getFirstVisibleDay == null)
                cb_getFirstVisibleDay = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetFirstVisibleDay));
            return cb_getFirstVisibleDay;
        }

        /// <summary>
        /// Returns the managed Calendar as a new local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetFirstVisibleDay(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.FirstVisibleDay);
        }

        /// <summary>
        /// Read-only Calendar property; only a getter is declared, so it cannot be assigned through
        /// this property.
        /// </summary>
        public virtual unsafe global::Java.Util.Calendar FirstVisibleDay
        {
            [Register("getFirstVisibleDay", "()Ljava/util/Calendar;", "GetGetFirstVisibleDayHandler")]
            get
            {
                // The "()Ljava/util/Calendar;" signature returns an object, so the result arrives
                // as a local reference.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getFirstVisibleDay.()Ljava/util/Calendar;", this, null);
                // Wraps the local reference as a Java.Util.Calendar and takes ownership of it. A
                // Java null gives null.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector for getFirstVisibleHour, whose delegate shape returns a double.
        /// </summary>
        static Delegate GetGetFirstVisibleHourHandler()
        {
            if (cb_getFirstVisibleHour == null)
                cb_getFirstVisibleHour = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_D(n_GetFirstVisibleHour));
            return cb_getFirstVisibleHour;
        }

        /// <summary>
        /// Returns the managed double directly; primitives need no handle conversion.
        /// </summary>
        static double n_GetFirstVisibleHour(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstVisibleHour;
        }

        /// <summary>
        /// Read-only double property; only a getter is declared here.
        /// </summary>
        public virtual unsafe double FirstVisibleHour
        {
            [Register("getFirstVisibleHour", "()D", "GetGetFirstVisibleHourHandler")]
            get
            {
                // "()D" means no arguments and a double result. A value such as 7.5 crosses
                // unchanged, without rounding to an int.
                return _members.InstanceMethods.InvokeVirtualDoubleMethod("getFirstVisibleHour.()D", this, null);
            }
        }

        /// <summary>
        /// Connector for getFutureBackgroundColor, int-returning.
        /// </summary>
        static Delegate GetGetFutureBackgroundColorHandler()
        {
            if (cb_getFutureBackgroundColor == null)
                cb_getFutureBackgroundColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFutureBackgroundColor));
            return cb_getFutureBackgroundColor;
        }

        /// <summary>
        /// Hands the managed FutureBackgroundColor value back to Java.
        /// </summary>
        static int n_GetFutureBackgroundColor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FutureBackgroundColor;
        }

        /// <summary>
        /// Connector for setFutureBackgroundColor, int-argument.
        /// </summary>
        static Delegate GetSetFutureBackgroundColor_IHandler()
        {
            if (cb_setFutureBackgroundColor_I == null)
                cb_setFutureBackgroundColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFutureBackgroundColor_I));
            return cb_setFutureBackgroundColor_I;
        }

        /// <summary>
        /// Routes Java's setter call through the managed virtual property.
        /// </summary>
        static void n_SetFutureBackgroundColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FutureBackgroundColor = p0;
        }

        /// <summary>
        /// Int property kept on the Java side and reached with one JNI call per access.
        /// </summary>
        public virtual unsafe int FutureBackgroundColor
        {
            [Register("getFutureBackgroundColor", "()I", "GetGetFutureBackgroundColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getFutureBackgroundColor.()I", this, null);
            }
            [Register("setFutureBackgroundColor", "(I)V", "GetSetFutureBackgroundColor_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFutureBackgroundColor.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getFutureWeekendBackgroundColor, int-returning.
        /// </summary>
        static Delegate GetGetFutureWeekendBackgroundColorHandler()
        {
            if (cb_getFutureWeekendBackgroundColor == null)
                cb_getFutureWeekendBackgroundColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFutureWeekendBackgroundColor));
            return cb_getFutureWeekendBackgroundColor;
        }

        /// <summary>
        /// Returns the managed FutureWeekendBackgroundColor value to Java.
        /// </summary>
        static int n_GetFutureWeekendBackgroundColor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FutureWeekendBackgroundColor;
        }

        /// <summary>
        /// Connector for setFutureWeekendBackgroundColor, int-argument.
        /// </summary>
        static Delegate GetSetFutureWeekendBackgroundColor_IHandler()
        {
            if (cb_setFutureWeekendBackgroundColor_I == null)
                cb_setFutureWeekendBackgroundColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFutureWeekendBackgroundColor_I));
            return cb_setFutureWeekendBackgroundColor_I;
        }

        /// <summary>
        /// Passes Java's int into the managed setter.
        /// </summary>
        static void n_SetFutureWeekendBackgroundColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FutureWeekendBackgroundColor = p0;
        }

        /// <summary>
        /// Int property whose getter and setter each make one JNI call to the matching Java method.
        /// </summary>
        public virtual unsafe int FutureWeekendBackgroundColor
        {
            [Register("getFutureWeekendBackgroundColor", "()I", "GetGetFutureWeekendBackgroundColorHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getFutureWeekendBackgroundColor.()I", this, null);
            }
            [Register("setFutureWeekendBackgroundColor", "(I)V", "GetSetFutureWeekendBackgroundColor_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFutureWeekendBackgroundColor.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for getHeaderColumnBackgroundColor, built once and cached like every other
        /// connector here.
        /// </summary>
        static Delegate GetGetHeaderColumnBackgroundColorHandler()
        {
            if (cb_getHeaderColumnBackgroundColor == null)
                cb_getHeaderColumnBackgroundColor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetHeaderColumnBackgroundColor));
            return cb_getHeaderColumnBackgroundColor;
        }

        /// <summary>
        /// Answers Java's getHeaderColumnBackgroundColor call with the managed property value.
        /// </summary>
        static int n_GetHeaderColumnBackgroundColor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HeaderColumnBackgroundColor;
        }

        /// <summary>
        /// Connector for setHeaderColumnBackgroundColor, with the int-argument delegate shape.
        /// </summary>
        static Delegate GetSetHeaderColumnBackgroundColor_IHandler()
        {
            if (cb_setHeaderColumnBackgroundColor_I == null)
                cb_setHeaderColumnBackgroundColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetHeaderColumnBackgroundColor_I));
            return cb_setHeaderColumnBackgroundColor_I;
        }

        /// <summary>
        /// Converts the JNI this handle without taking ownership, then assigns Java's int through
        /// the managed property.
        /// </summary>
        static void n_SetHeaderColumnBackgroundColor_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Taltetix.Weekview.WeekView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HeaderColumnBackgroundColor = p0;
        }
    }
}
