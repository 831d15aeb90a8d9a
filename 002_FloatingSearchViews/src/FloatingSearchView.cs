/*
 * Binds the Java FloatingSearchView class for managed code and layers events over its listener
 * setters. class_ref finds the Java class once. ThresholdClass and ThresholdType feed the dispatch
 * test that each wrapper method makes. The constructor builds either an instance of the bound Java
 * class or, for a managed subclass, an instance of that subclass's Java type. ClearQuery, Query,
 * HideProgress and ClearFocus follow the same cached-ID call pattern as the setters, each with a
 * reverse n_ entry for overrides. Each event registers a Java listener object when its first
 * handler is added and passes null to the setter once the implementor reports no handlers left.
 */
using System;
using Android.Runtime;
using FloatingSearchViews.Suggestions;

namespace FloatingSearchViews {

	public partial class FloatingSearchView : global::Android.Widget.FrameLayout {

		/// <summary>
		/// Filled by the first read of class_ref and reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass checks java_class_handle first and only searches for the class while it is
		/// still zero. The reference it keeps outlives a single call, which lets the static method
		/// IDs taken from it be reused.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies the nonvirtual branches run. It stays the bound
		/// class even for managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each wrapper method. It matches only an instance of exactly
		/// FloatingSearchView, never a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FloatingSearchView); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists.
		/// </summary>
		protected FloatingSearchView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the bound class, cached on the first direct construction. The
		/// subclass path does not use it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/constructor[@name='FloatingSearchView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		/// <summary>
		/// The constructor a layout inflater calls. A managed subclass gets a Java object of its own type, so
		/// Java calls reach its overrides.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe FloatingSearchView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this instance, as when the
			// runtime builds this peer for a Java object that already exists. In that case no
			// second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Two stack slots for the two constructor arguments. A null attrs is passed as a Java
			// null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// A managed subclass needs a Java object of its own Java type, found from the managed
			// type, so that Java virtual calls reach its overrides.
			if (((object) this).GetType () != typeof (FloatingSearchView)) {
				// StartCreateInstance allocates the Java object without running a constructor.
				// SetHandle takes over the returned local reference and binds this peer to it
				// before any Java constructor code runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object. Because the handle is already
				// set, any call into managed code during construction finds this instance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Fetches the (Context, AttributeSet) constructor ID on the first direct construction
			// of the exact type.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			// The same two steps for the exact type, using class_ref and the cached constructor ID
			// instead of a type lookup.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Method IDs, each looked up on first use and cached.
		/// </summary>
		static IntPtr id_setMenuItemIconColor_I;
		static IntPtr id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;
		static IntPtr id_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_;
		static IntPtr id_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_;
		static IntPtr id_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_;
		static IntPtr id_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_;
		static IntPtr id_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_;
		static IntPtr id_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_;
		static IntPtr id_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_;
		static IntPtr id_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_;
		static IntPtr id_setQueryTextColor_I;
		static IntPtr id_setQueryTextSize_I;
		static IntPtr id_setSearchBarTitle_Ljava_lang_CharSequence_;
		static IntPtr id_setSearchFocusable_Z;
		static IntPtr id_setSearchFocused_Z;
		static IntPtr id_setSearchHint_Ljava_lang_String_;
		static IntPtr id_setSearchText_Ljava_lang_CharSequence_;
		static IntPtr id_setShowMoveUpSuggestion_Z;
		static IntPtr id_setShowSearchKey_Z;
		static IntPtr id_setSuggestionRightIconColor_I;
		static IntPtr id_setSuggestionsAnimDuration_J;
		static IntPtr id_setSuggestionsTextColor_I;
		static IntPtr id_setViewTextColor_I;
		static IntPtr id_showProgress;
		static IntPtr id_swapSuggestions_Ljava_util_List_;

		/// <summary>
		/// Delegate caches for the Java-to-managed override path, kept referenced while Java may call them.
		/// </summary>
		static Delegate cb_setMenuItemIconColor_I;
		static Delegate cb_setQueryTextSize_I;
		static Delegate cb_setSearchBarTitle_Ljava_lang_CharSequence_;
		static Delegate cb_setSearchFocusable_Z;
		static Delegate cb_setSearchFocused_Z;
		static Delegate cb_setSearchHint_Ljava_lang_String_;
		static Delegate cb_setSearchText_Ljava_lang_CharSequence_;
		static Delegate cb_setShowMoveUpSuggestion_Z;
		static Delegate cb_setShowSearchKey_Z;
		static Delegate cb_setSuggestionRightIconColor_I;
		static Delegate cb_setSuggestionsAnimDuration_J;
		static Delegate cb_setSuggestionsTextColor_I;
		static Delegate cb_setViewTextColor_I;
		static Delegate cb_showProgress;
		static Delegate cb_swapSuggestions_Ljava_util_List_;

#pragma warning disable 0169
		/// <summary>
		/// Connector for SetMenuItemIconColor. It pairs cb_setMenuItemIconColor_I with
		/// n_SetMenuItemIconColor_I, which is declared beside that setter.
		/// </summary>
		static Delegate GetSetMenuItemIconColor_IHandler ()
		{
			// Wraps the reverse entry on the first request and keeps it in the static cache.
			if (cb_setMenuItemIconColor_I == null)
				cb_setMenuItemIconColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMenuItemIconColor_I);
			return cb_setMenuItemIconColor_I;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the clearQuery reverse path. Action&lt;IntPtr, IntPtr&gt; fits a
		/// method with no arguments and no return value.
		/// </summary>
		static Delegate cb_clearQuery;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on ClearQuery.
		/// </summary>
		static Delegate GetClearQueryHandler ()
		{
			if (cb_clearQuery == null)
				cb_clearQuery = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearQuery);
			return cb_clearQuery;
		}

