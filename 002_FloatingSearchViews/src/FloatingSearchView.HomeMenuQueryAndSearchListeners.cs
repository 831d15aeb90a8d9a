/*
 * Bridges the floating search view's Java listener interfaces and .NET in both directions. The
 * Invoker classes wrap a Java object that implements a listener. They check the handle's type,
 * keep a global reference to the object's runtime class, resolve Java method IDs on first use, and
 * call those methods through JNI, turning string arguments into temporary Java strings. Their
 * static n_ methods run the other way: they take raw JNI pointers, find the managed peer and call
 * the interface method on it. The Implementor classes are Java-visible peers built from .NET that
 * turn listener callbacks into EventHandler calls with an EventArgs object, and their __IsEmpty
 * methods report when no handler is attached.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Graphics;
using Android.Util;
using Android.Content;
using Android.Content.Res;
using Android.Animation;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;
using FloatingSearchViews.Suggestions;
using FloatingSearchViews.Suggestions.Models;

namespace FloatingSearchViews {
    public partial class FloatingSearchView : FrameLayout {

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnFocusChangeListener']"
			internal sealed partial class IOnFocusChangeListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnFocusChangeListener {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnFocusChangeListener']/method[@name='onFocusCleared' and count(parameter)=0]"
				public void OnFocusCleared ()
				{
					// The handler is copied to a local before the null test, so a handler detached
					// on another thread between the test and the call cannot cause a null delegate
					// invocation.
					var __h = OnFocusClearedHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				/// <summary>
				/// Returns true only when both handler fields are null; with only
				/// OnFocusClearedHandler set it returns false, because one callback still has a
				/// receiver.
				/// </summary>
				internal static bool __IsEmpty (IOnFocusChangeListenerImplementor value)
				{
					// Both fields must be null for the result to be true, so attaching either
					// handler makes the listener count as in use.
					return value.OnFocusHandler == null && value.OnFocusClearedHandler == null;
				}
			}

		/// <summary>
		/// Maps this managed type onto the existing Java interface name; DoNotGenerateAcw=true
		/// means no Android callable wrapper is emitted for it, since the Java type already exists
		/// on the Java side.
		/// </summary>
		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener", DoNotGenerateAcw=true)]
		internal class IOnHomeActionClickListenerInvoker : Java.Lang.Object, FloatingSearchView.IOnHomeActionClickListener {

			/// <summary>
			/// Looked up once when the type is initialised and used only by Validate, to test that
			/// an incoming handle really implements the listener interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnHomeActionClickListener");

			/// <summary>
			/// Global reference to the wrapped object's concrete runtime class, not to the
			/// interface; method IDs are resolved against it, and it is IntPtr.Zero once Dispose
			/// has run.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Hands class_ref to the Java.Lang.Object base, so after Dispose this returns
			/// IntPtr.Zero.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnHomeActionClickListenerInvoker); }
			}

			/// <summary>
			/// Returns the managed peer for a raw handle; transfer states whether this call takes
			/// over the JNI reference or leaves it with the caller.
			/// </summary>
			public static FloatingSearchView.IOnHomeActionClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<FloatingSearchView.IOnHomeActionClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle of the wrong Java type throws
			/// InvalidCastException before any wrapper state exists; the message names the actual
			/// Java class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnHomeActionClickListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes the field before disposing the base,
			/// so a second Dispose finds IntPtr.Zero and does not delete the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already run by the time this body executes, so Handle refers to an
			/// object of the right interface type.
			/// </summary>
			public IOnHomeActionClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only until the current
				// JNI frame returns, so it is promoted to a global reference for the wrapper's
				// lifetime and the local one is freed straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the native-callable delegate; holding it in a static field keeps it
			/// reachable for as long as native code may call it.
			/// </summary>
			static Delegate cb_onHomeClicked;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate around n_OnHomeClicked on first request and returns the cached
			/// one afterwards, so normally only one wrapper delegate is created.
			/// </summary>
			static Delegate GetOnHomeClickedHandler ()
			{
				if (cb_onHomeClicked == null)
					cb_onHomeClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHomeClicked);
				return cb_onHomeClicked;
			}

			/// <summary>
			/// Entry point from Java: DoNotTransfer leaves ownership of native__this with the Java
			/// caller, and the call is forwarded to whatever managed object is registered for that
			/// handle.
			/// </summary>
			static void n_OnHomeClicked (IntPtr jnienv, IntPtr native__this)
			{
				FloatingSearchView.IOnHomeActionClickListener __this = global::Java.Lang.Object.GetObject<FloatingSearchView.IOnHomeActionClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnHomeClicked ();
			}
#pragma warning restore 0169

			/// <summary>
			/// IntPtr.Zero means the Java method ID has not been looked up yet; it is filled on the
			/// first OnHomeClicked call and reused afterwards.
			/// </summary>
			IntPtr id_onHomeClicked;
			/// <summary>
			/// Calls the Java onHomeClicked method, whose signature "()V" takes no arguments and
			/// returns nothing, so no JValue array is needed.
			/// </summary>
			public void OnHomeClicked ()
			{
				if (id_onHomeClicked == IntPtr.Zero)
					id_onHomeClicked = JNIEnv.GetMethodID (class_ref, "onHomeClicked", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onHomeClicked);
			}

		}

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnHomeActionClickListener']"
			[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnHomeActionClickListenerImplementor")]
			internal sealed class IOnHomeActionClickListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnHomeActionClickListener {
				/// <summary>
				/// Fixed at construction and passed as the sender of every event this peer raises.
				/// </summary>
				object sender;
				
				/// <summary>
				/// Two-phase creation: StartCreateInstance allocates the Java peer of the
				/// registered mono/ class with its no-argument constructor, and TransferLocalRef
				/// gives the returned local reference to the base object.
				/// </summary>
				public IOnHomeActionClickListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnHomeActionClickListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					// Runs the Java constructor only after the managed object exists, so callbacks
					// arriving from Java can already find their managed peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}
				

				/// <summary>
				/// Public delegate field rather than an event; a multicast value invokes every
				/// attached handler in order, and null means the click is ignored.
				/// </summary>
				public EventHandler Handler;

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnHomeActionClickListener']/method[@name='onHomeClicked' and count(parameter)=0]"
				public void OnHomeClicked ()
				{
					// The local copy keeps the null test and the invocation working on the same
					// delegate even if Handler is reassigned concurrently.
					var __h = Handler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				/// <summary>
				/// True when no click handler is attached.
				/// </summary>
				internal static bool __IsEmpty (IOnHomeActionClickListenerImplementor value)
				{
					return value.Handler == null;
				}
			}

		/// <summary>
		/// Wrapper for a Java object implementing the left-menu listener; it follows the same
		/// validate, global-class-reference and lazy-method-ID pattern as the home-action invoker,
		/// with two void callbacks.
		/// </summary>
		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener", DoNotGenerateAcw=true)]
		internal class IOnLeftMenuClickListenerInvoker : Java.Lang.Object, FloatingSearchView.IOnLeftMenuClickListener {

			/// <summary>
			/// Used only to check the type of handles passed to the constructor.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnLeftMenuClickListener");

			/// <summary>
			/// Shared by both method-ID lookups below and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnLeftMenuClickListenerInvoker); }
			}

			public static FloatingSearchView.IOnLeftMenuClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<FloatingSearchView.IOnLeftMenuClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnLeftMenuClickListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference before base disposal; zeroing the field makes a
			/// repeated call harmless.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The type check runs before the base constructor, and the body then pins the object's
			/// class as a global reference.
			/// </summary>
			public IOnLeftMenuClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one and then deleted, leaving
				// only the global reference held.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache that keeps the onMenuClosed native delegate reachable.
			/// </summary>
			static Delegate cb_onMenuClosed;
#pragma warning disable 0169
			/// <summary>
			/// Creates the onMenuClosed delegate on first request only.
			/// </summary>
			static Delegate GetOnMenuClosedHandler ()
			{
				if (cb_onMenuClosed == null)
					cb_onMenuClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMenuClosed);
				return cb_onMenuClosed;
			}

			/// <summary>
			/// Resolves the managed peer without taking ownership of the Java reference and
			/// forwards the close callback.
			/// </summary>
			static void n_OnMenuClosed (IntPtr jnienv, IntPtr native__this)
			{
				FloatingSearchView.IOnLeftMenuClickListener __this = global::Java.Lang.Object.GetObject<FloatingSearchView.IOnLeftMenuClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMenuClosed ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved lazily against class_ref; the open and close callbacks each keep their own
			/// method ID.
			/// </summary>
			IntPtr id_onMenuClosed;
			/// <summary>
			/// Calls the Java onMenuClosed "()V" method on the wrapped object.
			/// </summary>
			public void OnMenuClosed ()
			{
				if (id_onMenuClosed == IntPtr.Zero)
					id_onMenuClosed = JNIEnv.GetMethodID (class_ref, "onMenuClosed", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMenuClosed);
			}

			/// <summary>
			/// Separate static cache for the onMenuOpened delegate, independent of the close
			/// callback.
			/// </summary>
			static Delegate cb_onMenuOpened;
#pragma warning disable 0169
			static Delegate GetOnMenuOpenedHandler ()
			{
				if (cb_onMenuOpened == null)
					cb_onMenuOpened = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMenuOpened);
				return cb_onMenuOpened;
			}

			/// <summary>
			/// Same lookup-and-forward path as n_OnMenuClosed, ending in OnMenuOpened.
			/// </summary>
			static void n_OnMenuOpened (IntPtr jnienv, IntPtr native__this)
			{
				FloatingSearchView.IOnLeftMenuClickListener __this = global::Java.Lang.Object.GetObject<FloatingSearchView.IOnLeftMenuClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMenuOpened ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first OnMenuOpened call resolves it.
			/// </summary>
			IntPtr id_onMenuOpened;
			/// <summary>
			/// Calls the Java onMenuOpened "()V" method on the wrapped object.
			/// </summary>
			public void OnMenuOpened ()
			{
				if (id_onMenuOpened == IntPtr.Zero)
					id_onMenuOpened = JNIEnv.GetMethodID (class_ref, "onMenuOpened", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMenuOpened);
			}

		}

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnLeftMenuClickListener']"
			[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnLeftMenuClickListenerImplementor")]
			internal sealed class IOnLeftMenuClickListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnLeftMenuClickListener {
				/// <summary>
				/// Sender reported with both the opened and closed events.
				/// </summary>
				object sender;
				
				/// <summary>
				/// Two-phase Java peer creation, as in the home-action implementor, under this
				/// listener's own registered class name.
				/// </summary>
				public IOnLeftMenuClickListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnLeftMenuClickListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}
				

				/// <summary>
				/// The close and open callbacks have independent handler fields, so a caller may
				/// listen to only one of them.
				/// </summary>
				public EventHandler OnMenuClosedHandler;
				/// <summary>
				/// Null means an open callback is silently dropped.
				/// </summary>
				public EventHandler OnMenuOpenedHandler;

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnLeftMenuClickListener']/method[@name='onMenuClosed' and count(parameter)=0]"
				public void OnMenuClosed ()
				{
					// Local copy so the null check and the call see the same delegate.
					var __h = OnMenuClosedHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnLeftMenuClickListener']/method[@name='onMenuOpened' and count(parameter)=0]"
				public void OnMenuOpened ()
				{
					// Local copy so the null check and the call see the same delegate.
					var __h = OnMenuOpenedHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				/// <summary>
				/// With only OnMenuOpenedHandler attached this returns false; it returns true only
				/// when both fields are null.
				/// </summary>
				internal static bool __IsEmpty (IOnLeftMenuClickListenerImplementor value)
				{
					return value.OnMenuClosedHandler == null && value.OnMenuOpenedHandler == null;
				}
			}

		/// <summary>
		/// Wrapper for a Java menu-item click listener, whose single callback takes one Android
		/// MenuItem argument.
		/// </summary>
		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener", DoNotGenerateAcw=true)]
		internal class IOnMenuItemClickListenerInvoker : Java.Lang.Object, FloatingSearchView.IOnMenuItemClickListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnMenuItemClickListener");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnMenuItemClickListenerInvoker); }
			}

			public static FloatingSearchView.IOnMenuItemClickListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<FloatingSearchView.IOnMenuItemClickListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnMenuItemClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnMenuItemClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the one-argument callback delegate; its Action type carries the JNI
			/// env, this and the menu item.
			/// </summary>
			static Delegate cb_onActionMenuItemSelected_Landroid_view_MenuItem_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate once and returns the cached instance afterwards.
			/// </summary>
			static Delegate GetOnActionMenuItemSelected_Landroid_view_MenuItem_Handler ()
			{
				if (cb_onActionMenuItemSelected_Landroid_view_MenuItem_ == null)
					cb_onActionMenuItemSelected_Landroid_view_MenuItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnActionMenuItemSelected_Landroid_view_MenuItem_);
				return cb_onActionMenuItemSelected_Landroid_view_MenuItem_;
			}

			/// <summary>
			/// Java entry point with one object argument; both the listener and the menu item are
			/// looked up without taking ownership of their references.
			/// </summary>
			static void n_OnActionMenuItemSelected_Landroid_view_MenuItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_menuItem)
			{
				FloatingSearchView.IOnMenuItemClickListener __this = global::Java.Lang.Object.GetObject<FloatingSearchView.IOnMenuItemClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The menu item is wrapped as a managed IMenuItem before forwarding, so the
				// managed listener never sees a raw pointer.
				global::Android.Views.IMenuItem p0 = global::Java.Lang.Object.GetObject<global::Android.Views.IMenuItem> (native_menuItem, JniHandleOwnership.DoNotTransfer);
				__this.OnActionMenuItemSelected (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first call resolves the "(Landroid/view/MenuItem;)V" method.
			/// </summary>
			IntPtr id_onActionMenuItemSelected_Landroid_view_MenuItem_;
			/// <summary>
			/// unsafe is needed for the stackalloc JValue buffer, which lives only for the duration
			/// of this call.
			/// </summary>
			public unsafe void OnActionMenuItemSelected (global::Android.Views.IMenuItem menuItem)
			{
				if (id_onActionMenuItemSelected_Landroid_view_MenuItem_ == IntPtr.Zero)
					id_onActionMenuItemSelected_Landroid_view_MenuItem_ = JNIEnv.GetMethodID (class_ref, "onActionMenuItemSelected", "(Landroid/view/MenuItem;)V");
				// One slot, matching the single parameter in the method signature.
				JValue* __args = stackalloc JValue [1];
				// The menu item is already a Java object, so it goes straight into the JValue;
				// unlike the string arguments below, no temporary local reference is created and
				// none has to be freed.
				__args [0] = new JValue (menuItem);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onActionMenuItemSelected_Landroid_view_MenuItem_, __args);
			}

		}

		/// <summary>
		/// Immutable carrier for the clicked menu item, raised by the menu-item implementor.
		/// </summary>
		public class MenuItemClickEventArgs : global::System.EventArgs
		{
			private global::Android.Views.IMenuItem menuItem;

			public MenuItemClickEventArgs (global::Android.Views.IMenuItem menuItem)
			{
				this.menuItem = menuItem;
			}

			public global::Android.Views.IMenuItem MenuItem {
				get {return this.menuItem;}
			}
		}

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnMenuItemClickListener']"
			[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnMenuItemClickListenerImplementor")]
			internal sealed class IOnMenuItemClickListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnMenuItemClickListener {
				/// <summary>
				/// Sender reported with each menu-item click event.
				/// </summary>
				object sender;
				
				/// <summary>
				/// Two-phase Java peer creation for the menu-item listener class.
				/// </summary>
				public IOnMenuItemClickListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnMenuItemClickListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}
				

				/// <summary>
				/// Typed handler; each callback builds a new MenuItemClickEventArgs for it.
				/// </summary>
				public EventHandler<MenuItemClickEventArgs> Handler;

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnMenuItemClickListener']/method[@name='onActionMenuItemSelected' and count(parameter)=1 and parameter[1][@type='android.view.MenuItem']]"
				public void OnActionMenuItemSelected (global::Android.Views.IMenuItem menuItem)
				{
					// Local copy so the null check and the call see the same delegate; the event
					// arguments are created only when a handler exists.
					var __h = Handler;
					if (__h != null)
						__h (sender, new MenuItemClickEventArgs (menuItem));
				}
				/// <summary>
				/// True when no menu-item handler is attached.
				/// </summary>
				internal static bool __IsEmpty (IOnMenuItemClickListenerImplementor value)
				{
					return value.Handler == null;
				}
			}

		/// <summary>
		/// Wrapper for a Java query-change listener whose callback receives the previous and the
		/// new search text.
		/// </summary>
		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener", DoNotGenerateAcw=true)]
		internal class IOnQueryChangeListenerInvoker : Java.Lang.Object, FloatingSearchView.IOnQueryChangeListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnQueryChangeListener");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnQueryChangeListenerInvoker); }
			}

			public static FloatingSearchView.IOnQueryChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<FloatingSearchView.IOnQueryChangeListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnQueryChangeListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnQueryChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the four-pointer delegate: the JNI env, this, the old query and the
			/// new query.
			/// </summary>
			static Delegate cb_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the query-change delegate on first request only.
			/// </summary>
			static Delegate GetOnSearchTextChanged_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSearchTextChanged_Ljava_lang_String_Ljava_lang_String_);
				return cb_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both Java strings are copied into managed strings with DoNotTransfer, so the
			/// references stay owned by the Java caller and are not freed here.
			/// </summary>
			static void n_OnSearchTextChanged_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldQuery, IntPtr native_newQuery)
			{
				FloatingSearchView.IOnQueryChangeListener __this = global::Java.Lang.Object.GetObject<FloatingSearchView.IOnQueryChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_oldQuery, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_newQuery, JniHandleOwnership.DoNotTransfer);
				__this.OnSearchTextChanged (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first call resolves the two-String, void method.
			/// </summary>
			IntPtr id_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Builds a Java string for each argument, calls the method, then frees both temporary
			/// references.
			/// </summary>
			public unsafe void OnSearchTextChanged (string oldQuery, string newQuery)
			{
				if (id_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSearchTextChanged", "(Ljava/lang/String;Ljava/lang/String;)V");
				// NewString returns local references, which are freed only after the Java call,
				// because the JValues point at them until then.
				IntPtr native_oldQuery = JNIEnv.NewString (oldQuery);
				IntPtr native_newQuery = JNIEnv.NewString (newQuery);
				// Two slots, in the order old query, new query, matching the JNI signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_oldQuery);
				__args [1] = new JValue (native_newQuery);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSearchTextChanged_Ljava_lang_String_Ljava_lang_String_, __args);
				// Freeing both local references right after the call keeps repeated calls from
				// filling the JNI local reference table within one native frame.
				JNIEnv.DeleteLocalRef (native_oldQuery);
				JNIEnv.DeleteLocalRef (native_newQuery);
			}

		}

		/// <summary>
		/// Immutable pair of the text before and after a change, in the same order the Java
		/// callback supplies them.
		/// </summary>
		public class QueryChangeEventArgs : global::System.EventArgs
		{
			private string oldQuery;

			private string newQuery;

			public QueryChangeEventArgs (string oldQuery, string newQuery)
			{
				this.oldQuery = oldQuery;
				this.newQuery = newQuery;
			}

			public string OldQuery {
				get {return this.oldQuery;}
			}

			public string NewQuery {
				get {return this.newQuery;}
			}
		}

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnQueryChangeListener']"
			[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnQueryChangeListenerImplementor")]
			internal sealed class IOnQueryChangeListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnQueryChangeListener {
				/// <summary>
				/// Sender reported with each query-change event.
				/// </summary>
				object sender;
				
				/// <summary>
				/// Two-phase Java peer creation for the query-change listener class.
				/// </summary>
				public IOnQueryChangeListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnQueryChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}
				

				/// <summary>
				/// Receives a QueryChangeEventArgs built from both strings on every callback.
				/// </summary>
				public EventHandler<QueryChangeEventArgs> Handler;

				// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnQueryChangeListener']/method[@name='onSearchTextChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
				public void OnSearchTextChanged (string oldQuery, string newQuery)
				{
					// Local copy so the null check and the call see the same delegate.
					var __h = Handler;
					if (__h != null)
						__h (sender, new QueryChangeEventArgs (oldQuery, newQuery));
				}
				/// <summary>
				/// True when no query-change handler is attached.
				/// </summary>
				internal static bool __IsEmpty (IOnQueryChangeListenerImplementor value)
				{
					return value.Handler == null;
				}
			}

		/// <summary>
		/// Wrapper for a Java search listener with two callbacks, one for submitting the query text
		/// and one for a clicked suggestion; the unqualified IOnSearchListener resolves to the
		/// nested FloatingSearchView interface.
		/// </summary>
		[Register ("com/arlib/floatingsearchview/FloatingSearchView$OnSearchListener", DoNotGenerateAcw=true)]
		internal class IOnSearchListenerInvoker : Java.Lang.Object, IOnSearchListener {

			/// <summary>
			/// Used only by Validate to confirm that handles implement the search listener.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/FloatingSearchView$OnSearchListener");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnSearchListenerInvoker); }
			}

			public static FloatingSearchView.IOnSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnSearchListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.FloatingSearchView.OnSearchListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static cache for the submit-query callback delegate.
			/// </summary>
			static Delegate cb_onSearchAction_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the submit delegate on first request only.
			/// </summary>
			static Delegate GetOnSearchAction_Ljava_lang_String_Handler ()
			{
				if (cb_onSearchAction_Ljava_lang_String_ == null)
					cb_onSearchAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSearchAction_Ljava_lang_String_);
				return cb_onSearchAction_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java query string to a managed string without taking ownership and
			/// forwards it to OnSearchAction.
			/// </summary>
			static void n_OnSearchAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currentQuery)
			{
				IOnSearchListener __this = global::Java.Lang.Object.GetObject<IOnSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_currentQuery, JniHandleOwnership.DoNotTransfer);
				__this.OnSearchAction (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first OnSearchAction call resolves the one-String, void method.
			/// </summary>
			IntPtr id_onSearchAction_Ljava_lang_String_;
			/// <summary>
			/// Wraps the managed query in a temporary Java string, passes it as the only argument,
			/// and frees it once the call returns.
			/// </summary>
			public unsafe void OnSearchAction (string currentQuery)
			{
				if (id_onSearchAction_Ljava_lang_String_ == IntPtr.Zero)
					id_onSearchAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSearchAction", "(Ljava/lang/String;)V");
				// The local reference must outlive the call below, which is why it is deleted only
				// afterwards.
				IntPtr native_currentQuery = JNIEnv.NewString (currentQuery);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_currentQuery);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSearchAction_Ljava_lang_String_, __args);
				// Frees the temporary Java string so repeated calls do not use up local reference
				// slots.
				JNIEnv.DeleteLocalRef (native_currentQuery);
			}

			/// <summary>
			/// Static cache for the suggestion-click delegate, separate from the submit callback.
			/// </summary>
			static Delegate cb_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the suggestion-click delegate on first request only.
			/// </summary>
			static Delegate GetOnSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler ()
			{
				if (cb_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == null)
					cb_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_);
				return cb_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			}

			/// <summary>
			/// Java entry point for a suggestion click; both pointers are looked up without taking
			/// ownership.
			/// </summary>
			static void n_OnSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchSuggestion)
			{
				IOnSearchListener __this = global::Java.Lang.Object.GetObject<IOnSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Java suggestion as a managed ISearchSuggestion before forwarding, so
				// the managed side receives an interface rather than a raw pointer.
				global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion p0 = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion> (native_searchSuggestion, JniHandleOwnership.DoNotTransfer);
				__this.OnSuggestionClicked (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first call resolves the method whose signature takes the library's
			/// SearchSuggestion model type.
			/// </summary>
			IntPtr id_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			/// <summary>
			/// The suggestion is already a Java object, so it goes straight into the JValue with no
			/// temporary reference to free.
			/// </summary>
			public unsafe void OnSuggestionClicked (global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion searchSuggestion)
			{
				if (id_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == IntPtr.Zero)
					id_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNIEnv.GetMethodID (class_ref, "onSuggestionClicked", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (searchSuggestion);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSuggestionClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_, __args);
			}

		}

		/// <summary>
		/// Immutable carrier for the query text passed with a search action.
		/// </summary>
		public class SearchActionEventArgs : global::System.EventArgs
		{
			private string currentQuery;

			public SearchActionEventArgs (string currentQuery)
			{
				this.currentQuery = currentQuery;
			}

			public string CurrentQuery {
				get {return this.currentQuery;}
			}
		}

		/// <summary>
		/// Immutable carrier for the suggestion that was clicked.
		/// </summary>
		public class SuggestionClickedEventArgs : global::System.EventArgs
		{
			private global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion searchSuggestion;

			public SuggestionClickedEventArgs (global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion searchSuggestion)
			{
				this.searchSuggestion = searchSuggestion;
			}

			public global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion SearchSuggestion {
				get {return this.searchSuggestion;}
			}
		}

            // marked the actual implementing class as internal, because the public
            // API is the interface
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview']/interface[@name='FloatingSearchView.OnSearchListener']"
			[Register ("mono/com/arlib/floatingsearchview/FloatingSearchView_OnSearchListenerImplementor")]
			internal sealed partial class IOnSearchListenerImplementor : Java.Lang.Object, FloatingSearchView.IOnSearchListener {
				/// <summary>
				/// Sender reported with the search listener's events.
				/// </summary>
				object sender;

				/// <summary>
				/// Handler for the submit-query callback; null means none is attached.
				/// </summary>
				public EventHandler<SearchActionEventArgs> OnSearchActionHandler;
				/// <summary>
				/// Handler for suggestion clicks, separate from the submit handler so either can be
				/// attached alone.
				/// </summary>
				public EventHandler<SuggestionClickedEventArgs> OnSuggestionClickedHandler;
			}
    }
}
