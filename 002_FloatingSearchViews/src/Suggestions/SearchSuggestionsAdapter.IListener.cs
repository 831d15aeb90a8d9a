/*
 * Bridges the Java listener that reports a chosen suggestion, or a click on a suggestion's
 * move-to-search control, between Java and .NET in both directions. IListener is the managed form
 * of the Java interface. IListenerInvoker wraps a Java object that implements it, so managed calls
 * travel through JNI, and its static n_ methods carry Java calls back into a managed
 * implementation. IListenerImplementor is a Java-visible object that turns those callbacks into
 * EventHandler calls with a fixed sender. The Register attributes tie each member to its Java name
 * and signature, and name the static method that supplies the callback delegate.
 */
using Android.Runtime;
using FloatingSearchViews.Suggestions.Models;
using System;

namespace FloatingSearchViews.Suggestions
{
    public partial class SearchSuggestionsAdapter
	{
		/// <summary>
		/// The third Register argument names IListenerInvoker as the type used when a Java object
		/// implementing this interface has to be handed to managed code.
		/// </summary>
		[Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$Listener", "", "FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/IListenerInvoker")]
		public interface IListener : IJavaObject, System.IDisposable
		{
			[Register("onItemSelected", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V", "GetOnItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/IListenerInvoker, FloatingSearchView")]
			void OnItemSelected(ISearchSuggestion item);
			[Register("onMoveItemToSearchClicked", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V", "GetOnMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/IListenerInvoker, FloatingSearchView")]
			void OnMoveItemToSearchClicked(ISearchSuggestion item);
		}

		[Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$Listener", DoNotGenerateAcw = true)]
		internal class IListenerInvoker : Java.Lang.Object, IListener
		{
			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object, so the method IDs
			/// below are looked up on the concrete class; it is released in Dispose.
			/// </summary>
			private IntPtr class_ref;

			public static IListener GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IListener>(handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object is not a Java
			/// Listener fails with InvalidCastException before any wrapper state exists.
			/// </summary>
			private static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new System.InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.arlib.floatingsearchview.suggestions.SearchSuggestionsAdapter.Listener'.");
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// Deletes the class reference once and zeroes it, so a second Dispose skips the
				// delete before the base class releases the object handle.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// Looks up the Java method ID on the first call and keeps it in this instance, then
			/// passes the item as the single JNI argument, held on the stack.
			/// </summary>
			public unsafe void OnItemSelected(ISearchSuggestion item)
			{
				if (id_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == IntPtr.Zero)
					id_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNIEnv.GetMethodID(class_ref, "onItemSelected", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V");
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(item);
				JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_, __args);
			}

			public unsafe void OnMoveItemToSearchClicked(ISearchSuggestion item)
			{
				if (id_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == IntPtr.Zero)
					id_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNIEnv.GetMethodID(class_ref, "onMoveItemToSearchClicked", "(Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;)V");
				JValue* __args = stackalloc JValue[1];
				__args[0] = new JValue(item);
				JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_, __args);
			}

			static Delegate cb_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the native-callable delegate once and caches it in a static field, so every
			/// later request returns the same delegate.
			/// </summary>
			static Delegate GetOnItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler()
			{
				if (cb_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == null)
					cb_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_);
				return cb_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			}

			/// <summary>
			/// Entry point for Java calls. Both references still belong to the Java caller
			/// (DoNotTransfer), so they are wrapped without taking ownership before the call goes
			/// to the managed implementation.
			/// </summary>
			static void n_OnItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
			{
				var __this = global::Java.Lang.Object.GetObject<SearchSuggestionsAdapter.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var item = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion>(native_item, JniHandleOwnership.DoNotTransfer);
				__this.OnItemSelected(item);
			}

			static Delegate cb_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			static Delegate GetOnMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_Handler()
			{
				if (cb_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ == null)
					cb_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_);
				return cb_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			}

			static void n_OnMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_(IntPtr jnienv, IntPtr native__this, IntPtr native_item)
			{
				var __this = global::Java.Lang.Object.GetObject<SearchSuggestionsAdapter.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var item = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion>(native_item, JniHandleOwnership.DoNotTransfer);
				__this.OnMoveItemToSearchClicked(item);
			}
#pragma warning restore 0169

			IntPtr id_onItemSelected_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			IntPtr id_onMoveItemToSearchClicked_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_;
			/// <summary>
			/// Class handle looked up once, when the type is initialized; Validate checks every
			/// incoming handle against it.
			/// </summary>
			private static IntPtr java_class_ref = JNIEnv.FindClass("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$Listener");

			protected override IntPtr ThresholdClass
			{
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType
			{
				get { return typeof(IListenerInvoker); }
			}

			/// <summary>
			/// A global ref is taken because a local ref stops being valid when the current JNI
			/// frame returns; the temporary local ref from GetObjectClass is deleted right after.
			/// </summary>
			public IListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef(local_ref);
				JNIEnv.DeleteLocalRef(local_ref);
			}
		}

		/// <summary>
		/// Java class under the mono prefix that backs this implementor; it is created through its
		/// no-argument constructor below.
		/// </summary>
		[Register("mono/com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter_ListenerImplementor")]
		internal sealed class IListenerImplementor : Java.Lang.Object, IListener
		{
			private object sender;

			public IListenerImplementor(object sender)
				: base(
					JNIEnv.StartCreateInstance("mono/com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java construction started in the base call, then stores the sender
				// passed to every handler.
				JNIEnv.FinishCreateInstance(Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// These are public delegate fields, not events; when one is null, the matching Java
			/// callback does nothing.
			/// </summary>
			public EventHandler<ItemSelectedEventArgs> OnItemSelectedHandler;
			public EventHandler<MoveItemToSearchClickedEventArgs> OnMoveItemToSearchClickedHandler;

			public void OnItemSelected(ISearchSuggestion item)
			{
				// Copies the field first, so a handler removed between the null check and the call
				// cannot cause a NullReferenceException.
				var __h = OnItemSelectedHandler;
				if (__h != null)
					__h(sender, new ItemSelectedEventArgs(item));
			}

			public void OnMoveItemToSearchClicked(ISearchSuggestion item)
			{
				var __h = OnMoveItemToSearchClickedHandler;
				if (__h != null)
					__h(sender, new MoveItemToSearchClickedEventArgs(item));
			}

			/// <summary>
			/// True when neither handler is set, which lets the owner see that this implementor no
			/// longer forwards anything.
			/// </summary>
			internal static bool __IsEmpty(IListenerImplementor value)
			{
				return value.OnItemSelectedHandler == null && value.OnMoveItemToSearchClickedHandler == null;
			}
		}
	}
}
