/*
 * Bridges the row-level listener of a suggestion view holder, which reports clicks by adapter
 * position as ints: OnItemClicked for the row and OnMoveItemToSearchClicked for its move-to-search
 * control. IListenerInvoker forwards managed calls to a wrapped Java implementation through JNI.
 * Its static n_ methods forward Java calls to a managed implementation. Method IDs are cached per
 * invoker, and callback delegates once per type.
 */
using Android.Runtime;
using System;

namespace FloatingSearchViews.Suggestions
{
	public partial class SearchSuggestionsAdapter
	{
		public partial class SearchSuggestionViewHolder
		{
			[global::Android.Runtime.Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder$Listener", "", "FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/SearchSuggestionViewHolder/IListenerInvoker")]
			public interface IListener : IJavaObject, System.IDisposable
			{
				[global::Android.Runtime.Register("onItemClicked", "(I)V", "GetOnItemClicked_IHandler:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/SearchSuggestionViewHolder/IListenerInvoker, FloatingSearchView")]
				void OnItemClicked(int adapterPosition);

				[global::Android.Runtime.Register("onMoveItemToSearchClicked", "(I)V", "GetOnMoveItemToSearchClicked_IHandler:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/SearchSuggestionViewHolder/IListenerInvoker, FloatingSearchView")]
				void OnMoveItemToSearchClicked(int adapterPosition);
			}

			[global::Android.Runtime.Register("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder$Listener", DoNotGenerateAcw = true)]
			internal class IListenerInvoker : Java.Lang.Object, IListener
			{

				/// <summary>
				/// Global ref to the wrapped object's class; every method ID is looked up against
				/// it, and it is freed in Dispose.
				/// </summary>
				private IntPtr class_ref;

				public static IListener GetObject(IntPtr handle, JniHandleOwnership transfer)
				{
					return Java.Lang.Object.GetObject<IListener>(handle, transfer);
				}

				/// <summary>
				/// Fails with InvalidCastException for any handle that is not a view holder
				/// Listener, before the base constructor runs.
				/// </summary>
				private static IntPtr Validate(IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
						throw new System.InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.arlib.floatingsearchview.suggestions.SearchSuggestionsAdapter.SearchSuggestionViewHolder.Listener'.");
					return handle;
				}

				protected override void Dispose(bool disposing)
				{
					// Drops the class reference at most once before the base releases the handle.
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef(this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose(disposing);
				}

				/// <summary>
				/// The position is the only argument, passed as an int JValue to onItemClicked with
				/// signature (I)V.
				/// </summary>
				public unsafe void OnItemClicked(int adapterPosition)
				{
					if (id_onItemClicked_I == IntPtr.Zero)
						id_onItemClicked_I = JNIEnv.GetMethodID(class_ref, "onItemClicked", "(I)V");
					JValue* __args = stackalloc JValue[1];
					__args[0] = new JValue(adapterPosition);
					JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onItemClicked_I, __args);
				}

				#pragma warning disable 0169
				static Delegate cb_onItemClicked_I;
				/// <summary>
				/// Delegate built on the first request and shared by every later request for
				/// onItemClicked.
				/// </summary>
				static Delegate GetOnItemClicked_IHandler()
				{
					if (cb_onItemClicked_I == null)
						cb_onItemClicked_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnItemClicked_I);
					return cb_onItemClicked_I;
				}

				/// <summary>
				/// Java keeps ownership of the this reference (DoNotTransfer); the int position is
				/// passed through unchanged.
				/// </summary>
				static void n_OnItemClicked_I(IntPtr jnienv, IntPtr native__this, int adapterPosition)
				{
					var __this = global::Java.Lang.Object.GetObject<SearchSuggestionsAdapter.SearchSuggestionViewHolder.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnItemClicked(adapterPosition);
				}

                #pragma warning restore 0169

                /// <summary>
                /// Per-instance cache of the onItemClicked method ID; zero until the first call.
                /// </summary>
                IntPtr id_onItemClicked_I;

                /// <summary>
                /// Same steps as OnItemClicked, with its own cached ID for
                /// onMoveItemToSearchClicked.
                /// </summary>
                public unsafe void OnMoveItemToSearchClicked(int adapterPosition)
				{
					if (id_onMoveItemToSearchClicked_I == IntPtr.Zero)
						id_onMoveItemToSearchClicked_I = JNIEnv.GetMethodID(class_ref, "onMoveItemToSearchClicked", "(I)V");
					JValue* __args = stackalloc JValue[1];
					__args[0] = new JValue(adapterPosition);
					JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onMoveItemToSearchClicked_I, __args);
				}

				static Delegate cb_onMoveItemToSearchClicked_I;
#pragma warning disable 0169
				static Delegate GetOnMoveItemToSearchClicked_IHandler()
				{
					if (cb_onMoveItemToSearchClicked_I == null)
						cb_onMoveItemToSearchClicked_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnMoveItemToSearchClicked_I);
					return cb_onMoveItemToSearchClicked_I;
				}

				/// <summary>
				/// Resolves the managed listener for the Java this and forwards the position to it.
				/// </summary>
				static void n_OnMoveItemToSearchClicked_I(IntPtr jnienv, IntPtr native__this, int adapterPosition)
				{
					var __this = global::Java.Lang.Object.GetObject<SearchSuggestionsAdapter.SearchSuggestionViewHolder.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnMoveItemToSearchClicked(adapterPosition);
				}
#pragma warning restore 0169

				IntPtr id_onMoveItemToSearchClicked_I;
				private static IntPtr java_class_ref = JNIEnv.FindClass("com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder$Listener");
				protected override IntPtr ThresholdClass
				{
					get { return this.class_ref; }
				}

				protected override global::System.Type ThresholdType
				{
					get { return typeof(IListenerInvoker); }
				}

				/// <summary>
				/// Stores a global ref to the object's class, because the local ref from
				/// GetObjectClass is valid only in this JNI frame; the local ref is then deleted.
				/// </summary>
				public IListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
					this.class_ref = JNIEnv.NewGlobalRef(local_ref);
					JNIEnv.DeleteLocalRef(local_ref);
				}
			}
		}
	}
}
