/*
 * Exposes the setters of the Java FloatingSearchView widget to C# by forwarding each call over
 * JNI, and lets Java reach C# overrides through registered callbacks. Each registered method looks
 * up its Java method ID once and caches it. It packs any argument into a stack-allocated JValue
 * array, then calls Java either virtually or, for managed subclasses, non-virtually on
 * ThresholdClass. Each Get…Handler builds and caches a delegate to an n_ method, which wraps the
 * raw handles and calls the matching virtual C# method. Reference arguments become local JNI
 * references that are deleted in a finally block. The two events install a listener implementor
 * through EventHelper and clear it when the last handler is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace FloatingSearchViews
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']"
	public partial class FloatingSearchView : global::Android.Widget.FrameLayout
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setQueryTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setQueryTextColor", "(I)V", "GetSetQueryTextColor_IHandler")]
		public virtual unsafe void SetQueryTextColor (int color)
		{
			// The method ID is fetched from class_ref only on the first call and kept in the id_
			// field, where IntPtr.Zero means it has not been looked up yet. The signature "(I)V"
			// means one Java int argument and a void return, so it must match the Java method
			// exactly or the lookup fails.
			if (id_setQueryTextColor_I == IntPtr.Zero)
				id_setQueryTextColor_I = JNIEnv.GetMethodID (class_ref, "setQueryTextColor", "(I)V");
			// stackalloc keeps the one-slot argument array on the stack for the span of this call,
			// which is why the method is marked unsafe; the pointer must not be kept past this
			// frame.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (color);
			// When the runtime type is exactly the bound type, a normal virtual Java call is made.
			// For a managed subclass, the call goes non-virtually to ThresholdClass's own
			// setQueryTextColor, so a C# override that calls base reaches the Java implementation
			// instead of being dispatched back into the override and looping. That branch looks up
			// its method ID on every call instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setQueryTextColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQueryTextColor", "(I)V"), __args);
		}

		/// <summary>
		/// Creates on first use, then reuses, the delegate Java invokes when a managed subclass
		/// overrides setQueryTextSize. The Register attribute on SetQueryTextSize names this method
		/// as a string, so renaming it breaks that link.
		/// </summary>
		static Delegate GetSetQueryTextSize_IHandler ()
		{
			// The static cb_ field holds the single delegate instance, so the same callback object
			// is handed out on every later request.
			if (cb_setQueryTextSize_I == null)
				cb_setQueryTextSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetQueryTextSize_I);
			return cb_setQueryTextSize_I;
		}

		/// <summary>
		/// Native entry point called with the JNI environment and a handle to the Java object. It
		/// finds the C# wrapper and calls the virtual SetQueryTextSize, so any C# override runs.
		/// </summary>
		static void n_SetQueryTextSize_I (IntPtr jnienv, IntPtr native__this, int sizePx)
		{
			// DoNotTransfer leaves the incoming JNI reference owned by the caller, so looking up
			// the wrapper neither deletes nor takes over that reference.
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetQueryTextSize (sizePx);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setQueryTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setQueryTextSize", "(I)V", "GetSetQueryTextSize_IHandler")]
		public virtual unsafe void SetQueryTextSize (int sizePx)
		{
			if (id_setQueryTextSize_I == IntPtr.Zero)
				id_setQueryTextSize_I = JNIEnv.GetMethodID (class_ref, "setQueryTextSize", "(I)V");
			// sizePx is passed as a 32-bit Java int; a value such as 48 reaches Java as 48 with no
			// conversion.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (sizePx);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setQueryTextSize_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setQueryTextSize", "(I)V"), __args);
		}

		static Delegate GetSetSearchBarTitle_Ljava_lang_CharSequence_Handler ()
		{
			// The delegate type Action<IntPtr, IntPtr, IntPtr> has to line up with the native
			// callback's three arguments: the environment, the object handle and the CharSequence
			// handle.
			if (cb_setSearchBarTitle_Ljava_lang_CharSequence_ == null)
				cb_setSearchBarTitle_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchBarTitle_Ljava_lang_CharSequence_);
			return cb_setSearchBarTitle_Ljava_lang_CharSequence_;
		}

		static void n_SetSearchBarTitle_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The title handle is wrapped as an ICharSequence without taking ownership of the
			// reference passed in by Java.
			global::Java.Lang.ICharSequence title = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_title, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchBarTitle (title);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSearchBarTitle' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("setSearchBarTitle", "(Ljava/lang/CharSequence;)V", "GetSetSearchBarTitle_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetSearchBarTitle (global::Java.Lang.ICharSequence title)
		{
			if (id_setSearchBarTitle_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setSearchBarTitle_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setSearchBarTitle", "(Ljava/lang/CharSequence;)V");
			// ToLocalJniHandle creates a local JNI reference for the title. The finally block
			// releases it whether or not the Java call throws, because local references fill a
			// limited table until they are freed.
			IntPtr native_title = CharSequence.ToLocalJniHandle (title);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_title);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSearchBarTitle_Ljava_lang_CharSequence_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchBarTitle", "(Ljava/lang/CharSequence;)V"), __args);
			} finally {
				// Deleting the local reference releases only this handle; it does not affect any
				// reference the Java side took while handling the call.
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		/// <summary>
		/// Overload for C# strings. A non-null title is wrapped in a Java.Lang.String and passed to
		/// the ICharSequence overload; null is passed through as null.
		/// </summary>
		public void SetSearchBarTitle (string title)
		{
			Java.Lang.String jls_title = title == null ? null : new Java.Lang.String (title);
			SetSearchBarTitle (jls_title);
			// The temporary Java string wrapper is disposed after the call returns, releasing its
			// handle on the C# side.
			if (jls_title != null) jls_title.Dispose ();
		}

		static Delegate GetSetSearchFocusable_ZHandler ()
		{
			// Same lazy caching as the other handlers. Action<IntPtr, IntPtr, bool> matches the
			// "(Z)V" signature of one Java boolean and no result.
			if (cb_setSearchFocusable_Z == null)
				cb_setSearchFocusable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSearchFocusable_Z);
			return cb_setSearchFocusable_Z;
		}

		static void n_SetSearchFocusable_Z (IntPtr jnienv, IntPtr native__this, bool focusable)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual C# method so a managed override of setSearchFocusable sees
			// the call that came from Java.
			__this.SetSearchFocusable (focusable);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSearchFocusable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSearchFocusable", "(Z)V", "GetSetSearchFocusable_ZHandler")]
		public virtual unsafe void SetSearchFocusable (bool focusable)
		{
			if (id_setSearchFocusable_Z == IntPtr.Zero)
				id_setSearchFocusable_Z = JNIEnv.GetMethodID (class_ref, "setSearchFocusable", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the C# bool as a Java boolean, which matches the Z in "(Z)V".
			__args [0] = new JValue (focusable);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSearchFocusable_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchFocusable", "(Z)V"), __args);
		}

		static Delegate GetSetSearchFocused_ZHandler ()
		{
			// Func rather than Action, because setSearchFocused returns a boolean that must be
			// handed back to the Java caller.
			if (cb_setSearchFocused_Z == null)
				cb_setSearchFocused_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetSearchFocused_Z);
			return cb_setSearchFocused_Z;
		}

		static bool n_SetSearchFocused_Z (IntPtr jnienv, IntPtr native__this, bool focused)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The C# result becomes the return value of the Java-side call, so an override decides
			// what Java receives.
			return __this.SetSearchFocused (focused);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSearchFocused' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSearchFocused", "(Z)Z", "GetSetSearchFocused_ZHandler")]
		public virtual unsafe bool SetSearchFocused (bool focused)
		{
			// "(Z)Z" describes one boolean argument and a boolean result, which is why both call
			// paths below use the Boolean call variants.
			if (id_setSearchFocused_Z == IntPtr.Zero)
				id_setSearchFocused_Z = JNIEnv.GetMethodID (class_ref, "setSearchFocused", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (focused);
			// Both branches return the Java method's boolean directly; this wrapper gives it no
			// meaning of its own.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_setSearchFocused_Z, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchFocused", "(Z)Z"), __args);
		}

		static Delegate GetSetSearchHint_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchHint_Ljava_lang_String_ == null)
				cb_setSearchHint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchHint_Ljava_lang_String_);
			return cb_setSearchHint_Ljava_lang_String_;
		}

		static void n_SetSearchHint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchHint)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the CharSequence parameters, the hint arrives as a java.lang.String handle
			// and is copied into a managed string before the override is called.
			string searchHint = JNIEnv.GetString (native_searchHint, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchHint (searchHint);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSearchHint' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSearchHint", "(Ljava/lang/String;)V", "GetSetSearchHint_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSearchHint (string searchHint)
		{
			if (id_setSearchHint_Ljava_lang_String_ == IntPtr.Zero)
				id_setSearchHint_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSearchHint", "(Ljava/lang/String;)V");
			// NewString builds a Java string from the managed hint as a local reference. The
			// finally block below deletes it after the call, even if the call throws.
			IntPtr native_searchHint = JNIEnv.NewString (searchHint);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_searchHint);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSearchHint_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchHint", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchHint);
			}
		}

		static Delegate GetSetSearchText_Ljava_lang_CharSequence_Handler ()
		{
			// Cached delegate for setSearchText overrides, built the same way as the one for
			// setSearchBarTitle.
			if (cb_setSearchText_Ljava_lang_CharSequence_ == null)
				cb_setSearchText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSearchText_Ljava_lang_CharSequence_);
			return cb_setSearchText_Ljava_lang_CharSequence_;
		}

		static void n_SetSearchText_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the title, the text handle is wrapped as ICharSequence without transferring
			// ownership.
			global::Java.Lang.ICharSequence text = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_text, JniHandleOwnership.DoNotTransfer);
			__this.SetSearchText (text);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSearchText' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("setSearchText", "(Ljava/lang/CharSequence;)V", "GetSetSearchText_Ljava_lang_CharSequence_Handler")]
		public virtual unsafe void SetSearchText (global::Java.Lang.ICharSequence text)
		{
			if (id_setSearchText_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setSearchText_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setSearchText", "(Ljava/lang/CharSequence;)V");
			// The local reference is created here and deleted in the finally block, the same
			// lifetime rule as in SetSearchBarTitle.
			IntPtr native_text = CharSequence.ToLocalJniHandle (text);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_text);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSearchText_Ljava_lang_CharSequence_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSearchText", "(Ljava/lang/CharSequence;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		/// <summary>
		/// Same shape as the string overload of SetSearchBarTitle: null passes through, and any
		/// other text is wrapped, passed on, then disposed.
		/// </summary>
		public void SetSearchText (string text)
		{
			Java.Lang.String jls_text = text == null ? null : new Java.Lang.String (text);
			SetSearchText (jls_text);
			if (jls_text != null) jls_text.Dispose ();
		}

		static Delegate GetSetShowMoveUpSuggestion_ZHandler ()
		{
			// Delegate for Java calls into a managed override of setShowMoveUpSuggestion, kept in
			// a static field after the first request.
			if (cb_setShowMoveUpSuggestion_Z == null)
				cb_setShowMoveUpSuggestion_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowMoveUpSuggestion_Z);
			return cb_setShowMoveUpSuggestion_Z;
		}

		static void n_SetShowMoveUpSuggestion_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShowMoveUpSuggestion (show);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setShowMoveUpSuggestion' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowMoveUpSuggestion", "(Z)V", "GetSetShowMoveUpSuggestion_ZHandler")]
		public virtual unsafe void SetShowMoveUpSuggestion (bool show)
		{
			if (id_setShowMoveUpSuggestion_Z == IntPtr.Zero)
				id_setShowMoveUpSuggestion_Z = JNIEnv.GetMethodID (class_ref, "setShowMoveUpSuggestion", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The boolean show flag is the only argument, packed into a single JValue slot.
			__args [0] = new JValue (show);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setShowMoveUpSuggestion_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShowMoveUpSuggestion", "(Z)V"), __args);
		}

		static Delegate GetSetShowSearchKey_ZHandler ()
		{
			// Delegate for managed overrides of setShowSearchKey, created once and reused.
			if (cb_setShowSearchKey_Z == null)
				cb_setShowSearchKey_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowSearchKey_Z);
			return cb_setShowSearchKey_Z;
		}

		static void n_SetShowSearchKey_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShowSearchKey (show);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setShowSearchKey' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowSearchKey", "(Z)V", "GetSetShowSearchKey_ZHandler")]
		public virtual unsafe void SetShowSearchKey (bool show)
		{
			if (id_setShowSearchKey_Z == IntPtr.Zero)
				id_setShowSearchKey_Z = JNIEnv.GetMethodID (class_ref, "setShowSearchKey", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// One boolean slot, matching the "(Z)V" signature used in both the cached and the
			// non-virtual lookup.
			__args [0] = new JValue (show);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setShowSearchKey_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShowSearchKey", "(Z)V"), __args);
		}

		static Delegate GetSetSuggestionRightIconColor_IHandler ()
		{
			// Delegate for managed overrides of setSuggestionRightIconColor, built on first use.
			if (cb_setSuggestionRightIconColor_I == null)
				cb_setSuggestionRightIconColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSuggestionRightIconColor_I);
			return cb_setSuggestionRightIconColor_I;
		}

		static void n_SetSuggestionRightIconColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSuggestionRightIconColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSuggestionRightIconColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSuggestionRightIconColor", "(I)V", "GetSetSuggestionRightIconColor_IHandler")]
		public virtual unsafe void SetSuggestionRightIconColor (int color)
		{
			if (id_setSuggestionRightIconColor_I == IntPtr.Zero)
				id_setSuggestionRightIconColor_I = JNIEnv.GetMethodID (class_ref, "setSuggestionRightIconColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The color int is forwarded unchanged. This layer does no validation or conversion of
			// the value.
			__args [0] = new JValue (color);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSuggestionRightIconColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSuggestionRightIconColor", "(I)V"), __args);
		}

		static Delegate GetSetSuggestionsAnimDuration_JHandler ()
		{
			// Action<IntPtr, IntPtr, long> matches "(J)V". A Java long and a C# long are both 64
			// bits, so duration crosses without narrowing; for example, 300 arrives as 300.
			if (cb_setSuggestionsAnimDuration_J == null)
				cb_setSuggestionsAnimDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSuggestionsAnimDuration_J);
			return cb_setSuggestionsAnimDuration_J;
		}

		static void n_SetSuggestionsAnimDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSuggestionsAnimDuration (duration);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSuggestionsAnimDuration' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setSuggestionsAnimDuration", "(J)V", "GetSetSuggestionsAnimDuration_JHandler")]
		public virtual unsafe void SetSuggestionsAnimDuration (long duration)
		{
			if (id_setSuggestionsAnimDuration_J == IntPtr.Zero)
				id_setSuggestionsAnimDuration_J = JNIEnv.GetMethodID (class_ref, "setSuggestionsAnimDuration", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(long) fills the slot as a Java long. Passing an int overload here would not
			// match the J in the signature.
			__args [0] = new JValue (duration);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSuggestionsAnimDuration_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSuggestionsAnimDuration", "(J)V"), __args);
		}

		static Delegate GetSetSuggestionsTextColor_IHandler ()
		{
			// Delegate for managed overrides of setSuggestionsTextColor, created lazily and
			// cached.
			if (cb_setSuggestionsTextColor_I == null)
				cb_setSuggestionsTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSuggestionsTextColor_I);
			return cb_setSuggestionsTextColor_I;
		}

		static void n_SetSuggestionsTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSuggestionsTextColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setSuggestionsTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSuggestionsTextColor", "(I)V", "GetSetSuggestionsTextColor_IHandler")]
		public virtual unsafe void SetSuggestionsTextColor (int color)
		{
			if (id_setSuggestionsTextColor_I == IntPtr.Zero)
				id_setSuggestionsTextColor_I = JNIEnv.GetMethodID (class_ref, "setSuggestionsTextColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// As with the other color setters, the int is handed to Java as is.
			__args [0] = new JValue (color);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setSuggestionsTextColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSuggestionsTextColor", "(I)V"), __args);
		}

		static Delegate GetSetViewTextColor_IHandler ()
		{
			// Delegate for managed overrides of setViewTextColor, cached after the first request.
			if (cb_setViewTextColor_I == null)
				cb_setViewTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetViewTextColor_I);
			return cb_setViewTextColor_I;
		}

		static void n_SetViewTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetViewTextColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='setViewTextColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setViewTextColor", "(I)V", "GetSetViewTextColor_IHandler")]
		public virtual unsafe void SetViewTextColor (int color)
		{
			if (id_setViewTextColor_I == IntPtr.Zero)
				id_setViewTextColor_I = JNIEnv.GetMethodID (class_ref, "setViewTextColor", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// One int slot, matching "(I)V" for both call paths.
			__args [0] = new JValue (color);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setViewTextColor_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setViewTextColor", "(I)V"), __args);
		}

		static Delegate GetShowProgressHandler ()
		{
			// Action<IntPtr, IntPtr> has no third parameter, because showProgress takes no
			// arguments.
			if (cb_showProgress == null)
				cb_showProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowProgress);
			return cb_showProgress;
		}

		static void n_ShowProgress (IntPtr jnienv, IntPtr native__this)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowProgress ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='showProgress' and count(parameter)=0]"
		[Register ("showProgress", "()V", "GetShowProgressHandler")]
		public virtual void ShowProgress ()
		{
			// No JValue array is built here, so this method needs no unsafe context. "()V" names a
			// no-argument void method.
			if (id_showProgress == IntPtr.Zero)
				id_showProgress = JNIEnv.GetMethodID (class_ref, "showProgress", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_showProgress);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showProgress", "()V"));
		}

		static Delegate GetSwapSuggestions_Ljava_util_List_Handler ()
		{
			// Delegate for managed overrides of swapSuggestions, built once and cached.
			if (cb_swapSuggestions_Ljava_util_List_ == null)
				cb_swapSuggestions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SwapSuggestions_Ljava_util_List_);
			return cb_swapSuggestions_Ljava_util_List_;
		}

		static void n_SwapSuggestions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newSearchSuggestions)
		{
			FloatingSearchViews.FloatingSearchView __this = global::Java.Lang.Object.GetObject<FloatingSearchViews.FloatingSearchView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the incoming java.util.List as a JavaList typed to
			// ISearchSuggestion, without taking ownership of the handle.
			global::System.Collections.Generic.IList<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion> newSearchSuggestions = global::Android.Runtime.JavaList<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion>.FromJniHandle (native_newSearchSuggestions, JniHandleOwnership.DoNotTransfer);
			__this.SwapSuggestions (newSearchSuggestions);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview']/class[@name='FloatingSearchView']/method[@name='swapSuggestions' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;? extends com.arlib.floatingsearchview.suggestions.model.SearchSuggestion&gt;']]"
		[Register ("swapSuggestions", "(Ljava/util/List;)V", "GetSwapSuggestions_Ljava_util_List_Handler")]
		public virtual unsafe void SwapSuggestions (global::System.Collections.Generic.IList<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion> newSearchSuggestions)
		{
			if (id_swapSuggestions_Ljava_util_List_ == IntPtr.Zero)
				id_swapSuggestions_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "swapSuggestions", "(Ljava/util/List;)V");
			// ToLocalJniHandle converts the C# list into a local reference to a Java list. It is
			// deleted in the finally block after swapSuggestions returns.
			IntPtr native_newSearchSuggestions = global::Android.Runtime.JavaList<global::FloatingSearchViews.Suggestions.Models.ISearchSuggestion>.ToLocalJniHandle (newSearchSuggestions);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_newSearchSuggestions);
				// The bare "(Ljava/util/List;)V" signature carries no element type, so the
				// ISearchSuggestion typing exists only on the C# side.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_swapSuggestions_Ljava_util_List_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "swapSuggestions", "(Ljava/util/List;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_newSearchSuggestions);
			}
		}

		/// <summary>
		/// Adding a handler goes through EventHelper. If the implementor in
		/// weak_implementor_SetOnClearSearchActionListener no longer exists, a new one is made by
		/// __CreateIOnClearSearchActionListenerImplementor and installed with
		/// SetOnClearSearchActionListener, then the handler is added to its Handler.
		/// </summary>
		public event global::System.EventHandler ClearSearchAction {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListener, global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListenerImplementor>(
						ref weak_implementor_SetOnClearSearchActionListener,
						__CreateIOnClearSearchActionListenerImplementor,
						SetOnClearSearchActionListener,
						__h => __h.Handler += value);
			}
			// Removing takes the handler off the implementor. Once __IsEmpty reports that no
			// handlers remain, the Java listener is cleared with
			// SetOnClearSearchActionListener(null).
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListener, global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListenerImplementor> (
						ref weak_implementor_SetOnClearSearchActionListener,
						global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListenerImplementor.__IsEmpty,
						__v => SetOnClearSearchActionListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory passed to EventHelper. It hands this view to the new implementor's constructor.
		/// </summary>
		global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListenerImplementor __CreateIOnClearSearchActionListenerImplementor ()
		{
			return new global::FloatingSearchViews.FloatingSearchView.IOnClearSearchActionListenerImplementor (this);
		}

		/// <summary>
		/// Focus adds handlers only to the implementor's OnFocusHandler. As with ClearSearchAction,
		/// adding the first handler installs the Java listener through SetOnFocusChangeListener.
		/// </summary>
		public event global::System.EventHandler Focus {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor>(
						ref weak_implementor_SetOnFocusChangeListener,
						__CreateIOnFocusChangeListenerImplementor,
						SetOnFocusChangeListener,
						__h => __h.OnFocusHandler += value);
			}
			// Once the implementor reports no handlers left, the focus listener is cleared by
			// passing null to SetOnFocusChangeListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListener, global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor> (
						ref weak_implementor_SetOnFocusChangeListener,
						global::FloatingSearchViews.FloatingSearchView.IOnFocusChangeListenerImplementor.__IsEmpty,
						__v => SetOnFocusChangeListener (null),
						__h => __h.OnFocusHandler -= value);
			}
		}
	}
}
