/*
 * Connects the managed FloatingSearchView to the listener and colour setters of the Java view
 * class it wraps, in both directions. Each public setter caches a JNI method ID and packs its
 * single argument into a stack JValue. It then calls into Java, virtually when the object is
 * exactly this type and nonvirtually through ThresholdClass for a managed subclass. Each n_ method
 * runs the other way. Java calls it through a delegate that a Get…Handler method creates once and
 * keeps in a static field. The n_ method finds the managed peer for the Java object and runs the
 * public setter on it, so a subclass override is what runs. Method IDs, class_ref and the
 * Threshold members are shared with the class's other partial declaration.
 */
using System;
using Android.Runtime;

namespace FloatingSearchViews
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']"
	[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView", DoNotGenerateAcw=true)]
	public partial class FloatingSearchView : global::Android.Widget.FrameLayout {

#pragma warning disable 0169
		/// <summary>
		/// Entry point when Java calls setMenuItemIconColor on an object whose managed class
		/// overrides SetMenuItemIconColor. The Java int arrives as a C# int with the same bits, so
		/// no conversion is needed before the call.
		/// </summary>
		static void n_SetMenuItemIconColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			// Maps the Java object reference back to its managed peer. DoNotTransfer leaves the
			// reference with the JNI caller, so this method neither keeps nor deletes it.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override receives the colour. If that override calls
			// base.SetMenuItemIconColor, the base takes the nonvirtual branch below and reaches
			// the Java code instead of coming back here.
			__this.SetMenuItemIconColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setMenuItemIconColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMenuItemIconColor", "(I)V", "GetSetMenuItemIconColor_IHandler")]
		public virtual unsafe void SetMenuItemIconColor (int color)
		{
			// IntPtr.Zero means the ID has not been looked up yet. The first call fetches it from
			// class_ref and later calls reuse the static value. Two threads racing here both store
			// the same ID.
			if (id_setMenuItemIconColor_I == IntPtr.Zero)
				id_setMenuItemIconColor_I = JNIEnv.GetMethodID (class_ref, "setMenuItemIconColor", "(I)V");
			// One slot for the one argument. Stack memory needs no cleanup and only has to outlive
			// the synchronous JNI call below.
			JValue* __args = stackalloc JValue [1];
			// The int reaches Java bit for bit. A packed value written in C# as 0xFFFF0000 must be
			// passed as unchecked((int)0xFFFF0000), which is -65536 here and the same 32 bits on
			// the Java side.
			__args [0] = new JValue (color);
			// An exact type match means no managed override is involved, so an ordinary virtual
			// call is made. For a managed subclass, Java's virtual dispatch would route back to
			// the managed override, so the else branch calls ThresholdClass's own method
			// nonvirtually. On that branch the method ID is looked up on every call instead of
			// coming from the static cache.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setMenuItemIconColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMenuItemIconColor", "(I)V"), __args);
		}

		/// <summary>
		/// Holds the delegate for the bind-suggestion setter's Java-to-managed path. As a static
		/// field it stays reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of SetOnBindSuggestionCallback. The
		/// runtime asks it for a delegate when it registers native methods for a managed subclass
		/// that overrides that setter.
		/// </summary>
		static Delegate GetSetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_Handler ()
		{
			// Built on the first request only. JNINativeWrapper.CreateDelegate wraps
			// n_SetOnBindSuggestionCallback… with the runtime's exception handling for calls that
			// arrive from Java.
			if (cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ == null)
				cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_);
			// Every later request gets the same cached delegate instance.
			return cb_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_;
		}

		/// <summary>
		/// After the JNIEnv pointer, Java passes two object references: the view it was called on
		/// and the callback argument.
		/// </summary>
		static void n_SetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the callback reference into a managed IOnBindSuggestionCallback, reusing an
			// existing managed peer if there is one. A zero reference gives null, and the setter
			// passes that null on as a Java null.
			global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.IOnBindSuggestionCallback callback = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.IOnBindSuggestionCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			// Runs the managed setter virtually, so the subclass override sees the callback
			// exactly as Java passed it.
			__this.SetOnBindSuggestionCallback (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnBindSuggestionCallback' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallback']]"
		[Register ("setOnBindSuggestionCallback", "(Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback;)V", "GetSetOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_Handler")]
		public virtual unsafe void SetOnBindSuggestionCallback (global::FloatingSearchViews.Suggestions.SearchSuggestionsAdapter.IOnBindSuggestionCallback callback)
		{
			// Looked up once by the full JNI signature. The $ in the signature marks
			// OnBindSuggestionCallback as a type nested in SearchSuggestionsAdapter, and the
			// lookup fails if that nesting does not match the Java class.
			if (id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ == IntPtr.Zero)
				id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_ = JNIEnv.GetMethodID (class_ref, "setOnBindSuggestionCallback", "(Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback;)V");
			// A single-slot argument array, as in the other one-argument setters.
			JValue* __args = stackalloc JValue [1];
			// JValue stores the callback's Java handle. A null callback stores a Java null, which
			// is how the BindSuggestion event's remove accessor unregisters its invoker.
			__args [0] = new JValue (callback);
			// The same dispatch test as every setter here: a virtual call for this exact type, and
			// a nonvirtual call through ThresholdClass for a subclass so the call does not bounce
			// back into the managed override.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnBindSuggestionCallback_Lcom_arlib_floatingsearchview_suggestions_SearchSuggestionsAdapter_OnBindSuggestionCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBindSuggestionCallback", "(Lcom/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the clear-search-action setter, filled by the connector below on
		/// first use.
		/// </summary>
		static Delegate cb_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_;
#pragma warning disable 0169
		/// <summary>
		/// The connector that the Register attribute on SetOnClearSearchActionListener names. Its
		/// delegate signature matches n_SetOnClearSearchActionListener…: JNIEnv pointer, Java
		/// object, listener reference.
		/// </summary>
		static Delegate GetSetOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_Handler ()
		{
			// The null check makes creation lazy. A class that never overrides this setter never
			// builds the delegate.
			if (cb_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_ == null)
				cb_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_);
			return cb_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_;
		}

		/// <summary>
		/// Runs when Java calls setOnClearSearchActionListener on a managed subclass that overrides
		/// the setter.
		/// </summary>
		static void n_SetOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Resolves the managed view from the Java object reference, which stays owned by the
			// caller.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps native_listener as the nested FloatingSearchView.IOnClearSearchActionListener
			// interface. An implementation written in Java comes back as a managed wrapper, not as
			// a managed class of the caller's.
			global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Passes the resolved listener on to the overriding setter unchanged.
			__this.SetOnClearSearchActionListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnClearSearchActionListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnClearSearchActionListener']]"
		[Register ("setOnClearSearchActionListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener;)V", "GetSetOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_Handler")]
		public virtual unsafe void SetOnClearSearchActionListener (global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListener listener)
		{
			// The cached ID is specific to class_ref. The nonvirtual branch asks ThresholdClass
			// for its own ID instead, which is the same Java class.
			if (id_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_ == IntPtr.Zero)
				id_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_ = JNIEnv.GetMethodID (class_ref, "setOnClearSearchActionListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Passing null here hands Java a null listener reference.
			__args [0] = new JValue (listener);
			// A subclass still reaches the bound Java method through the nonvirtual branch, so its
			// override can call the base and have the listener actually set.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnClearSearchActionListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnClearSearchActionListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnClearSearchActionListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the focus-change setter. It is shared by every managed subclass that
		/// overrides SetOnFocusChangeListener.
		/// </summary>
		static Delegate cb_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetOnFocusChangeListener, used when the runtime registers the subclass's
		/// Java callable methods.
		/// </summary>
		static Delegate GetSetOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_Handler ()
		{
			// Builds the wrapped delegate for n_SetOnFocusChangeListener… the first time the
			// runtime asks for it.
			if (cb_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_ == null)
				cb_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_);
			return cb_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_;
		}

		/// <summary>
		/// Reverse entry for setOnFocusChangeListener. It is reached through the delegate cached
		/// above.
		/// </summary>
		static void n_SetOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Looks up the managed FloatingSearchView that the Java object reference belongs to.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts native_listener to the nested IOnFocusChangeListener type. The FocusCleared
			// event passes its implementor through this same setter, so it can arrive here.
			global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Calls the override, which decides whether to forward to the base setter.
			__this.SetOnFocusChangeListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnFocusChangeListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnFocusChangeListener']]"
		[Register ("setOnFocusChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener;)V", "GetSetOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_Handler")]
		public virtual unsafe void SetOnFocusChangeListener (global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener listener)
		{
			// This setter takes the nested FloatingSearchView$OnFocusChangeListener, not
			// android.view.View's listener type, so it needs its own signature and cached ID.
			if (id_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_ == IntPtr.Zero)
				id_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnFocusChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Only the listener's Java handle crosses JNI. The managed object itself stays on the
			// managed side.
			__args [0] = new JValue (listener);
			// A virtual call for this exact type. Otherwise the nonvirtual call reaches the bound
			// class's own setOnFocusChangeListener.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnFocusChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnFocusChangeListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnFocusChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the home-action click setter's reverse path.
		/// </summary>
		static Delegate cb_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetOnHomeActionClickListener.
		/// </summary>
		static Delegate GetSetOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_Handler ()
		{
			// Lazily wraps n_SetOnHomeActionClickListener… so exceptions thrown during
			// Java-initiated calls go through the runtime's handling.
			if (cb_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_ == null)
				cb_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_);
			return cb_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_;
		}

		/// <summary>
		/// Runs when Java calls setOnHomeActionClickListener on an object whose managed type
		/// overrides it.
		/// </summary>
		static void n_SetOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Finds the managed view for the Java object reference. DoNotTransfer means this
			// method does not delete the reference.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves native_listener as the nested IOnHomeActionClickListener, creating or
			// reusing its managed peer.
			global::FloatingSearchViews.FloatingSearchView.IOnHomeActionClickListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnHomeActionClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed override.
			__this.SetOnHomeActionClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnHomeActionClickListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnHomeActionClickListener']]"
		[Register ("setOnHomeActionClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener;)V", "GetSetOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_Handler")]
		public virtual unsafe void SetOnHomeActionClickListener (global::FloatingSearchViews.FloatingSearchView.IOnHomeActionClickListener listener)
		{
			// Looks up the home-action setter once and keeps the ID for every later call.
			if (id_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_ == IntPtr.Zero)
				id_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnHomeActionClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Holds the Java handle of listener, or a Java null when listener is null.
			__args [0] = new JValue (listener);
			// Chooses between a virtual call and a nonvirtual call through ThresholdClass, the
			// same way every setter in this class does.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnHomeActionClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnHomeActionClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnHomeActionClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the left-menu click setter.
		/// </summary>
		static Delegate cb_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetOnLeftMenuClickListener. It returns the cached delegate after the first
		/// request.
		/// </summary>
		static Delegate GetSetOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_Handler ()
		{
			// Creates the delegate once, from an Action over the JNIEnv pointer, the Java object
			// and the listener reference.
			if (cb_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_ == null)
				cb_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_);
			return cb_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_;
		}

		/// <summary>
		/// Reverse entry for setOnLeftMenuClickListener, reached through the cached delegate.
		/// </summary>
		static void n_SetOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Resolves the view's managed peer from native__this.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves native_listener as IOnLeftMenuClickListener. A zero reference yields null.
			global::FloatingSearchViews.FloatingSearchView.IOnLeftMenuClickListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnLeftMenuClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Hands the listener to the overriding setter.
			__this.SetOnLeftMenuClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnLeftMenuClickListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnLeftMenuClickListener']]"
		[Register ("setOnLeftMenuClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener;)V", "GetSetOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_Handler")]
		public virtual unsafe void SetOnLeftMenuClickListener (global::FloatingSearchViews.FloatingSearchView.IOnLeftMenuClickListener listener)
		{
			// Caches the method ID for the left-menu listener setter, keyed by its
			// nested-interface signature.
			if (id_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_ == IntPtr.Zero)
				id_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnLeftMenuClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Packs the listener's handle into the one argument slot.
			__args [0] = new JValue (listener);
			// A subclass's call takes the nonvirtual branch, so the bound class's setter runs
			// rather than the subclass's Java wrapper.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnLeftMenuClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnLeftMenuClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnLeftMenuClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the menu-item click setter.
		/// </summary>
		static Delegate cb_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetOnMenuItemClickListener.
		/// </summary>
		static Delegate GetSetOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_Handler ()
		{
			// The delegate is wrapped once and reused, which keeps a single object alive for Java
			// to call.
			if (cb_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_ == null)
				cb_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_);
			return cb_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_;
		}

		/// <summary>
		/// Runs when Java calls setOnMenuItemClickListener on a managed subclass that overrides it.
		/// </summary>
		static void n_SetOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Maps native__this to the managed view.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps native_listener as the nested IOnMenuItemClickListener type.
			global::FloatingSearchViews.FloatingSearchView.IOnMenuItemClickListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnMenuItemClickListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Passes the listener to the override.
			__this.SetOnMenuItemClickListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnMenuItemClickListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnMenuItemClickListener']]"
		[Register ("setOnMenuItemClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener;)V", "GetSetOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_Handler")]
		public virtual unsafe void SetOnMenuItemClickListener (global::FloatingSearchViews.FloatingSearchView.IOnMenuItemClickListener listener)
		{
			// Cached ID for setOnMenuItemClickListener. It is zero until the first managed call.
			if (id_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_ == IntPtr.Zero)
				id_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_ = JNIEnv.GetMethodID (class_ref, "setOnMenuItemClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Only the Java handle of the listener goes into the argument slot.
			__args [0] = new JValue (listener);
			// The same dispatch rule as the other setters, so a subclass calling the base reaches
			// Java's own implementation.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnMenuItemClickListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnMenuItemClickListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnMenuItemClickListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the query-change setter. The QueryChange event registers through this
		/// setter.
		/// </summary>
		static Delegate cb_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetOnQueryChangeListener overrides.
		/// </summary>
		static Delegate GetSetOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_Handler ()
		{
			// Builds and wraps the delegate for n_SetOnQueryChangeListener… on the first request.
			if (cb_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_ == null)
				cb_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_);
			return cb_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_;
		}

		/// <summary>
		/// Reverse entry for setOnQueryChangeListener. A subclass override can see the implementor
		/// that the QueryChange event registers.
		/// </summary>
		static void n_SetOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Resolves the managed view from the Java object reference.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves native_listener as IOnQueryChangeListener.
			global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed override.
			__this.SetOnQueryChangeListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnQueryChangeListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnQueryChangeListener']]"
		[Register ("setOnQueryChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener;)V", "GetSetOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_Handler")]
		public virtual unsafe void SetOnQueryChangeListener (global::FloatingSearchViews.FloatingSearchView.IOnQueryChangeListener listener)
		{
			// Caches the setOnQueryChangeListener method ID on first use.
			if (id_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_ == IntPtr.Zero)
				id_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_ = JNIEnv.GetMethodID (class_ref, "setOnQueryChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener becomes a Java null. The QueryChange remove accessor passes null
			// once its last handler is gone.
			__args [0] = new JValue (listener);
			// A virtual call for the exact type, otherwise a nonvirtual call through
			// ThresholdClass.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnQueryChangeListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnQueryChangeListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnQueryChangeListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the search-listener setter. The SuggestionClicked event registers
		/// through this setter.
		/// </summary>
		static Delegate cb_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of SetOnSearchListener.
		/// </summary>
		static Delegate GetSetOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_Handler ()
		{
			// Creates the wrapped delegate once and returns it on later calls.
			if (cb_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_ == null)
				cb_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_);
			return cb_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_;
		}

		/// <summary>
		/// Reverse entry for setOnSearchListener on an overriding managed subclass.
		/// </summary>
		static void n_SetOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Resolves the managed view for native__this without taking ownership of the
			// reference.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps native_listener as IOnSearchListener, reusing the managed implementor when the
			// listener came from the SuggestionClicked event.
			global::FloatingSearchViews.FloatingSearchView.IOnSearchListener listener = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnSearchListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Calls the override with the resolved listener.
			__this.SetOnSearchListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnSearchListener' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnSearchListener']]"
		[Register ("setOnSearchListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSearchListener;)V", "GetSetOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_Handler")]
		public virtual unsafe void SetOnSearchListener (global::FloatingSearchViews.FloatingSearchView.IOnSearchListener listener)
		{
			// Caches the method ID for setOnSearchListener.
			if (id_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_ == IntPtr.Zero)
				id_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_ = JNIEnv.GetMethodID (class_ref, "setOnSearchListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSearchListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Packs the listener handle, or a Java null, into the single argument slot.
			__args [0] = new JValue (listener);
			// Uses the same dispatch test as the rest of the setters.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnSearchListener_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSearchListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSearchListener", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSearchListener;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the suggestions-list height setter.
		/// </summary>
		static Delegate cb_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetOnSuggestionsListHeightChanged overrides.
		/// </summary>
		static Delegate GetSetOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_Handler ()
		{
			// Lazily wraps n_SetOnSuggestionsListHeightChanged… for calls from Java.
			if (cb_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_ == null)
				cb_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_);
			return cb_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_;
		}

		/// <summary>
		/// The parameter here is named native_onSuggestionsListHeightChanged rather than
		/// native_listener, but the path is the same as the other listener setters.
		/// </summary>
		static void n_SetOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSuggestionsListHeightChanged)
		{
			// Finds the managed view for the Java object reference.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the reference as the nested IOnSuggestionsListHeightChanged type.
			global::FloatingSearchViews.FloatingSearchView.IOnSuggestionsListHeightChanged onSuggestionsListHeightChanged = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView.IOnSuggestionsListHeightChanged> (native_onSuggestionsListHeightChanged, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed override.
			__this.SetOnSuggestionsListHeightChanged (onSuggestionsListHeightChanged);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setOnSuggestionsListHeightChanged' and count(parameter)=1 and parameter[1][@type='com.arlib.floatingsearchview.FloatingSearchView.OnSuggestionsListHeightChanged']]"
		[Register ("setOnSuggestionsListHeightChanged", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged;)V", "GetSetOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_Handler")]
		public virtual unsafe void SetOnSuggestionsListHeightChanged (global::FloatingSearchViews.FloatingSearchView.IOnSuggestionsListHeightChanged onSuggestionsListHeightChanged)
		{
			// Caches the method ID for setOnSuggestionsListHeightChanged.
			if (id_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_ == IntPtr.Zero)
				id_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_ = JNIEnv.GetMethodID (class_ref, "setOnSuggestionsListHeightChanged", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged;)V");
			JValue* __args = stackalloc JValue [1];
			// The callback's handle, or a Java null, becomes the only argument.
			__args [0] = new JValue (onSuggestionsListHeightChanged);
			// A virtual call when the type matches exactly, otherwise a nonvirtual call through
			// ThresholdClass.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setOnSuggestionsListHeightChanged_Lcom_arlib_floatingsearchview_FloatingSearchView_OnSuggestionsListHeightChanged_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSuggestionsListHeightChanged", "(Lcom/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the query-text colour setter. It is filled by
		/// GetSetQueryTextColor_IHandler below.
		/// </summary>
		static Delegate cb_setQueryTextColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate over n_SetQueryTextColor_I, typed as Action&lt;IntPtr, IntPtr,
		/// int&gt; because the Java argument is a primitive int.
		/// </summary>
		static Delegate GetSetQueryTextColor_IHandler ()
		{
			// Created once, on the first request.
			if (cb_setQueryTextColor_I == null)
				cb_setQueryTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetQueryTextColor_I);
			return cb_setQueryTextColor_I;
		}

		/// <summary>
		/// Reverse entry for a Java call to setQueryTextColor on an overriding subclass. The int
		/// colour passes through unchanged.
		/// </summary>
		static void n_SetQueryTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			// Resolves the managed view from native__this.
			global::FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs SetQueryTextColor virtually, so the subclass override receives the colour.
			__this.SetQueryTextColor (color);
		}
#pragma warning restore 0169
	}
}
