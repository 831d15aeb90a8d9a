/*
 * Lets code on either side of JNI supply the hook that fills in one suggestion row, given the row
 * view, its left icon, its text view, the suggestion item and its position.
 * IOnBindSuggestionCallback mirrors the Java interface. IOnBindSuggestionCallbackInvoker wraps a
 * Java implementation so that managed calls reach it. Its static n_ method converts Java's five
 * arguments into managed objects and calls a managed implementation. The adapter's
 * SetOnBindSuggestionCallback accepts such a callback.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FloatingSearchViews.Suggestions.Models;
using System;

namespace FloatingSearchViews.Suggestions
{
	public partial class SearchSuggestionsAdapter
	{
		[Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback", "", "FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/IOnBindSuggestionCallbackInvoker")]
		public interface IOnBindSuggestionCallback : IJavaObject, System.IDisposable
		{
			/// <summary>
			/// Maps onBindSuggestion, which takes three views, the suggestion and an int position;
			/// the connector names the static handler on the invoker.
			/// </summary>
			[Register("onBindSuggestion", "(Landroid/view/View;Landroid/widget/ImageView;Landroid/widget/TextView;Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;I)V", "GetOnBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_IHandler:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/IOnBindSuggestionCallbackInvoker, FloatingSearchView")]
			void OnBindSuggestion(View suggestionView, ImageView leftIcon, TextView textView, ISearchSuggestion item, int itemPosition);
		}

		[Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback", DoNotGenerateAcw = true)]
		internal class IOnBindSuggestionCallbackInvoker : Java.Lang.Object, IOnBindSuggestionCallback
		{

			/// <summary>
			/// Global reference to the wrapped object's own class, used for method lookup and
			/// released in Dispose.
			/// </summary>
			private IntPtr class_ref;

			/// <summary>
			/// Returns a managed IOnBindSuggestionCallback for the handle, taking ownership of the
			/// reference as the transfer argument says.
			/// </summary>
			public static IOnBindSuggestionCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnBindSuggestionCallback>(handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object is not an OnBindSuggestionCallback, before the base
			/// constructor wraps it.
			/// </summary>
			private static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
					throw new System.InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.arlib.floatingsearchview.suggestions.SearchSuggestionsAdapter.OnBindSuggestionCallback'.");
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				// Releases the class reference only while one is held, then zeroes it, so repeated
				// disposal does no second delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef(this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// Packs the four object arguments and the int position into five stack-allocated
			/// JValues, in the order of the Java signature; a different order or count would break
			/// the call.
			/// </summary>
			public unsafe void OnBindSuggestion(View suggestionView, ImageView leftIcon, TextView textView, ISearchSuggestion item, int itemPosition)
			{
				// Method ID resolved on first use and cached in this instance.
				if (id_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I == IntPtr.Zero)
					id_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I = JNIEnv.GetMethodID(class_ref, "onBindSuggestion", "(Landroid/view/View;Landroid/widget/ImageView;Landroid/widget/TextView;Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;I)V");
				JValue* __args = stackalloc JValue[5];
				__args[0] = new JValue(suggestionView);
				__args[1] = new JValue(leftIcon);
				__args[2] = new JValue(textView);
				__args[3] = new JValue(item);
				__args[4] = new JValue(itemPosition);
				JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I, __args);
			}

			static Delegate cb_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate for the seven-parameter native shape (JNI environment, this,
			/// four object handles, int) once, and reuses it afterwards.
			/// </summary>
			static Delegate GetOnBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_IHandler()
			{
				if (cb_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I == null)
					cb_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>)n_OnBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I);
				return cb_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I;
			}

			/// <summary>
			/// Wraps each incoming handle with DoNotTransfer because Java still owns these
			/// references; itemPosition arrives as a plain int and needs no conversion.
			/// </summary>
			static void n_OnBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I(IntPtr jnienv, IntPtr native__this, IntPtr native_suggestionView, IntPtr native_leftIcon, IntPtr native_textView, IntPtr native_item, int itemPosition)
			{
				var __this = global::Java.Lang.Object.GetObject<SearchSuggestionsAdapter.IOnBindSuggestionCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var suggestionView = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_suggestionView, JniHandleOwnership.DoNotTransfer);
				var leftIcon = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView>(native_leftIcon, JniHandleOwnership.DoNotTransfer);
				var textView = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView>(native_textView, JniHandleOwnership.DoNotTransfer);
				var item = global::Java.Lang.Object.GetObject<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion>(native_item, JniHandleOwnership.DoNotTransfer);
				__this.OnBindSuggestion(suggestionView, leftIcon, textView, item, itemPosition);
			}
#pragma warning restore 0169
			IntPtr id_onBindSuggestion_Landroid_view_View_Landroid_widget_ImageView_Landroid_widget_TextView_Lcom_arlib_floatingsearchview_suggestions_model_SearchSuggestion_I;

			/// <summary>
			/// Looked up once per type and used only by Validate.
			/// </summary>
			private static IntPtr java_class_ref = JNIEnv.FindClass("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$OnBindSuggestionCallback");
			protected override IntPtr ThresholdClass
			{
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType
			{
				get { return typeof(IOnBindSuggestionCallbackInvoker); }
			}

			/// <summary>
			/// Turns the local class ref into a global one that outlives this JNI frame, then frees
			/// the local ref.
			/// </summary>
			public IOnBindSuggestionCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef(local_ref);
				JNIEnv.DeleteLocalRef(local_ref);
			}
		}
	}
}
