/*
 * Declares C# counterparts of the Java FloatingSearchView listener interfaces, plus two classes
 * that carry calls across JNI. IOnSearchListenerImplementor is a Java-peered object that turns
 * Java's onSearchAction and onSuggestionClicked calls into .NET events raised with a stored
 * sender. IOnSuggestionsListHeightChangedInvoker wraps a Java object that implements
 * OnSuggestionsListHeightChanged: it checks the handle's type, keeps a global reference to its
 * class, and calls the Java method through a cached method ID. Its static n_ method goes the other
 * way, routing a Java-side call to the managed object. The Register attributes tie each interface
 * and method to its Java name, JNI signature and handler lookup.
 */
using System;
using Android.Runtime;

namespace FloatingSearchViews {

	public partial class FloatingSearchView : global::Android.Widget.FrameLayout {

		internal sealed partial class IOnSearchListenerImplementor : global::Java.Lang.Object, IOnSearchListener {

			/// <summary>
			/// The base call starts a Java instance of the named implementor class, taking
			/// ownership of the local reference; FinishCreateInstance then runs its "()V"
			/// constructor before the sender is stored.
			/// </summary>
			public IOnSearchListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnSearchListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnSearchAction (string currentQuery)
			{
				// The handler is copied to a local first, so a subscriber removed between the null
				// check and the call cannot cause a null invocation.
				global::System.EventHandler<SearchActionEventArgs> __h = OnSearchActionHandler;
				if (__h != null)
					__h (sender, new SearchActionEventArgs (currentQuery));
			}

			public void OnSuggestionClicked (global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion searchSuggestion)
			{
				// Same local-copy pattern as OnSearchAction, here with the suggestion wrapped in
				// SuggestionClickedEventArgs.
				global::System.EventHandler<SuggestionClickedEventArgs> __h = OnSuggestionClickedHandler;
				if (__h != null)
					__h (sender, new SuggestionClickedEventArgs (searchSuggestion));
			}

			/// <summary>
			/// True only when both handlers are null, that is, neither event on this implementor
			/// has a subscriber.
			/// </summary>
			internal static bool __IsEmpty (IOnSearchListenerImplementor value)
			{
				return value.OnSearchActionHandler == null && value.OnSuggestionClickedHandler == null;
			}
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged", DoNotGenerateAcw=true)]
		internal class IOnSuggestionsListHeightChangedInvoker : global::Java.Lang.Object, IOnSuggestionsListHeightChanged {

			/// <summary>
			/// Resolved once when the type is initialised; Validate checks incoming handles against
			/// this interface class.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged");

			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object for the handle through the runtime's lookup rather than
			/// always building a new invoker.
			/// </summary>
			public static IOnSuggestionsListHeightChanged GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnSuggestionsListHeightChanged> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
			/// InvalidCastException naming both types before any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnSuggestionsListHeightChanged"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference made in the constructor and zeroes it, so a second
			/// Dispose does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is promoted to a global one so it
			/// stays valid after this JNI frame ends; the local is then freed.
			/// </summary>
			public IOnSuggestionsListHeightChangedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Uses the instance's concrete Java class, not the interface class, for method
			/// lookups.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnSuggestionsListHeightChangedInvoker); }
			}

			/// <summary>
			/// Holds the native-callable delegate, created at most once and then shared.
			/// </summary>
			static Delegate cb_onSuggestionsListHeightChanged_F;
#pragma warning disable 0169
			/// <summary>
			/// Named as the handler lookup in the Register attribute on
			/// OnSuggestionsListHeightChanged; the cast picks the (env, this, float) overload.
			/// </summary>
			static Delegate GetOnSuggestionsListHeightChanged_FHandler ()
			{
				if (cb_onSuggestionsListHeightChanged_F == null)
					cb_onSuggestionsListHeightChanged_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_OnSuggestionsListHeightChanged_F);
				return cb_onSuggestionsListHeightChanged_F;
			}

			/// <summary>
			/// Entry point for calls from Java: finds the managed object for native__this without
			/// taking over the reference, then forwards newHeight to it.
			/// </summary>
			static void n_OnSuggestionsListHeightChanged_F (IntPtr jnienv, IntPtr native__this, float newHeight)
			{
				IOnSuggestionsListHeightChanged __this = global::Java.Lang.Object.GetObject<IOnSuggestionsListHeightChanged> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuggestionsListHeightChanged (newHeight);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache, because the method ID is resolved against this instance's
			/// class_ref.
			/// </summary>
			IntPtr id_onSuggestionsListHeightChanged_F;
			public unsafe void OnSuggestionsListHeightChanged (float newHeight)
			{
				if (id_onSuggestionsListHeightChanged_F == IntPtr.Zero)
					id_onSuggestionsListHeightChanged_F = JNIEnv.GetMethodID (class_ref, "onSuggestionsListHeightChanged", "(F)V");
				// A single stack-allocated JValue carries the float that the "(F)V" signature
				// expects; CallVoidMethod then calls the Java method on Handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (newHeight);
				JNIEnv.CallVoidMethod (Handle, id_onSuggestionsListHeightChanged_F, __args);
			}
		}

