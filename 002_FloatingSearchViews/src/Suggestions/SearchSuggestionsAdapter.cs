/*
 * Exposes the Java suggestion list adapter to managed code as a RecyclerView.Adapter. Each Java
 * method gets a managed member that calls into Java, plus a static n_ method and a cached delegate
 * that let Java call back into that member, so a managed subclass can override it. Every managed
 * member chooses between a virtual JNI call, when the object is exactly this type, and a
 * nonvirtual call on ThresholdClass, when a subclass is involved. The nested event-args classes
 * and OnBindSuggestionCallbackInvoker turn Java callbacks into .NET event handler calls.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using FloatingSearchViews.Suggestions.Models;
using System;
using System.Collections.Generic;

namespace FloatingSearchViews.Suggestions
{
    [Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter", DoNotGenerateAcw = true)]
    public partial class SearchSuggestionsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Class handle filled in by the first FindClass call made through class_ref and reused
        /// afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// Each read calls FindClass, which returns the handle already stored in java_class_handle
        /// once the first lookup has succeeded.
        /// </summary>
        internal static IntPtr class_ref => JNIEnv.FindClass("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter", ref java_class_handle);

        /// <summary>
        /// Used by the base class, and by the nonvirtual branches below, as the Java class whose
        /// implementation runs.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;

        /// <summary>
        /// Compared with GetType() in every member; equality means this object is a plain
        /// SearchSuggestionsAdapter and not a managed subclass.
        /// </summary>
        protected override Type ThresholdType => typeof(SearchSuggestionsAdapter);

        /// <summary>
        /// Wraps an existing Java adapter handle; transfer says whether this wrapper takes
        /// ownership of the reference.
        /// </summary>
        protected SearchSuggestionsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Static cache of the Java constructor ID, zero until the first plain instance is created.
        /// </summary>
        private static IntPtr id_ctor_Landroid_content_Context_ILcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_Listener_;

        /// <summary>
        /// Creates the Java adapter from a context, an int text size and an adapter listener; the
        /// base gets a zero handle, and the JValues must match the Java signature in count and
        /// order.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;ILcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$Listener;)V", "")]
        public unsafe SearchSuggestionsAdapter(Context context, int suggestionTextSize, IListener listener)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;ILcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$Listener;)V";

            // Returns early when a handle is already set, leaving the existing Java object in
            // place.
            if (Handle != IntPtr.Zero)
                return;

            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(context);
            __args[1] = new JValue(suggestionTextSize);
            __args[2] = new JValue(listener);

            // A managed subclass is created through its own Java type, so it gets a Java object of
            // the subclass and its overrides can be reached from Java. For example, with a class
            // deriving from this one, GetType() is that class and this branch runs; the bound
            // class's constructor ID is never used on this path.
            if (GetType() != typeof(SearchSuggestionsAdapter))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, signature, __args);
                return;
            }

            // For the exact type, the constructor ID is looked up once, cached in a static field,
            // and used to start and then finish the instance.
            if (id_ctor_Landroid_content_Context_ILcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_Listener_ == IntPtr.Zero)
                id_ctor_Landroid_content_Context_ILcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_Listener_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_ILcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_Listener_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_ILcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_Listener_, __args);
        }

        /// <summary>
        /// Cached delegate for getDataSet; it stays null until the handler is first requested.
        /// </summary>
        private static Delegate cb_getDataSet;
        /// <summary>
        /// Creates the delegate for Java's getDataSet callback once; the Register attribute on
        /// DataSet names this method.
        /// </summary>
        private static Delegate GetGetDataSetHandler()
        {
            if (cb_getDataSet == null)
                cb_getDataSet = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDataSet);
            return cb_getDataSet;
        }

        /// <summary>
        /// Called from Java when getDataSet runs on a managed subclass. It resolves the managed
        /// object without taking ownership and returns its DataSet as a new local JNI handle for
        /// Java.
        /// </summary>
        private static IntPtr n_GetDataSet(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<ISearchSuggestion>.ToLocalJniHandle(__this.DataSet);
        }

        private static IntPtr id_getDataSet;
        /// <summary>
        /// Virtual, so a managed subclass can supply its own list; Java reaches such an override
        /// through n_GetDataSet.
        /// </summary>
        public virtual IList<ISearchSuggestion> DataSet
        {
            [Register("getDataSet", "()Ljava/util/List;", "GetGetDataSetHandler")]
            get
            {
                // Method ID for the plain-type path, looked up on the first read.
                if (id_getDataSet == IntPtr.Zero)
                    id_getDataSet = JNIEnv.GetMethodID(class_ref, "getDataSet", "()Ljava/util/List;");

                IntPtr __ret;
                // Exact type: normal Java dispatch. Subclass: a nonvirtual call on ThresholdClass,
                // so the Java base implementation runs instead of dispatching back into the
                // managed override, which would call this getter again without end. For example,
                // an override that reads base.DataSet lands here with GetType() unequal to
                // ThresholdType and takes the second branch. The same choice is made in every
                // member below.
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallObjectMethod(Handle, id_getDataSet);
                else
                    __ret = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDataSet", "()Ljava/util/List;"));
                // The returned list reference is handed to the JavaList wrapper, which takes
                // ownership of the local ref.
                return JavaList<ISearchSuggestion>.FromJniHandle(__ret, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate cb_getItemCount;
        private static Delegate GetGetItemCountHandler()
        {
            if (cb_getItemCount == null)
                cb_getItemCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetItemCount);
            return cb_getItemCount;
        }

        /// <summary>
        /// Java-to-managed path of getItemCount; returns whatever the managed ItemCount, or an
        /// override of it, yields.
        /// </summary>
        private static int n_GetItemCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ItemCount;
        }

        private static IntPtr id_getItemCount;
        /// <summary>
        /// Overrides the RecyclerView.Adapter count with the Java adapter's getItemCount.
        /// </summary>
        public override int ItemCount
        {
            [Register("getItemCount", "()I", "GetGetItemCountHandler")]
            get
            {
                if (id_getItemCount == IntPtr.Zero)
                    id_getItemCount = JNIEnv.GetMethodID(class_ref, "getItemCount", "()I");

                // In the subclass case the method ID is looked up on every call; only the
                // plain-type ID is cached.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallIntMethod(Handle, id_getItemCount);
                return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getItemCount", "()I"));
            }
        }

        private static Delegate cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
        /// <summary>
        /// Delegate for onBindViewHolder(ViewHolder, int), created once.
        /// </summary>
        private static Delegate GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler()
        {
            if (cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == null)
                cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I);
            return cb_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;
        }

        /// <summary>
        /// Converts the holder handle to a RecyclerView.ViewHolder wrapper, with Java keeping
        /// ownership, and calls the virtual managed OnBindViewHolder so that overrides run.
        /// </summary>
        private static void n_OnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I(IntPtr jnienv, IntPtr native__this, IntPtr native_vh, int position)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var vh = Java.Lang.Object.GetObject<RecyclerView.ViewHolder>(native_vh, JniHandleOwnership.DoNotTransfer);
            __this.OnBindViewHolder(vh, position);
        }

        private static IntPtr id_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I;

        /// <summary>
        /// Asks the Java adapter to fill the holder for position; with a subclass, the Java base
        /// implementation is called directly.
        /// </summary>
        [Register("onBindViewHolder", "(Landroid/support/v7/widget/RecyclerView$ViewHolder;I)V", "GetOnBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_IHandler")]
        public override unsafe void OnBindViewHolder(RecyclerView.ViewHolder vh, int position)
        {
            const string signature = "(Landroid/support/v7/widget/RecyclerView$ViewHolder;I)V";

            if (id_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I == IntPtr.Zero)
                id_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I = JNIEnv.GetMethodID(class_ref, "onBindViewHolder", signature);

            // The holder and the position go in the order the Java signature expects.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(vh);
            __args[1] = new JValue(position);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onBindViewHolder_Landroid_support_v7_widget_RecyclerView_ViewHolder_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onBindViewHolder", signature), __args);
        }

        private static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        private static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler()
        {
            if (cb_onCreateViewHolder_Landroid_view_ViewGroup_I == null)
                cb_onCreateViewHolder_Landroid_view_ViewGroup_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>)n_OnCreateViewHolder_Landroid_view_ViewGroup_I);
            return cb_onCreateViewHolder_Landroid_view_ViewGroup_I;
        }

        /// <summary>
        /// Java-to-managed path of onCreateViewHolder; the managed result is turned into a new
        /// local JNI handle that is returned to Java.
        /// </summary>
        private static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_I(IntPtr jnienv, IntPtr native__this, IntPtr native_viewGroup, int i)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var viewGroup = Java.Lang.Object.GetObject<ViewGroup>(native_viewGroup, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnCreateViewHolder(viewGroup, i));
        }

        private static IntPtr id_onCreateViewHolder_Landroid_view_ViewGroup_I;

        /// <summary>
        /// Calls Java's onCreateViewHolder with the parent ViewGroup and the int i, then wraps the
        /// returned holder.
        /// </summary>
        [Register("onCreateViewHolder", "(Landroid/view/ViewGroup;I)Landroid/support/v7/widget/RecyclerView$ViewHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_IHandler")]
        public override unsafe RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup viewGroup, int i)
        {
            const string signature = "(Landroid/view/ViewGroup;I)Landroid/support/v7/widget/RecyclerView$ViewHolder;";

            if (id_onCreateViewHolder_Landroid_view_ViewGroup_I == IntPtr.Zero)
                id_onCreateViewHolder_Landroid_view_ViewGroup_I = JNIEnv.GetMethodID(class_ref, "onCreateViewHolder", signature);

            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(viewGroup);
            __args[1] = new JValue(i);

            IntPtr __ret;
            if (GetType() == ThresholdType)
                __ret = JNIEnv.CallObjectMethod(Handle, id_onCreateViewHolder_Landroid_view_ViewGroup_I, __args);
            else
                __ret = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onCreateViewHolder", signature), __args);
            // Takes ownership of the local ref that came back, so the wrapper releases it.
            return Java.Lang.Object.GetObject<RecyclerView.ViewHolder>(__ret, JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate cb_reverseList;
        private static Delegate GetReverseListHandler()
        {
            if (cb_reverseList == null)
                cb_reverseList = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ReverseList);
            return cb_reverseList;
        }

        /// <summary>
        /// Forwards Java's reverseList to the managed ReverseList, so an override of it is reached
        /// from Java too.
        /// </summary>
        private static void n_ReverseList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReverseList();
        }

        private static IntPtr id_reverseList;

        /// <summary>
        /// Takes no arguments; only the dispatch choice applies, and the method ID is cached after
        /// the first call.
        /// </summary>
        [Register("reverseList", "()V", "GetReverseListHandler")]
        public virtual void ReverseList()
        {
            if (id_reverseList == IntPtr.Zero)
                id_reverseList = JNIEnv.GetMethodID(class_ref, "reverseList", "()V");

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_reverseList);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "reverseList", "()V"));
        }

        private static Delegate cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;
        private static Delegate GetSetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_Handler()
        {
            if (cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ == null)
                cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_);
            return cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;
        }

        /// <summary>
        /// Wraps the incoming callback handle as IOnBindSuggestionCallback, leaving ownership with
        /// Java, and forwards it.
        /// </summary>
        private static void n_SetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IOnBindSuggestionCallback>(native_callback, JniHandleOwnership.DoNotTransfer);
            __this.SetOnBindSuggestionCallback(callback);
        }

        private static IntPtr id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;

        /// <summary>
        /// Hands the callback to Java's setOnBindSuggestionCallback as one JValue;
        /// OnBindSuggestionCallbackInvoker below is a managed object that can be passed here.
        /// </summary>
        [Register("setOnBindSuggestionCallback", "(Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback;)V", "GetSetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_Handler")]
        public virtual unsafe void SetOnBindSuggestionCallback(IOnBindSuggestionCallback callback)
        {
            const string signature = "(Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback;)V";

            if (id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ == IntPtr.Zero)
                id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ = JNIEnv.GetMethodID(class_ref, "setOnBindSuggestionCallback", signature);

            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(callback);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setOnBindSuggestionCallback", signature), __args);
        }

        private static Delegate cb_setRightIconColor_I;
        private static Delegate GetSetRightIconColor_IHandler()
        {
            if (cb_setRightIconColor_I == null)
                cb_setRightIconColor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetRightIconColor_I);
            return cb_setRightIconColor_I;
        }

        /// <summary>
        /// The color arrives from Java as a plain int and is passed to the managed
        /// SetRightIconColor unchanged.
        /// </summary>
        private static void n_SetRightIconColor_I(IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetRightIconColor(color);
        }

        private static IntPtr id_setRightIconColor_I;

        /// <summary>
        /// Sends color as the single int argument of setRightIconColor, signature (I)V.
        /// </summary>
        [Register("setRightIconColor", "(I)V", "GetSetRightIconColor_IHandler")]
        public virtual unsafe void SetRightIconColor(int color)
        {
            if (id_setRightIconColor_I == IntPtr.Zero)
                id_setRightIconColor_I = JNIEnv.GetMethodID(class_ref, "setRightIconColor", "(I)V");

            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(color);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setRightIconColor_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRightIconColor", "(I)V"), __args);
        }

        private static Delegate cb_setShowMoveUpIcon_Z;
        private static Delegate GetSetShowMoveUpIcon_ZHandler()
        {
            if (cb_setShowMoveUpIcon_Z == null)
                cb_setShowMoveUpIcon_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetShowMoveUpIcon_Z);
            return cb_setShowMoveUpIcon_Z;
        }

        /// <summary>
        /// The Java boolean arrives as a .NET bool and is forwarded to SetShowMoveUpIcon.
        /// </summary>
        private static void n_SetShowMoveUpIcon_Z(IntPtr jnienv, IntPtr native__this, bool show)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetShowMoveUpIcon(show);
        }

        private static IntPtr id_setShowMoveUpIcon_Z;

        [Register("setShowMoveUpIcon", "(Z)V", "GetSetShowMoveUpIcon_ZHandler")]
        public virtual unsafe void SetShowMoveUpIcon(bool show)
        {
            if (id_setShowMoveUpIcon_Z == IntPtr.Zero)
                id_setShowMoveUpIcon_Z = JNIEnv.GetMethodID(class_ref, "setShowMoveUpIcon", "(Z)V");

            // The bool goes to Java as a JValue matching the (Z)V signature.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(show);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setShowMoveUpIcon_Z, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setShowMoveUpIcon", "(Z)V"), __args);
        }

        private static Delegate cb_setTextColor_I;
        private static Delegate GetSetTextColor_IHandler()
        {
            if (cb_setTextColor_I == null)
                cb_setTextColor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetTextColor_I);
            return cb_setTextColor_I;
        }

        private static void n_SetTextColor_I(IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTextColor(color);
        }

        private static IntPtr id_setTextColor_I;

        [Register("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
        public virtual unsafe void SetTextColor(int color)
        {
            if (id_setTextColor_I == IntPtr.Zero)
                id_setTextColor_I = JNIEnv.GetMethodID(class_ref, "setTextColor", "(I)V");

            // Sends color as the single int argument of setTextColor.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(color);

            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setTextColor_I, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTextColor", "(I)V"), __args);
        }

        private static Delegate cb_swapData_Ljava_util_List_;
        private static Delegate GetSwapData_Ljava_util_List_Handler()
        {
            if (cb_swapData_Ljava_util_List_ == null)
                cb_swapData_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SwapData_Ljava_util_List_);
            return cb_swapData_Ljava_util_List_;
        }

        /// <summary>
        /// Wraps the Java list in a JavaList without taking ownership and hands it to the managed
        /// SwapData.
        /// </summary>
        private static void n_SwapData_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_searchSuggestions)
        {
            var __this = Java.Lang.Object.GetObject<SearchSuggestionsAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var searchSuggestions = JavaList<ISearchSuggestion>.FromJniHandle(native_searchSuggestions, JniHandleOwnership.DoNotTransfer);
            __this.SwapData(searchSuggestions);
        }

        private static IntPtr id_swapData_Ljava_util_List_;

        [Register("swapData", "(Ljava/util/List;)V", "GetSwapData_Ljava_util_List_Handler")]
        public virtual unsafe void SwapData(IList<ISearchSuggestion> searchSuggestions)
        {
            // Method ID for swapData, cached after the first call.
            if (id_swapData_Ljava_util_List_ == IntPtr.Zero)
                id_swapData_Ljava_util_List_ = JNIEnv.GetMethodID(class_ref, "swapData", "(Ljava/util/List;)V");

            // The list becomes a local JNI handle before the call and is deleted in finally, so it
            // is freed even when the Java call throws.
            IntPtr native_searchSuggestions = JavaList<ISearchSuggestion>.ToLocalJniHandle(searchSuggestions);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_searchSuggestions);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_swapData_Ljava_util_List_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "swapData", "(Ljava/util/List;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_searchSuggestions);
            }
        }

        /// <summary>
        /// Event data for one suggestion row being bound: the row view, its left icon, its text
        /// view, the suggestion and its position, all fixed at construction.
        /// </summary>
        public class BindSuggestionEventArgs : System.EventArgs
        {
            public BindSuggestionEventArgs(View suggestionView, ImageView leftIcon, TextView textView, ISearchSuggestion item, int itemPosition)
            {
                SuggestionView = suggestionView;
                LeftIcon = leftIcon;
                TextView = textView;
                Item = item;
                ItemPosition = itemPosition;
            }

            public View SuggestionView { get; }

            public ImageView LeftIcon { get; }

            public TextView TextView { get; }

            public ISearchSuggestion Item { get; }

            public int ItemPosition { get; }
        }
        /// <summary>
        /// Managed IOnBindSuggestionCallback that forwards each bind to Handler with the sender
        /// given at construction; when Handler is null, the call does nothing.
        /// </summary>
        internal sealed class OnBindSuggestionCallbackInvoker : Java.Lang.Object, IOnBindSuggestionCallback
        {
            /// <summary>
            /// Passed as the sender of every BindSuggestionEventArgs; it can be any object,
            /// including null.
            /// </summary>
            private object sender;

            public OnBindSuggestionCallbackInvoker(object sender)
            {
                this.sender = sender;
            }

            public System.EventHandler<BindSuggestionEventArgs> Handler;

            /// <summary>
            /// Builds a new BindSuggestionEventArgs on every call, carrying all five arguments
            /// unchanged.
            /// </summary>
            public void OnBindSuggestion(View suggestionView, ImageView leftIcon, TextView textView, ISearchSuggestion item, int itemPosition)
            {
                Handler?.Invoke(sender, new BindSuggestionEventArgs(suggestionView, leftIcon, textView, item, itemPosition));
            }
        }
        /// <summary>
        /// Event data for a chosen suggestion, raised by the adapter-level IListenerImplementor.
        /// </summary>
        public class ItemSelectedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Set once by the constructor; Item only reads it.
            /// </summary>
            private ISearchSuggestion item;

            public ItemSelectedEventArgs(ISearchSuggestion item)
            {
                this.item = item;
            }

            public ISearchSuggestion Item => item;
        }
        /// <summary>
        /// Item-based event data for the adapter-level move-to-search click; the view holder has
        /// its own position-based class with the same name.
        /// </summary>
        public class MoveItemToSearchClickedEventArgs : System.EventArgs
        {
            private ISearchSuggestion item;

            public MoveItemToSearchClickedEventArgs(ISearchSuggestion item)
            {
                this.item = item;
            }

            public ISearchSuggestion Item => item;
        }
    }
}