		/// <summary>
		/// Reverse entry when Java calls clearQuery on a managed subclass that overrides
		/// ClearQuery.
		/// </summary>
		static void n_ClearQuery (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed view without taking ownership of the Java reference.
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearQuery ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for clearQuery. Zero until the first managed call.
		/// </summary>
		static IntPtr id_clearQuery;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='clearQuery' and count(parameter)=0]"
		[Register ("clearQuery", "()V", "GetClearQueryHandler")]
		public virtual void ClearQuery ()
		{
			if (id_clearQuery == IntPtr.Zero)
				id_clearQuery = JNIEnv.GetMethodID (class_ref, "clearQuery", "()V");
			// Takes no arguments, so no JValue array is built. A subclass's base call reaches the
			// bound Java method nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearQuery);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearQuery", "()V"));
		}

		/// <summary>
		/// Delegate cache for getQuery. It is a Func because the call returns a string reference to
		/// Java.
		/// </summary>
		static Delegate cb_getQuery;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the Query getter.
		/// </summary>
		static Delegate GetGetQueryHandler ()
		{
			if (cb_getQuery == null)
				cb_getQuery = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuery);
			return cb_getQuery;
		}

		/// <summary>
		/// Returns a new Java string reference built from the managed Query, which Java receives as
		/// getQuery's result.
		/// </summary>
		static IntPtr n_GetQuery (IntPtr jnienv, IntPtr native__this)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads Query virtually, so a subclass's override supplies the text Java sees.
			return JNIEnv.NewString (__this.Query);
		}