		/// <summary>
		/// The attribute gives the Java interface name, an empty signature and the C# invoker type
		/// named for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener", "", "FloatingSearchViews.FloatingSearchView/IOnClearSearchActionListenerInvoker")]
		public interface IOnClearSearchActionListener : IJavaObject, IDisposable
		{
			/// <summary>
			/// The method string packs the handler getter name, then the declaring type and
			/// assembly; "()V" means no arguments and no return value.
			/// </summary>
			[global::Android.Runtime.Register ("onClearSearchClicked", "()V", "GetOnClearSearchClickedHandler:FloatingSearchViews.FloatingSearchView/IOnClearSearchActionListenerInvoker, FloatingSearchView")]
			void OnClearSearchClicked ();
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener", "", "FloatingSearchViews.FloatingSearchView/IOnFocusChangeListenerInvoker")]
		public interface IOnFocusChangeListener : IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register ("onFocus", "()V", "GetOnFocusHandler:FloatingSearchViews.FloatingSearchView/IOnFocusChangeListenerInvoker, FloatingSearchView")]
			void OnFocus ();

			[global::Android.Runtime.Register ("onFocusCleared", "()V", "GetOnFocusClearedHandler:FloatingSearchViews.FloatingSearchView/IOnFocusChangeListenerInvoker, FloatingSearchView")]
			void OnFocusCleared ();
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener", "", "FloatingSearchViews.FloatingSearchView/IOnHomeActionClickListenerInvoker")]
		public interface IOnHomeActionClickListener : IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register ("onHomeClicked", "()V", "GetOnHomeClickedHandler:FloatingSearchViews.FloatingSearchView/IOnHomeActionClickListenerInvoker, FloatingSearchView")]
			void OnHomeClicked ();
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener", "", "FloatingSearchViews.FloatingSearchView/IOnLeftMenuClickListenerInvoker")]
		public interface IOnLeftMenuClickListener : IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register ("onMenuClosed", "()V", "GetOnMenuClosedHandler:FloatingSearchViews.FloatingSearchView/IOnLeftMenuClickListenerInvoker, FloatingSearchView")]
			void OnMenuClosed ();

			[global::Android.Runtime.Register ("onMenuOpened", "()V", "GetOnMenuOpenedHandler:FloatingSearchViews.FloatingSearchView/IOnLeftMenuClickListenerInvoker, FloatingSearchView")]
			void OnMenuOpened ();
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener", "", "FloatingSearchViews.FloatingSearchView/IOnMenuItemClickListenerInvoker")]
		public interface IOnMenuItemClickListener : IJavaObject, IDisposable
		{
			/// <summary>
			/// The JNI signature takes one android.view.MenuItem, which appears here as IMenuItem.
			/// </summary>
			[global::Android.Runtime.Register ("onActionMenuItemSelected", "(Landroid/view/MenuItem;)V", "GetOnActionMenuItemSelected_Landroid_view_MenuItem_Handler:FloatingSearchViews.FloatingSearchView/IOnMenuItemClickListenerInvoker, FloatingSearchView")]
			void OnActionMenuItemSelected (global::Android.Views.IMenuItem menuItem);
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener", "", "FloatingSearchViews.FloatingSearchView/IOnQueryChangeListenerInvoker")]
		public interface IOnQueryChangeListener : IJavaObject, IDisposable
		{
			/// <summary>
			/// The signature lists two java.lang.String arguments, passed as old and new query
			/// text.
			/// </summary>
			[global::Android.Runtime.Register ("onSearchTextChanged", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnSearchTextChanged_Ljava_lang_String_Ljava_lang_String_Handler:FloatingSearchViews.FloatingSearchView/IOnQueryChangeListenerInvoker, FloatingSearchView")]
			void OnSearchTextChanged (string oldQuery, string newQuery);
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnSearchListener", "", "FloatingSearchViews.FloatingSearchView/IOnSearchListenerInvoker")]
		public interface IOnSearchListener : IJavaObject, IDisposable
		{
			[global::Android.Runtime.Register ("onSearchAction", "(Ljava/lang/String;)V", "GetOnSearchAction_Ljava_lang_String_Handler:FloatingSearchViews.FloatingSearchView/IOnSearchListenerInvoker, FloatingSearchView")]
			void OnSearchAction (string currentQuery);

			/// <summary>
			/// The Java SearchSuggestion argument appears on the C# side as ISearchSuggestion.
			/// </summary>
			[global::Android.Runtime.Register ("onSuggestionClicked", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V", "GetOnSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler:FloatingSearchViews.FloatingSearchView/IOnSearchListenerInvoker, FloatingSearchView")]
			void OnSuggestionClicked (global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion searchSuggestion);
		}

		[global::Android.Runtime.Register ("com/arlib/floatingsearchview/FloatingSearchView$OnSuggestionsListHeightChanged", "", "FloatingSearchViews.FloatingSearchView/IOnSuggestionsListHeightChangedInvoker")]
		public interface IOnSuggestionsListHeightChanged : IJavaObject, IDisposable
		{
			/// <summary>
			/// "(F)V" matches the single float parameter that the invoker above packs and unpacks.
			/// </summary>
			[global::Android.Runtime.Register ("onSuggestionsListHeightChanged", "(F)V", "GetOnSuggestionsListHeightChanged_FHandler:FloatingSearchViews.FloatingSearchView/IOnSuggestionsListHeightChangedInvoker, FloatingSearchView")]
			void OnSuggestionsListHeightChanged (float newHeight);
		}
	}
}
