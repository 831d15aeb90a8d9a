/*
 * Exposes the static helpers of the Java class com/arlib/floatingsearchview/util/Util to C# by
 * forwarding each call through JNI. Every static method follows the same order: resolve the Java
 * method ID once and cache it in its own static field, pack the arguments into a stack-allocated
 * JValue array, call the static Java method on the class handle from class_ref, and hand the
 * result back. All methods share the class handle in java_class_handle, which is looked up on
 * first use. No conversion or Android logic runs in C#, so every result is exactly what the Java
 * side returns.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using System;

namespace FloatingSearchViews.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']"
    [global::Android.Runtime.Register("com/arlib/floatingsearchview/util/Util", DoNotGenerateAcw=true)]
    public class Util : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached JNI class reference. It starts as zero and is filled in by the first
        /// JNIEnv.FindClass call through class_ref, and later reads reuse it.
        /// </summary>
        internal static new IntPtr java_class_handle;
        internal static new IntPtr class_ref {
            get {
                // FindClass takes the field by ref so the lookup runs once. Every method ID below
                // is resolved against this same handle, so the class name must match the one in
                // the Register attribute.
                return JNIEnv.FindClass ("com/arlib/floatingsearchview/util/Util", ref java_class_handle);
            }
        }

        /// <summary>
        /// Reports the Java class of this binding to the Java.Lang.Object base, which compares it
        /// with an instance's runtime class to decide how to route calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass. A managed subclass of Util has a different type,
        /// which is how the base tells it apart from a plain Util.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Util); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value says
        /// whether the wrapper takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Method ID of the no-argument Java constructor. It is resolved lazily on the plain Util
        /// path below and reused for later instances.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/constructor[@name='Util' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached to this wrapper, no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass's own
            // registered type with signature ()V rather than from Util's class, so Java builds the
            // subclass peer.
            if (GetType () != typeof (Util)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance must come after SetHandle because it runs the Java
                // constructor on the object whose handle was just stored.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Plain Util path: resolve and cache the constructor ID, then allocate the object from
            // class_ref.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // TransferLocalRef passes the local reference returned by StartCreateInstance to this
            // wrapper, which takes ownership of it.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached static method ID for closeSoftKeyboard. Zero means it has not been resolved yet.
        /// </summary>
        static IntPtr id_closeSoftKeyboard_Landroid_app_Activity_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='closeSoftKeyboard' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("closeSoftKeyboard", "(Landroid/app/Activity;)V", "")]
        public static unsafe void CloseSoftKeyboard (global::Android.App.Activity activity)
        {
            // Resolved only on the first call. The JNI signature (Landroid/app/Activity;)V means
            // one Activity argument and no return value, and it must match the Java method exactly
            // or the lookup fails.
            if (id_closeSoftKeyboard_Landroid_app_Activity_ == IntPtr.Zero)
                id_closeSoftKeyboard_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "closeSoftKeyboard", "(Landroid/app/Activity;)V");
            // The arguments live on the stack only for the duration of the call, so no heap
            // allocation is made per call. The array length must equal the parameter count in the
            // signature.
            JValue* __args = stackalloc JValue [1];
            // The Activity is passed to Java through its JNI handle.
            __args [0] = new JValue (activity);
            // Static call on the class itself, so no Util instance is needed.
            JNIEnv.CallStaticVoidMethod  (class_ref, id_closeSoftKeyboard_Landroid_app_Activity_, __args);
        }

        static IntPtr id_dpToPx_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='dpToPx' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("dpToPx", "(I)I", "")]
        public static unsafe int DpToPx (int dp)
        {
            if (id_dpToPx_I == IntPtr.Zero)
                id_dpToPx_I = JNIEnv.GetStaticMethodID (class_ref, "dpToPx", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (dp);
            // The Java int is returned untouched, and any rounding or scaling done in Java is
            // neither repeated nor checked here.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_dpToPx_I, __args);
            return __ret;
        }

        static IntPtr id_getColor_Landroid_content_Context_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='getColor' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [Register ("getColor", "(Landroid/content/Context;I)I", "")]
        public static unsafe int GetColor (global::Android.Content.Context context, int resId)
        {
            // Separate cached ID for getColor, since a method ID belongs to one name and
            // signature.
            if (id_getColor_Landroid_content_Context_I == IntPtr.Zero)
                id_getColor_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getColor", "(Landroid/content/Context;I)I");
            // Two slots in the order of the signature (Landroid/content/Context;I)I: the context
            // first, then the resource ID.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (resId);
            // The int produced by Java is returned as is.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getColor_Landroid_content_Context_I, __args);
            return __ret;
        }

        static IntPtr id_getHostActivity_Landroid_content_Context_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='getHostActivity' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("getHostActivity", "(Landroid/content/Context;)Landroid/app/Activity;", "")]
        public static unsafe global::Android.App.Activity GetHostActivity (global::Android.Content.Context context)
        {
            // The return part of this signature is an object type, so the call below uses
            // CallStaticObjectMethod instead of an int variant.
            if (id_getHostActivity_Landroid_content_Context_ == IntPtr.Zero)
                id_getHostActivity_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getHostActivity", "(Landroid/content/Context;)Landroid/app/Activity;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (context);
            // CallStaticObjectMethod yields a local reference. GetObject with TransferLocalRef
            // wraps it as an Activity and takes ownership of that reference, and a null Java
            // result gives null.
            global::Android.App.Activity __ret = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHostActivity_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr id_getScreenHeight_Landroid_app_Activity_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='getScreenHeight' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("getScreenHeight", "(Landroid/app/Activity;)I", "")]
        public static unsafe int GetScreenHeight (global::Android.App.Activity activity)
        {
            // Height and width each keep their own cached ID, even though both signatures are
            // (Landroid/app/Activity;)I, because the method names differ.
            if (id_getScreenHeight_Landroid_app_Activity_ == IntPtr.Zero)
                id_getScreenHeight_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenHeight", "(Landroid/app/Activity;)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (activity);
            // The Activity goes in through its JNI handle, and the Java int is returned unchanged.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenHeight_Landroid_app_Activity_, __args);
            return __ret;
        }

        static IntPtr id_getScreenWidth_Landroid_app_Activity_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='getScreenWidth' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register ("getScreenWidth", "(Landroid/app/Activity;)I", "")]
        public static unsafe int GetScreenWidth (global::Android.App.Activity activity)
        {
            // Resolved once, like the height lookup, against the same class handle.
            if (id_getScreenWidth_Landroid_app_Activity_ == IntPtr.Zero)
                id_getScreenWidth_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenWidth", "(Landroid/app/Activity;)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (activity);
            // The width comes back exactly as the Java method computed it.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenWidth_Landroid_app_Activity_, __args);
            return __ret;
        }

        static IntPtr id_getWrappedDrawable_Landroid_content_Context_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='getWrappedDrawable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [Register ("getWrappedDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;", "")]
        public static unsafe global::Android.Graphics.Drawables.Drawable GetWrappedDrawable (global::Android.Content.Context context, int resId)
        {
            // Signature (Landroid/content/Context;I)Landroid/graphics/drawable/Drawable; means a
            // context and an int in, and a Drawable out.
            if (id_getWrappedDrawable_Landroid_content_Context_I == IntPtr.Zero)
                id_getWrappedDrawable_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "getWrappedDrawable", "(Landroid/content/Context;I)Landroid/graphics/drawable/Drawable;");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (resId);
            // Same ownership rule as GetHostActivity: the returned Drawable wrapper owns the local
            // reference, and a null Java result gives null.
            global::Android.Graphics.Drawables.Drawable __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getWrappedDrawable_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
            return __ret;
        }

        static IntPtr id_pxToDp_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='pxToDp' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("pxToDp", "(I)I", "")]
        public static unsafe int PxToDp (int px)
        {
            if (id_pxToDp_I == IntPtr.Zero)
                id_pxToDp_I = JNIEnv.GetStaticMethodID (class_ref, "pxToDp", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (px);
            // The result is whatever int the Java method returns.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_pxToDp_I, __args);
            return __ret;
        }

        static IntPtr id_pxToSp_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='pxToSp' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("pxToSp", "(I)I", "")]
        public static unsafe int PxToSp (int px)
        {
            // Same pattern as pxToDp, with a separate ID for the name pxToSp.
            if (id_pxToSp_I == IntPtr.Zero)
                id_pxToSp_I = JNIEnv.GetStaticMethodID (class_ref, "pxToSp", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (px);
            // The Java int is returned without any change in C#.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_pxToSp_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached ID. The nested Java interface appears as ViewTreeObserver$OnGlobalLayoutListener
        /// in the signature, which is the JNI form of a nested type name.
        /// </summary>
        static IntPtr id_removeGlobalLayoutObserver_Landroid_view_View_Landroid_view_ViewTreeObserver_OnGlobalLayoutListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='removeGlobalLayoutObserver' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.ViewTreeObserver.OnGlobalLayoutListener']]"
        [Register ("removeGlobalLayoutObserver", "(Landroid/view/View;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V", "")]
        public static unsafe void RemoveGlobalLayoutObserver (global::Android.Views.View view, global::Android.Views.ViewTreeObserver.IOnGlobalLayoutListener layoutListener)
        {
            if (id_removeGlobalLayoutObserver_Landroid_view_View_Landroid_view_ViewTreeObserver_OnGlobalLayoutListener_ == IntPtr.Zero)
                id_removeGlobalLayoutObserver_Landroid_view_View_Landroid_view_ViewTreeObserver_OnGlobalLayoutListener_ = JNIEnv.GetStaticMethodID (class_ref, "removeGlobalLayoutObserver", "(Landroid/view/View;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V");
            // Two slots in signature order: the view, then the listener.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (view);
            // The listener is sent through its JNI handle, so a managed implementation of
            // IOnGlobalLayoutListener reaches Java as its Java peer.
            __args [1] = new JValue (layoutListener);
            JNIEnv.CallStaticVoidMethod  (class_ref, id_removeGlobalLayoutObserver_Landroid_view_View_Landroid_view_ViewTreeObserver_OnGlobalLayoutListener_, __args);
        }

        static IntPtr id_setIconColor_Landroid_widget_ImageView_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='setIconColor' and count(parameter)=2 and parameter[1][@type='android.widget.ImageView'] and parameter[2][@type='int']]"
        [Register ("setIconColor", "(Landroid/widget/ImageView;I)V", "")]
        public static unsafe void SetIconColor (global::Android.Widget.ImageView iconHolder, int color)
        {
            // Signature (Landroid/widget/ImageView;I)V takes the view first and the color as a
            // plain int, and returns nothing.
            if (id_setIconColor_Landroid_widget_ImageView_I == IntPtr.Zero)
                id_setIconColor_Landroid_widget_ImageView_I = JNIEnv.GetStaticMethodID (class_ref, "setIconColor", "(Landroid/widget/ImageView;I)V");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (iconHolder);
            // The color int is passed through unchanged.
            __args [1] = new JValue (color);
            JNIEnv.CallStaticVoidMethod  (class_ref, id_setIconColor_Landroid_widget_ImageView_I, __args);
        }

        static IntPtr id_showSoftKeyboard_Landroid_content_Context_Landroid_widget_EditText_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='showSoftKeyboard' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.widget.EditText']]"
        [Register ("showSoftKeyboard", "(Landroid/content/Context;Landroid/widget/EditText;)V", "")]
        public static unsafe void ShowSoftKeyboard (global::Android.Content.Context context, global::Android.Widget.EditText editText)
        {
            // Resolved once and then reused for every later keyboard request.
            if (id_showSoftKeyboard_Landroid_content_Context_Landroid_widget_EditText_ == IntPtr.Zero)
                id_showSoftKeyboard_Landroid_content_Context_Landroid_widget_EditText_ = JNIEnv.GetStaticMethodID (class_ref, "showSoftKeyboard", "(Landroid/content/Context;Landroid/widget/EditText;)V");
            // Slot order follows the signature: the context first, then the EditText.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (context);
            __args [1] = new JValue (editText);
            JNIEnv.CallStaticVoidMethod  (class_ref, id_showSoftKeyboard_Landroid_content_Context_Landroid_widget_EditText_, __args);
        }

        static IntPtr id_spToPx_I;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.util']/class[@name='Util']/method[@name='spToPx' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("spToPx", "(I)I", "")]
        public static unsafe int SpToPx (int sp)
        {
            // This is the last of the int conversions. Like the others, it resolves its ID on
            // first use.
            if (id_spToPx_I == IntPtr.Zero)
                id_spToPx_I = JNIEnv.GetStaticMethodID (class_ref, "spToPx", "(I)I");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (sp);
            // The Java int is returned untouched.
            int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_spToPx_I, __args);
            return __ret;
        }

    }
}