#pragma warning restore 0169

		static IntPtr id_getQuery;
		/// <summary>
		/// The text in the search box. Each read is one call into Java; nothing is cached here.
		/// </summary>
		public virtual string Query {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='getQuery' and count(parameter)=0]"
			[Register ("getQuery", "()Ljava/lang/String;", "GetGetQueryHandler")]
			get {
				// Looks up getQuery with its ()Ljava/lang/String; signature on the first read.
				if (id_getQuery == IntPtr.Zero)
					id_getQuery = JNIEnv.GetMethodID (class_ref, "getQuery", "()Ljava/lang/String;");
				// The call returns a local reference. GetString copies it into a managed string,
				// and TransferLocalRef lets it release that reference, so repeated reads do not
				// accumulate local references.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getQuery), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getQuery", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the hideProgress reverse path.
		/// </summary>
		static Delegate cb_hideProgress;
#pragma warning disable 0169
		static Delegate GetHideProgressHandler ()
		{
			if (cb_hideProgress == null)
				cb_hideProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideProgress);
			return cb_hideProgress;
		}

		/// <summary>
		/// Reverse entry when Java calls hideProgress on an overriding managed subclass.
		/// </summary>
		static void n_HideProgress (IntPtr jnienv, IntPtr native__this)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HideProgress ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for hideProgress.
		/// </summary>
		static IntPtr id_hideProgress;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='hideProgress' and count(parameter)=0]"
		[Register ("hideProgress", "()V", "GetHideProgressHandler")]
		public virtual void HideProgress ()
		{
			if (id_hideProgress == IntPtr.Zero)
				id_hideProgress = JNIEnv.GetMethodID (class_ref, "hideProgress", "()V");
			// A virtual call for the exact type, otherwise a nonvirtual call through
			// ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_hideProgress);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hideProgress", "()V"));
		}

		/// <summary>
		/// Delegate cache for clearFocus. It belongs to this class's override, separate from any
		/// the base view binding keeps.
		/// </summary>
		static Delegate cb_clearFocus;
