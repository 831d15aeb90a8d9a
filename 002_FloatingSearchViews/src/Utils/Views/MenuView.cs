/*
 * Wraps a Java MenuView, which is a LinearLayout, so that managed code can create it, read its
 * current menu items and visible width, reset it, recolor it, show or hide its if-room items and
 * listen for changes in its visible width. On first use, each managed member looks up a JNI method
 * ID and caches it. It then calls the Java method virtually when the runtime type is exactly
 * MenuView, and non-virtually on ThresholdClass when the object is a managed subclass, so that a
 * managed override is not entered again. The static n_ methods, which the Java runtime gets
 * through the Get...Handler methods, send Java calls back into the virtual managed members, and
 * that is how a subclass override takes effect. The VisibleWidthChanged event sits on top of
 * SetOnVisibleWidthChangedListener through one shared implementor object, which passes each Java
 * callback on to the managed handlers.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Runtime;
using Android.Support.V7.View.Menu;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Util;
using Java.Lang;
using Object = Java.Lang.Object;
using Android.OS;
using V4View = Android.Support.V4.View;

namespace FloatingSearchViews.Utils.Views {
    /// <summary>
    /// Maps this managed type onto the existing Java class of the same registered name;
    /// DoNotGenerateAcw marks that Java class as already present, not one to be produced for this
    /// type.
    /// </summary>
    [global::Android.Runtime.Register ("com/arlib/floatingsearchview/util/view/MenuView", DoNotGenerateAcw=true)]
    public class MenuView : LinearLayout {
        /// <summary>
        /// Cached JNI class reference; it stays IntPtr.Zero until class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Passes the cache by ref to FindClass, so the class lookup happens once and later reads
        /// return the stored handle.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/arlib/floatingsearchview/util/view/MenuView", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class used as the target of non-virtual calls whenever the instance is a
        /// managed subclass of MenuView.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Every member compares GetType() with this value to choose between virtual and
        /// non-virtual dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MenuView); }
        }

        /// <summary>
        /// Wraps a Java instance that already exists; transfer decides whether this peer takes
        /// ownership of the reference it is given.
        /// </summary>
        protected MenuView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Constructor method ID, resolved only on the exact-MenuView path and then reused by later
        /// constructions.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MenuView (global::Android.Content.Context context)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a Java instance is already bound to this peer, no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // One stack slot holds the context argument for the Java constructor.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // For a managed subclass, the instance is created from the Java class registered for
            // that subclass, found by type and signature, so that the subclass's own Java peer is
            // built and not a plain MenuView.
            if (GetType () != typeof (MenuView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs only after SetHandle, so the peer already owns the
                // handle if the constructor calls back into managed code.
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
                return;
            }

            // Exact MenuView: the constructor ID is looked up on the first construction and reused
            // after that.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
            // StartCreateInstance allocates the Java object; TransferLocalRef hands its local
            // reference to this peer, which is then responsible for it.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
        }

        /// <summary>
        /// Cached ID for the two-argument constructor; this is the one layout inflation uses, since
        /// it supplies an AttributeSet.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe MenuView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Two slots, in the same order as the "(Context;AttributeSet;)V" signature: the
            // context first, then attrs.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (attrs);
            // Same split as the one-argument constructor: a subclass builds its own Java peer, and
            // an exact MenuView uses the cached ID.
            if (GetType () != typeof (MenuView)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }

            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }

        /// <summary>
        /// Cached delegate that Java calls to reach the managed getter; it is created at most once.
        /// </summary>
        static Delegate cb_getCurrentMenuItems;
        /// <summary>
        /// Named in the Register attribute on CurrentMenuItems, so the runtime calls this handler
        /// when a managed subclass overrides the getter and the Java side needs a callback.
        /// </summary>
        static Delegate GetGetCurrentMenuItemsHandler ()
        {
            if (cb_getCurrentMenuItems == null)
                cb_getCurrentMenuItems = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentMenuItems);
            return cb_getCurrentMenuItems;
        }

        /// <summary>
        /// Looks up the managed peer for the Java this without taking ownership. It then reads the
        /// virtual property so that any override applies, and converts the managed list into a
        /// local JNI reference for Java to receive.
        /// </summary>
        static IntPtr n_GetCurrentMenuItems (IntPtr jnienv, IntPtr native__this)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Android.Support.V7.View.Menu.MenuItemImpl>.ToLocalJniHandle (__this.CurrentMenuItems);
        }

        static IntPtr id_getCurrentMenuItems;
        public virtual unsafe global::System.Collections.Generic.IList<Android.Support.V7.View.Menu.MenuItemImpl> CurrentMenuItems {
            [Register("getCurrentMenuItems", "()Ljava/util/List;", "GetGetCurrentMenuItemsHandler")]
            get {
                // The method ID is resolved against class_ref once, and every exact-type call
                // after that uses it.
                if (id_getCurrentMenuItems == IntPtr.Zero)
                    id_getCurrentMenuItems = JNIEnv.GetMethodID (class_ref, "getCurrentMenuItems", "()Ljava/util/List;");
                // For an exact MenuView, a normal virtual call is made, and TransferLocalRef gives
                // the returned java.util.List reference to the JavaList wrapper.
                if (GetType () == ThresholdType)
                    return JavaList<global::Android.Support.V7.View.Menu.MenuItemImpl>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCurrentMenuItems), JniHandleOwnership.TransferLocalRef);
                // For a subclass, the call is non-virtual on ThresholdClass. This method ID is
                // looked up again on every call, not cached.
                return JavaList<global::Android.Support.V7.View.Menu.MenuItemImpl>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentMenuItems", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Callback delegate for getVisibleWidth, filled on first request.
        /// </summary>
        static Delegate cb_getVisibleWidth;
        static Delegate GetGetVisibleWidthHandler ()
        {
            if (cb_getVisibleWidth == null)
                cb_getVisibleWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVisibleWidth);
            return cb_getVisibleWidth;
        }

        /// <summary>
        /// Returns the int from the managed property unchanged; an int needs no conversion across
        /// JNI.
        /// </summary>
        static int n_GetVisibleWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VisibleWidth;
        }

        /// <summary>
        /// Cached ID for the "()I" getter; the signature must match the Java method exactly or the
        /// lookup fails.
        /// </summary>
        static IntPtr id_getVisibleWidth;
        public virtual unsafe global::System.Int32 VisibleWidth {
            [Register("getVisibleWidth", "()I" , "GetGetVisibleWidthHandler")]
            get {
                if (id_getVisibleWidth == IntPtr.Zero)
                    id_getVisibleWidth = JNIEnv.GetMethodID (class_ref, "getVisibleWidth", "()I");
                // A subclass takes the non-virtual branch so that its own override of VisibleWidth
                // does not call itself again through Java.
                if (GetType () == ThresholdType)
                    return JNIEnv.CallIntMethod (Handle, id_getVisibleWidth);
                return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisibleWidth", "()I"));
            }
        }

        /// <summary>
        /// Callback delegate for hideIfRoomItems; the _Z suffix follows the single JNI boolean
        /// parameter.
        /// </summary>
        static Delegate cb_hideIfRoomItems_Z;
        static Delegate GetHideIfRoomItems_ZHandler ()
        {
            if (cb_hideIfRoomItems_Z == null)
                cb_hideIfRoomItems_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_HideIfRoomItems_Z);
            return cb_hideIfRoomItems_Z;
        }

        /// <summary>
        /// Receives the Java boolean as a managed bool and forwards it to the virtual method, so
        /// subclass overrides see the same flag.
        /// </summary>
        static void n_HideIfRoomItems_Z (IntPtr jnienv, IntPtr native__this, bool withAnim)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.HideIfRoomItems (withAnim);
        }

        static IntPtr id_hideIfRoomItems_Z;
        [Register("hideIfRoomItems", "(Z)V", "GetHideIfRoomItems_ZHandler")]
        public virtual unsafe void HideIfRoomItems (bool withAnim)
        {
            // The ID is resolved once for the "(Z)V" signature.
            if (id_hideIfRoomItems_Z == IntPtr.Zero)
                id_hideIfRoomItems_Z = JNIEnv.GetMethodID (class_ref, "hideIfRoomItems", "(Z)V");
            // One slot carries withAnim as a JNI boolean.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (withAnim);
            // Exact type: virtual call, then return, so the non-virtual path below is not also
            // taken.
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_hideIfRoomItems_Z, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hideIfRoomItems", "(Z)V"), __args);
        }

        /// <summary>
        /// Callback delegate for reset(int, int).
        /// </summary>
        static Delegate cb_reset_II;
        static Delegate GetReset_IIHandler ()
        {
            if (cb_reset_II == null)
                cb_reset_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_Reset_II);
            return cb_reset_II;
        }

        /// <summary>
        /// Both ints arrive in Java parameter order: the menu value first, then availWidth.
        /// </summary>
        static void n_Reset_II (IntPtr jnienv, IntPtr native__this, int menu, int availWidth)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reset (menu, availWidth);
        }

        static IntPtr id_reset_II;
        [Register("reset", "(II)V", "GetReset_IIHandler")]
        public virtual unsafe void Reset (int menu, int availWidth)
        {
            // The ID is resolved once for the "(II)V" signature.
            if (id_reset_II == IntPtr.Zero)
                id_reset_II = JNIEnv.GetMethodID (class_ref, "reset", "(II)V");
            // The slot order must follow "(II)V": menu goes in slot 0 and availWidth in slot 1,
            // and swapping them would pass each value to the wrong Java parameter.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (menu);
            __args [1] = new JValue (availWidth);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_reset_II, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "(II)V"), __args);
        }

        /// <summary>
        /// Callback delegate for setActionIconColor, filled on first request.
        /// </summary>
        static Delegate cb_setActionIconColor_I;
        static Delegate GetSetActionIconColor_IHandler ()
        {
            if (cb_setActionIconColor_I == null)
                cb_setActionIconColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetActionIconColor_I);
            return cb_setActionIconColor_I;
        }

        /// <summary>
        /// Forwards the color int from Java to the virtual managed setter.
        /// </summary>
        static void n_SetActionIconColor_I (IntPtr jnienv, IntPtr native__this, int actionColor)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetActionIconColor (actionColor);
        }

        static IntPtr id_setActionIconColor_I;
        [Register("setActionIconColor", "(I)V", "GetSetActionIconColor_IHandler")]
        public virtual unsafe void SetActionIconColor (int actionColor)
        {
            // Cached ID for the "(I)V" setter.
            if (id_setActionIconColor_I == IntPtr.Zero)
                id_setActionIconColor_I = JNIEnv.GetMethodID (class_ref, "setActionIconColor", "(I)V");
            JValue* __args = stackalloc JValue [1];
            // The color travels as a plain JNI int, so whatever int the caller passes reaches Java
            // unchanged.
            __args [0] = new JValue (actionColor);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_setActionIconColor_I, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActionIconColor", "(I)V"), __args);
        }

        /// <summary>
        /// Callback delegate for setMenuCallback, which takes one object parameter.
        /// </summary>
        static Delegate cb_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_;
        static Delegate GetSetMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_Handler ()
        {
            if (cb_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_ == null)
                cb_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_);
            return cb_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_;
        }

        /// <summary>
        /// Both handles are turned into managed objects without taking ownership, because Java
        /// still holds the references it passed in.
        /// </summary>
        static void n_SetMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_menuCallback)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Support.V7.View.Menu.MenuBuilder.ICallback menuCallback = global::Java.Lang.Object.GetObject<global::Android.Support.V7.View.Menu.MenuBuilder.ICallback> (native_menuCallback, JniHandleOwnership.DoNotTransfer);
            __this.SetMenuCallback (menuCallback);
        }

        static IntPtr id_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_;
        [Register("setMenuCallback", "(Landroid/support/v7/view/menu/MenuBuilder$Callback;)V", "GetSetMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_Handler")]
        public virtual unsafe void SetMenuCallback (Android.Support.V7.View.Menu.MenuBuilder.ICallback menuCallback)
        {
            // The ID is resolved once for the MenuBuilder$Callback signature.
            if (id_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_ == IntPtr.Zero)
                id_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_ = JNIEnv.GetMethodID (class_ref, "setMenuCallback", "(Landroid/support/v7/view/menu/MenuBuilder$Callback;)V");
            JValue* __args = stackalloc JValue [1];
            // JValue wraps the callback's Java handle, so only an object with a Java peer can be
            // passed.
            __args [0] = new JValue (menuCallback);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_setMenuCallback_Landroid_support_v7_view_menu_MenuBuilder_Callback_, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMenuCallback", "(Landroid/support/v7/view/menu/MenuBuilder$Callback;)V"), __args);
        }

        /// <summary>
        /// The Java method is setOnVisibleWidthChanged, while the managed method adds "Listener";
        /// the field name follows the Java name.
        /// </summary>
        static Delegate cb_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_;
        static Delegate GetSetOnVisibleWidthChangedListener_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_Handler ()
        {
            if (cb_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_ == null)
                cb_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnVisibleWidthChangedListener_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_);
            return cb_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_;
        }

        /// <summary>
        /// Converts the Java listener handle to the managed interface, using the invoker type
        /// registered on that interface when no managed object exists, and forwards it to the
        /// virtual setter.
        /// </summary>
        static void n_SetOnVisibleWidthChangedListener_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnVisibleWidthChangedListener (listener);
        }

        static IntPtr id_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_;
        /// <summary>
        /// The Register string must keep the Java name setOnVisibleWidthChanged, not the managed
        /// method name, or the method lookup and callback binding fail.
        /// </summary>
        [Register("setOnVisibleWidthChanged", "(Lcom/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener;)V", "GetSetOnVisibleWidthChangedListener_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_Handler")]
        public virtual unsafe void SetOnVisibleWidthChangedListener (global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener listener)
        {
            if (id_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_ == IntPtr.Zero)
                id_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnVisibleWidthChanged", "(Lcom/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener;)V");
            JValue* __args = stackalloc JValue [1];
            // The listener is passed by its Java handle; the event's remove path passes null here
            // to unregister.
            __args [0] = new JValue (listener);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_setOnVisibleWidthChanged_Lcom_arlib_floatingsearchview_util_view_MenuView_OnVisibleWidthChangedListener_, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnVisibleWidthChanged", "(Lcom/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener;)V"), __args);
        }

        /// <summary>
        /// Callback delegate for setOverflowColor, filled on first request.
        /// </summary>
        static Delegate cb_setOverflowColor_I;
        static Delegate GetSetOverflowColor_IHandler ()
        {
            if (cb_setOverflowColor_I == null)
                cb_setOverflowColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOverflowColor_I);
            return cb_setOverflowColor_I;
        }

        /// <summary>
        /// Forwards the overflow color int to the virtual managed setter.
        /// </summary>
        static void n_SetOverflowColor_I (IntPtr jnienv, IntPtr native__this, int overflowColor)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetOverflowColor (overflowColor);
        }

        static IntPtr id_setOverflowColor_I;
        [Register("setOverflowColor", "(I)V", "GetSetOverflowColor_IHandler")]
        public virtual unsafe void SetOverflowColor (int overflowColor)
        {
            // Cached ID for this "(I)V" setter; it is kept apart from the action-color ID because
            // the two are different Java methods with the same signature.
            if (id_setOverflowColor_I == IntPtr.Zero)
                id_setOverflowColor_I = JNIEnv.GetMethodID (class_ref, "setOverflowColor", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (overflowColor);
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_setOverflowColor_I, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOverflowColor", "(I)V"), __args);
        }

        /// <summary>
        /// Callback delegate for showIfRoomItems, the counterpart of hideIfRoomItems.
        /// </summary>
        static Delegate cb_showIfRoomItems_Z;
        static Delegate GetShowIfRoomItems_ZHandler ()
        {
            if (cb_showIfRoomItems_Z == null)
                cb_showIfRoomItems_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowIfRoomItems_Z);
            return cb_showIfRoomItems_Z;
        }

        /// <summary>
        /// Forwards withAnim to the virtual managed method.
        /// </summary>
        static void n_ShowIfRoomItems_Z (IntPtr jnienv, IntPtr native__this, bool withAnim)
        {
            global::FloatingSearchViews.Utils.Views.MenuView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowIfRoomItems (withAnim);
        }

        static IntPtr id_showIfRoomItems_Z;
        [Register("showIfRoomItems", "(Z)V", "GetShowIfRoomItems_ZHandler")]
        public virtual unsafe void ShowIfRoomItems (bool withAnim)
        {
            // The ID is resolved once for the "(Z)V" signature.
            if (id_showIfRoomItems_Z == IntPtr.Zero)
                id_showIfRoomItems_Z = JNIEnv.GetMethodID (class_ref, "showIfRoomItems", "(Z)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (withAnim);
            // Exact type: virtual call; otherwise the non-virtual call on ThresholdClass below is
            // used.
            if (GetType () == ThresholdType) {
                JNIEnv.CallVoidMethod (Handle, id_showIfRoomItems_Z, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showIfRoomItems", "(Z)V"), __args);
        }

        /// <summary>
        /// Weak reference to the implementor currently registered with Java; while it is alive,
        /// EventHelper reuses it, so all event handlers share one Java listener.
        /// </summary>
        WeakReference weak_implementor_SetOnVisibleWidthChangedListener;

        public event EventHandler<VisibleWidthChangedEventArgs> VisibleWidthChanged {
            // When no live implementor exists, AddEventHandler creates one through
            // __CreateIOnVisibleWidthChangedListenerImplementor and registers it through
            // SetOnVisibleWidthChangedListener; in either case value is then added to its Handler.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener, global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListenerImplementor>(
                        ref weak_implementor_SetOnVisibleWidthChangedListener,
                        __CreateIOnVisibleWidthChangedListenerImplementor,
                        SetOnVisibleWidthChangedListener,
                        __h => __h.Handler += value);
            }
            // Removes value from the implementor's Handler; once __IsEmpty reports no handlers
            // left, SetOnVisibleWidthChangedListener(null) unregisters the Java listener.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener, global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListenerImplementor>(
                        ref weak_implementor_SetOnVisibleWidthChangedListener,
                        global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListenerImplementor.__IsEmpty,
                        __v => SetOnVisibleWidthChangedListener (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Builds the implementor with this view as the sender reported on every event.
        /// </summary>
        global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListenerImplementor __CreateIOnVisibleWidthChangedListenerImplementor ()
        {
            return new global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListenerImplementor (this);
        }

        /// <summary>
        /// The third Register argument names the invoker type, which is used to wrap Java objects
        /// that implement this interface but have no managed peer.
        /// </summary>
        [global::Android.Runtime.Register ("com/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener", "", "FloatingSearchViews.Utils.Views.MenuView/IOnVisibleWidthChangedListenerInvoker")]
        public interface IOnVisibleWidthChangedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {
            /// <summary>
            /// Points to the invoker's handler, so a Java call on a managed implementation reaches
            /// OnItemsMenuVisibleWidthChanged.
            /// </summary>
            [Android.Runtime.Register("onItemsMenuVisibleWidthChanged", "(I)V", "GetOnItemsMenuVisibleWidthChanged_IHandler:FloatingSearchViews.Utils.Views.MenuView/IOnVisibleWidthChangedListenerInvoker, FloatingSearchView")]
            void OnItemsMenuVisibleWidthChanged (int newVisibleWidth);
        }

        /// <summary>
        /// Managed view of a Java object that implements the listener interface, used when Java
        /// passes a listener that was not created in managed code.
        /// </summary>
        [global::Android.Runtime.Register ("com/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener", DoNotGenerateAcw=true)]
        internal class IOnVisibleWidthChangedListenerInvoker : global::Java.Lang.Object, IOnVisibleWidthChangedListener {
            /// <summary>
            /// Static interface class reference used only by Validate to check handles; it is
            /// separate from the per-instance class_ref.
            /// </summary>
            static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/util/view/MenuView$OnVisibleWidthChangedListener");

            /// <summary>
            /// Returns the runtime class of the wrapped object, not the interface, so method IDs
            /// are resolved against the concrete implementation.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (IOnVisibleWidthChangedListenerInvoker); }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class; it is set in the constructor
            /// and released in Dispose.
            /// </summary>
            IntPtr class_ref;
    
            /// <summary>
            /// Returns the managed object for a handle, creating an invoker when no peer exists.
            /// </summary>
            public static IOnVisibleWidthChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnVisibleWidthChangedListener> (handle, transfer);
            }
    
            /// <summary>
            /// Runs inside the base-constructor argument, so a handle that does not implement the
            /// interface throws InvalidCastException before anything is bound.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                                JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.util.view.MenuView.OnVisibleWidthChangedListener"));
                return handle;
            }
    
            /// <summary>
            /// Deletes the global class reference and sets it to zero, so a second Dispose does not
            /// delete it again.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
    
            /// <summary>
            /// Validate runs first; only a handle that passes is handed to the base constructor.
            /// </summary>
            public IOnVisibleWidthChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is made global so it stays valid
                // after the current JNI frame; the local one is then deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
    
            /// <summary>
            /// Callback delegate that Java uses to call a managed implementation of
            /// onItemsMenuVisibleWidthChanged.
            /// </summary>
            static Delegate cb_onItemsMenuVisibleWidthChanged_I;
            static Delegate GetOnItemsMenuVisibleWidthChanged_IHandler ()
            {
                if (cb_onItemsMenuVisibleWidthChanged_I == null)
                    cb_onItemsMenuVisibleWidthChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnItemsMenuVisibleWidthChanged_I);
                return cb_onItemsMenuVisibleWidthChanged_I;
            }
    
            /// <summary>
            /// Resolves the managed implementation of the Java this and passes the new width to it.
            /// </summary>
            static void n_OnItemsMenuVisibleWidthChanged_I (IntPtr jnienv, IntPtr native__this, int newVisibleWidth)
            {
                global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Utils.Views.MenuView.IOnVisibleWidthChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnItemsMenuVisibleWidthChanged (newVisibleWidth);
            }
    
            /// <summary>
            /// This is an instance field, not a static one, because the ID is resolved against this
            /// instance's class_ref and different implementations can have different classes.
            /// </summary>
            IntPtr id_onItemsMenuVisibleWidthChanged_I;
            public unsafe void OnItemsMenuVisibleWidthChanged (int newVisibleWidth)
            {
                if (id_onItemsMenuVisibleWidthChanged_I == IntPtr.Zero)
                    id_onItemsMenuVisibleWidthChanged_I = JNIEnv.GetMethodID (class_ref, "onItemsMenuVisibleWidthChanged", "(I)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (newVisibleWidth);
                // The call is always virtual on the Java object; there is no subclass branch here.
                JNIEnv.CallVoidMethod (Handle, id_onItemsMenuVisibleWidthChanged_I, __args);
            }
    
        }

        /// <summary>
        /// Carries the width that Java reported to handlers of VisibleWidthChanged.
        /// </summary>
        public class VisibleWidthChangedEventArgs : global::System.EventArgs {

            public VisibleWidthChangedEventArgs (int newVisibleWidth)
            {
                this.newVisibleWidth = newVisibleWidth;
            }

            int newVisibleWidth;
            public int NewVisibleWidth {
                get { return newVisibleWidth; }
            }
        }

        /// <summary>
        /// Registers a Java class for the implementor, and Java calls that class when the visible
        /// width changes.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/arlib/floatingsearchview/util/view/MenuView_OnVisibleWidthChangedListenerImplementor")]
        internal sealed class IOnVisibleWidthChangedListenerImplementor : global::Java.Lang.Object, IOnVisibleWidthChangedListener {

            /// <summary>
            /// The MenuView that created the implementor; it is passed as sender on each event.
            /// </summary>
            object sender;

            /// <summary>
            /// Base receives the new Java object's local reference, and FinishCreateInstance then
            /// runs the no-argument Java constructor.
            /// </summary>
            public IOnVisibleWidthChangedListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/util/view/MenuView_OnVisibleWidthChangedListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Multicast delegate that the event accessors add to and remove from; when it is null,
            /// no handler is attached.
            /// </summary>
            public EventHandler<VisibleWidthChangedEventArgs> Handler;

            public void OnItemsMenuVisibleWidthChanged (int newVisibleWidth)
            {
                // Copies the delegate to a local first, so a handler removed between the null
                // check and the call cannot cause a null invocation.
                var __h = this.Handler;
                if (__h != null)
                    __h (sender, new VisibleWidthChangedEventArgs (newVisibleWidth));
            }

            /// <summary>
            /// True once the last handler is gone, which tells RemoveEventHandler to unregister the
            /// Java listener.
            /// </summary>
            internal static bool __IsEmpty (IOnVisibleWidthChangedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
