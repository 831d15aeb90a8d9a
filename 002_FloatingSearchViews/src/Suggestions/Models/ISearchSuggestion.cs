/*
 * Binds the library's SearchSuggestion interface, a Parcelable whose one extra member returns the
 * suggestion's body text. The Register attribute on GetBody names GetGetBodyHandler on the
 * invoker; that handler builds the delegate through which Java calls GetBody on a managed
 * implementation. In the other direction, the invoker wraps a Java suggestion and forwards
 * GetBody, DescribeContents and WriteToParcel through JNI. It caches each method ID per instance
 * after the first call, and its class reference lives from the constructor to Dispose.
 */
using System;
using Android.Runtime;

namespace FloatingSearchViews.Suggestions.Models {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.arlib.floatingsearchview.suggestions.model']/interface[@name='SearchSuggestion']"
	[Register ("com/arlib/floatingsearchview/suggestions/model/SearchSuggestion", "", "FloatingSearchViews.Suggestions.Models.ISearchSuggestionInvoker")]
	public partial interface ISearchSuggestion : global::Android.OS.IParcelable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arlib.floatingsearchview.suggestions.model']/interface[@name='SearchSuggestion']/method[@name='getBody' and count(parameter)=0]"
		[Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler:FloatingSearchViews.Suggestions.Models.ISearchSuggestionInvoker, FloatingSearchView")]
		string GetBody ();
	}

	/// <summary>
	/// Wraps a Java object that implements SearchSuggestion, and carries the handler Java uses to reach
	/// GetBody on a managed suggestion.
	/// </summary>
	[global::Android.Runtime.Register ("com/arlib/floatingsearchview/suggestions/model/SearchSuggestion", DoNotGenerateAcw=true)]
	internal partial class ISearchSuggestionInvoker : global::Java.Lang.Object, ISearchSuggestion {

		/// <summary>
		/// Looked up once and used only by Validate to reject objects that are not suggestions.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/arlib/floatingsearchview/suggestions/model/SearchSuggestion");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISearchSuggestionInvoker); }
		}

		public static ISearchSuggestion GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISearchSuggestion> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.arlib.floatingsearchview.suggestions.model.SearchSuggestion"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference at most once, then lets the base release the
			// handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The object's runtime class is held as a global reference, since the method lookups below
		/// need it beyond this call; the local reference is dropped right away.
		/// </summary>
		public ISearchSuggestionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getBody;
#pragma warning disable 0169
		/// <summary>
		/// The Func returns an IntPtr because the body goes back to Java as an object reference,
		/// not as a .NET string.
		/// </summary>
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody == null)
				cb_getBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBody);
			return cb_getBody;
		}

		/// <summary>
		/// Entry point when Java calls getBody; the body goes back as a new local Java string.
		/// </summary>
		static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference with Java.
			ISearchSuggestion __this = global::Java.Lang.Object.GetObject<ISearchSuggestion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetBody ());
		}
#pragma warning restore 0169

		IntPtr id_getBody;
		public string GetBody ()
		{
			if (id_getBody == IntPtr.Zero)
				id_getBody = JNIEnv.GetMethodID (class_ref, "getBody", "()Ljava/lang/String;");
			// CallObjectMethod returns a local reference, and TransferLocalRef lets GetString free
			// it after copying the text.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBody), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_describeContents;
		public int DescribeContents ()
		{
			// "()I" is the JNI signature for no arguments and an int return.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_describeContents);
		}

		IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Marked unsafe because its arguments are built in stack memory.
		/// </summary>
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			// Two JValues match the "(Landroid/os/Parcel;I)V" signature: the Parcel goes as an
			// object reference and the flags are cast to their int value.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (dest);
			__args [1] = new JValue ((int) flags);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
		}
	}
}
