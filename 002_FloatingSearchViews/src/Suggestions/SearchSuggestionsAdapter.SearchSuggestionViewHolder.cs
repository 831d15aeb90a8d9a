/*
 * Exposes the Java view holder of one suggestion row to managed code. Three properties read and
 * write its body, leftIcon and rightIcon fields through JNI. The public constructor creates the
 * Java object from a row view and a row listener. Field IDs, the constructor ID and the class
 * handle are looked up on first use and kept in static fields shared by all instances. The
 * protected constructor wraps a Java object that already exists.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace FloatingSearchViews.Suggestions
{
    public partial class SearchSuggestionsAdapter
    {
        [Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder", DoNotGenerateAcw = true)]
        public partial class SearchSuggestionViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Zero until Body is first read or written, then holds the JNI field ID used by every
            /// instance.
            /// </summary>
            private static IntPtr body_jfieldId;

            [Register("body")]
            public TextView Body
            {
                get
                {
                    if (body_jfieldId == IntPtr.Zero)
                        body_jfieldId = JNIEnv.GetFieldID(class_ref, "body", "Landroid/widget/TextView;");
                    // GetObjectField yields a new local ref; TransferLocalRef hands it to the
                    // wrapper, so it is released there and not leaked.
                    return Java.Lang.Object.GetObject<TextView>(JNIEnv.GetObjectField(Handle, body_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (body_jfieldId == IntPtr.Zero)
                        body_jfieldId = JNIEnv.GetFieldID(class_ref, "body", "Landroid/widget/TextView;");
                    // The value is converted to a local JNI handle for SetField, and that handle
                    // is always freed in finally, even when SetField throws.
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        JNIEnv.SetField(Handle, body_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            private static IntPtr leftIcon_jfieldId;

            /// <summary>
            /// Same lazy field-ID lookup and local-ref handling as Body, for the ImageView field
            /// leftIcon.
            /// </summary>
            [Register("leftIcon")]
            public ImageView LeftIcon
            {
                get
                {
                    if (leftIcon_jfieldId == IntPtr.Zero)
                        leftIcon_jfieldId = JNIEnv.GetFieldID(class_ref, "leftIcon", "Landroid/widget/ImageView;");
                    return Java.Lang.Object.GetObject<ImageView>(JNIEnv.GetObjectField(Handle, leftIcon_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (leftIcon_jfieldId == IntPtr.Zero)
                        leftIcon_jfieldId = JNIEnv.GetFieldID(class_ref, "leftIcon", "Landroid/widget/ImageView;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        JNIEnv.SetField(Handle, leftIcon_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            private static IntPtr rightIcon_jfieldId;

            /// <summary>
            /// Same handling again, for the ImageView field rightIcon.
            /// </summary>
            [Register("rightIcon")]
            public ImageView RightIcon
            {
                get
                {
                    if (rightIcon_jfieldId == IntPtr.Zero)
                        rightIcon_jfieldId = JNIEnv.GetFieldID(class_ref, "rightIcon", "Landroid/widget/ImageView;");
                    return Java.Lang.Object.GetObject<ImageView>(JNIEnv.GetObjectField(Handle, rightIcon_jfieldId), JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    if (rightIcon_jfieldId == IntPtr.Zero)
                        rightIcon_jfieldId = JNIEnv.GetFieldID(class_ref, "rightIcon", "Landroid/widget/ImageView;");
                    IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        JNIEnv.SetField(Handle, rightIcon_jfieldId, native_value);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            internal static IntPtr java_class_handle;

            /// <summary>
            /// Each read calls FindClass with a ref argument, which fills java_class_handle on the
            /// first lookup and reuses it on later reads.
            /// </summary>
            internal static IntPtr class_ref => JNIEnv.FindClass("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder", ref java_class_handle);

            /// <summary>
            /// ThresholdClass and ThresholdType tell the base class which Java class and which
            /// managed type this binding stands for.
            /// </summary>
            protected override IntPtr ThresholdClass => class_ref;

            protected override Type ThresholdType => typeof(SearchSuggestionViewHolder);

            /// <summary>
            /// Wraps an existing Java object; transfer says whether this wrapper takes over the
            /// reference.
            /// </summary>
            protected SearchSuggestionViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private static IntPtr id_ctor_Landroid_view_View_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_SearchSuggestionViewHolder_Listener_;

            /// <summary>
            /// Starts with a zero handle and then creates the Java object itself; the Java
            /// signature requires exactly a View and then a Listener.
            /// </summary>
            [Register(".ctor", "(Landroid/view/View;Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder$Listener;)V", "")]
            public unsafe SearchSuggestionViewHolder(View v, IListener listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "(Landroid/view/View;Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder$Listener;)V";

                // A handle that is already set means the Java object exists, so nothing more is
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(v);
                __args[1] = new JValue(listener);

                // For a managed subclass, the Java type matching that subclass is created by type
                // and signature, so the Java object belongs to the subclass and not to the bound
                // class; the cached constructor ID below is not used on this path.
                if (GetType() != typeof(SearchSuggestionViewHolder))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, signature, __args);
                    return;
                }

                // Otherwise the <init> method ID of the bound class is looked up once, cached
                // statically, and used to start and then finish the instance.
                if (id_ctor_Landroid_view_View_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_SearchSuggestionViewHolder_Listener_ == IntPtr.Zero)
                    id_ctor_Landroid_view_View_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_SearchSuggestionViewHolder_Listener_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_view_View_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_SearchSuggestionViewHolder_Listener_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_view_View_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_SearchSuggestionViewHolder_Listener_, __args);
            }
        }
    }
}
