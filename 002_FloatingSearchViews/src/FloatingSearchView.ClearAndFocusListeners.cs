/*
 * Binds two listener interfaces of the Java FloatingSearchView to managed code. Each interface
 * gets an Invoker and an Implementor. The Invoker wraps a Java object that implements the
 * interface and calls its methods through JNI, and it holds the static n_ entry points Java uses
 * to reach a managed implementation. The Implementor is a registered Java object that turns Java's
 * callbacks into calls on EventHandler fields, passing the sender it was built with. An Invoker
 * needs the global class reference taken in its constructor for every method lookup, and it
 * releases that reference in Dispose.
 */
using System;
using Android.Runtime;

namespace FloatingSearchViews {

	public partial class FloatingSearchView : global::Android.Widget.FrameLayout {

		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener", DoNotGenerateAcw=true)]
		internal class IOnClearSearchActionListenerInvoker : global::Java.Lang.Object, IOnClearSearchActionListener {

			/// <summary>
			/// Resolved once, when the type is first used, and only used by Validate to test
			/// whether an instance belongs to the interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnClearSearchActionListener");

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, taken in the
			/// constructor; method IDs are looked up on it, so it must stay valid until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Both overrides hand the Java.Lang.Object base the runtime class and this invoker
			/// type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnClearSearchActionListenerInvoker); }
			}

			/// <summary>
			/// Resolves the handle to a managed listener; transfer says whether the caller's JNI
			/// reference is handed over.
			/// </summary>
			public static IOnClearSearchActionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnClearSearchActionListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor, so no wrapper is ever built around a Java
				// object that lacks the interface; the exception names the actual Java class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnClearSearchActionListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing the field after deleting the reference makes a second Dispose skip the
				// delete; the base runs last.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnClearSearchActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference, so it is promoted to a global one and
				// the local is freed at once, keeping the local reference table from filling.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onClearSearchClicked;
#pragma warning disable 0169
			/// <summary>
			/// Builds the JNI-callable delegate on first request and keeps it in the static field,
			/// so every request reuses the same delegate and it stays referenced.
			/// </summary>
			static Delegate GetOnClearSearchClickedHandler ()
			{
				if (cb_onClearSearchClicked == null)
					cb_onClearSearchClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnClearSearchClicked);
				return cb_onClearSearchClicked;
			}

			/// <summary>
			/// Java calls this with its own object; DoNotTransfer leaves that reference with Java,
			/// and the call goes on to the managed listener.
			/// </summary>
			static void n_OnClearSearchClicked (IntPtr jnienv, IntPtr native__this)
			{
				IOnClearSearchActionListener __this = global::Java.Lang.Object.GetObject<IOnClearSearchActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnClearSearchClicked ();
			}
#pragma warning restore 0169

			IntPtr id_onClearSearchClicked;
			public void OnClearSearchClicked ()
			{
				// The method ID is looked up on the first call and cached per instance; "()V" is
				// the JNI signature for no arguments and a void return.
				if (id_onClearSearchClicked == IntPtr.Zero)
					id_onClearSearchClicked = JNIEnv.GetMethodID (class_ref, "onClearSearchClicked", "()V");
				// Calls through the wrapped handle, so Java's own implementation of the method
				// runs.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onClearSearchClicked);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnClearSearchActionListener']"
		[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnClearSearchActionListenerImplementor")]
		internal sealed class IOnClearSearchActionListenerImplementor : global::Java.Lang.Object, IOnClearSearchActionListener {
			object sender;

			/// <summary>
			/// Start/FinishCreateInstance build the Java object of the registered class with its
			/// no-argument constructor, and TransferLocalRef gives the base the resulting local
			/// reference.
			/// </summary>
			public IOnClearSearchActionListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnClearSearchActionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Null means nothing is attached, and then a click raises nothing.
			/// </summary>
			public EventHandler Handler;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnClearSearchActionListener']/method[@name='onClearSearchClicked' and count(parameter)=0]"
			public void OnClearSearchClicked ()
			{
				// Reads the field once, so a handler cleared between the null check and the call
				// cannot cause a null call; each click gets a fresh, empty EventArgs.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True when no handler is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnClearSearchActionListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener", DoNotGenerateAcw=true)]
		internal class IOnFocusChangeListenerInvoker : global::Java.Lang.Object, IOnFocusChangeListener {

			/// <summary>
			/// Same pattern as the clear-search invoker, but with two callbacks, each having its
			/// own cached delegate and method ID.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnFocusChangeListener");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnFocusChangeListenerInvoker); }
			}

			public static IOnFocusChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnFocusChangeListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnFocusChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnFocusChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for onFocus, created on first request and then reused.
			/// </summary>
			static Delegate cb_onFocus;
#pragma warning disable 0169
			static Delegate GetOnFocusHandler ()
			{
				if (cb_onFocus == null)
					cb_onFocus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFocus);
				return cb_onFocus;
			}

			static void n_OnFocus (IntPtr jnienv, IntPtr native__this)
			{
				IOnFocusChangeListener __this = global::Java.Lang.Object.GetObject<IOnFocusChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnFocus ();
			}
#pragma warning restore 0169

			IntPtr id_onFocus;
			public void OnFocus ()
			{
				if (id_onFocus == IntPtr.Zero)
					id_onFocus = JNIEnv.GetMethodID (class_ref, "onFocus", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFocus);
			}

			/// <summary>
			/// Delegate for onFocusCleared, kept apart from the onFocus one.
			/// </summary>
			static Delegate cb_onFocusCleared;
#pragma warning disable 0169
			static Delegate GetOnFocusClearedHandler ()
			{
				if (cb_onFocusCleared == null)
					cb_onFocusCleared = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFocusCleared);
				return cb_onFocusCleared;
			}

			static void n_OnFocusCleared (IntPtr jnienv, IntPtr native__this)
			{
				IOnFocusChangeListener __this = global::Java.Lang.Object.GetObject<IOnFocusChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnFocusCleared ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached separately from id_onFocus, so each method is looked up at most once per
			/// instance.
			/// </summary>
			IntPtr id_onFocusCleared;
			public void OnFocusCleared ()
			{
				if (id_onFocusCleared == IntPtr.Zero)
					id_onFocusCleared = JNIEnv.GetMethodID (class_ref, "onFocusCleared", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFocusCleared);
			}
		}

		[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnFocusChangeListenerImplementor")]
		internal sealed partial class IOnFocusChangeListenerImplementor : global::Java.Lang.Object, IOnFocusChangeListener {
			/// <summary>
			/// Passed as the sender to both handler fields.
			/// </summary>
			object sender;

			public IOnFocusChangeListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnFocusChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// One handler slot for each callback; Focus uses the first, FocusCleared the second.
			/// </summary>
			public EventHandler OnFocusHandler;
			public EventHandler OnFocusClearedHandler;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnFocusChangeListener']/method[@name='onFocus' and count(parameter)=0]"
			public void OnFocus ()
			{
				// Only OnFocusHandler is consulted here; null means the callback does nothing.
				var __h = OnFocusHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
		}
	}
}