#pragma warning disable 0169
		static Delegate GetClearFocusHandler ()
		{
			if (cb_clearFocus == null)
				cb_clearFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearFocus);
			return cb_clearFocus;
		}

		/// <summary>
		/// Reverse entry for clearFocus on a managed subclass that overrides ClearFocus.
		/// </summary>
		static void n_ClearFocus (IntPtr jnienv, IntPtr native__this)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearFocus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up against class_ref, so it is this class's own ID for clearFocus.
		/// </summary>
		static IntPtr id_clearFocus;
		/// <summary>
		/// Clearing the view's focus takes it from the search box, so the bar's focus listener hears of it.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='clearFocus' and count(parameter)=0]"
		[Register ("clearFocus", "()V", "GetClearFocusHandler")]
		public override void ClearFocus ()
		{
			// Fetched once with the ()V signature and reused after that.
			if (id_clearFocus == IntPtr.Zero)
				id_clearFocus = JNIEnv.GetMethodID (class_ref, "clearFocus", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clearFocus);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearFocus", "()V"));
		}

		/// <summary>
		/// The implementors behind the events, held weakly; the Java side's reference keeps each alive.
		/// </summary>
		WeakReference weak_implementor_SetOnBindSuggestionCallback;
		WeakReference weak_implementor_SetOnClearSearchActionListener;
		WeakReference weak_implementor_SetOnFocusChangeListener;
		WeakReference weak_implementor_SetOnQueryChangeListener;
		WeakReference weak_implementor_SetOnSearchListener;

		/// <summary>
		/// Raised for each suggestion row Java binds: its views, the suggestion and its position.
		/// </summary>
		public event EventHandler<global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.BindSuggestionEventArgs> BindSuggestion {
			// Adds value to the invoker's Handler. On the first add, or after the previous
			// implementor has been collected, EventHelper creates one with
			// __CreateOnBindSuggestionCallbackInvoker, passes it to SetOnBindSuggestionCallback
			// and records it weakly.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.IOnBindSuggestionCallback, global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallbackInvoker>(
						ref weak_implementor_SetOnBindSuggestionCallback,
						__CreateOnBindSuggestionCallbackInvoker,
						SetOnBindSuggestionCallback,
						__h => __h.Handler += value);
			}
			// Removes value. Once the invoker's Handler is null, SetOnBindSuggestionCallback(null)
			// unregisters it. For example, two handlers added make one registration, and removing
			// both makes one null call.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.IOnBindSuggestionCallback, global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallbackInvoker> (
						ref weak_implementor_SetOnBindSuggestionCallback,
						__v => __v.Handler == null,
						__v => SetOnBindSuggestionCallback (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the object that the add accessor registers, constructed with this view.
		/// </summary>
		global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallbackInvoker __CreateOnBindSuggestionCallbackInvoker ()
		{
			return new global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallbackInvoker (this);
		}

		/// <summary>
		/// Raised by the focus-change listener's onFocusCleared, on the same implementor as Focus.
		/// </summary>
		public event global::System.EventHandler FocusCleared {
			// Uses weak_implementor_SetOnFocusChangeListener, so events built on that listener
			// share one registration with Java, and later adds only attach handlers to it.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor>(
						ref weak_implementor_SetOnFocusChangeListener,
						__CreateIOnFocusChangeListenerImplementor,
						SetOnFocusChangeListener,
						__h => __h.OnFocusClearedHandler += value);
			}
			// __IsEmpty, defined on the implementor, decides when SetOnFocusChangeListener(null)
			// is called. The unregistration waits until that test finds no handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor> (
						ref weak_implementor_SetOnFocusChangeListener,
						global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor.__IsEmpty,
						__v => SetOnFocusChangeListener (null),
						__h => __h.OnFocusClearedHandler -= value);
			}
		}

		/// <summary>
		/// Builds the focus listener implementor registered by the FocusCleared add accessor.
		/// </summary>
		global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor __CreateIOnFocusChangeListenerImplementor ()
		{
			return new global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor (this);
		}

		/// <summary>
		/// Raised with the old and new text each time the query changes.
		/// </summary>
		public event EventHandler<QueryChangeEventArgs> QueryChange {
			// On the first handler, or when the weak reference no longer holds an implementor,
			// creates one and registers it through SetOnQueryChangeListener. After that it only
			// adds value.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListenerImplementor>(
						ref weak_implementor_SetOnQueryChangeListener,
						__CreateIOnQueryChangeListenerImplementor,
						SetOnQueryChangeListener,
						__h => __h.Handler += value);
			}
			// Detaches value and unregisters by passing null once __IsEmpty reports that the
			// implementor has no handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListenerImplementor> (
						ref weak_implementor_SetOnQueryChangeListener,
						global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListenerImplementor.__IsEmpty,
						__v => SetOnQueryChangeListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to EventHelper for the query-change implementor, constructed with this
		/// view.
		/// </summary>
		global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListenerImplementor __CreateIOnQueryChangeListenerImplementor ()
		{
			return new global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListenerImplementor (this);
		}

		/// <summary>
		/// Raised by the search listener's onSuggestionClicked with the suggestion picked.
		/// </summary>
		public event EventHandler<SuggestionClickedEventArgs> SuggestionClicked {
			// Attaches value to OnSuggestionClickedHandler, registering a search listener
			// implementor through SetOnSearchListener when none is live.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnSearchListener, global::FloatingSearchViews.FloatingSearchView.IOnSearchListenerImplementor>(
						ref weak_implementor_SetOnSearchListener,
						__CreateIOnSearchListenerImplementor,
						SetOnSearchListener,
						__h => __h.OnSuggestionClickedHandler += value);
			}
			// Detaches value. When __IsEmpty is true, SetOnSearchListener(null) clears Java's
			// listener and the weak reference is reset.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnSearchListener, global::FloatingSearchViews.FloatingSearchView.IOnSearchListenerImplementor> (
						ref weak_implementor_SetOnSearchListener,
						global::FloatingSearchViews.FloatingSearchView.IOnSearchListenerImplementor.__IsEmpty,
						__v => SetOnSearchListener (null),
						__h => __h.OnSuggestionClickedHandler -= value);
			}
		}

		/// <summary>
		/// Factory for the search listener implementor that the SuggestionClicked add accessor
		/// registers.
		/// </summary>
		global::FloatingSearchViews.FloatingSearchView.IOnSearchListenerImplementor __CreateIOnSearchListenerImplementor ()
		{
			return new global::FloatingSearchViews.FloatingSearchView.IOnSearchListenerImplementor (this);
		}
	}
}
