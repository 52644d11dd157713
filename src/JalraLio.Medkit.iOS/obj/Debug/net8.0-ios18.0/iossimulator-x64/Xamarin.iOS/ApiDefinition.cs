/*
 * Declares typed entry points into the Objective-C runtime so managed code can send a selector to
 * a native receiver. Each method binds objc_msgSend or objc_msgSendSuper under one fixed
 * signature, named by return type then argument types. Because those runtime functions are
 * untyped, callers must pick the variant matching the native method's signature exactly, or
 * arguments and result are read wrongly.
 */
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;
using nfloat = global::System.Runtime.InteropServices.NFloat;

namespace ApiDefinition {

	internal static class Messaging
	{
		/// <summary>
		/// Every import below resolves its entry point from this one system library.
		/// </summary>
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// No arguments beyond receiver and selector; returns the pointer-sized result, such as an
		/// object handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static nint IntPtr_objc_msgSend (nint receiever, nint selector);

		/// <summary>
		/// For a super send the receiver is the address of an objc_super structure holding the
		/// object and the class to start method lookup from, not the object itself.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static nint IntPtr_objc_msgSendSuper (nint receiever, nint selector);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static nint IntPtr_objc_msgSend_IntPtr (nint receiever, nint selector, nint arg1);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static nint IntPtr_objc_msgSendSuper_IntPtr (nint receiever, nint selector, nint arg1);

		/// <summary>
		/// Four handle arguments passed in order after the selector, with a handle returned.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static NativeHandle NativeHandle_objc_msgSend_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static NativeHandle NativeHandle_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);

		/// <summary>
		/// Void variants drop any return value, so they fit only methods that return nothing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static void void_objc_msgSend_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper_NativeHandle_NativeHandle (nint receiver, nint selector, NativeHandle arg1, NativeHandle arg2);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public extern static void void_objc_msgSend_NativeHandle (nint receiver, nint selector, NativeHandle arg1);

		[System.Runtime.InteropServices.DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper_NativeHandle (nint receiver, nint selector, NativeHandle arg1);

		/// <summary>
		/// Set once, when the class is first initialized, to the assembly that contains this class.
		/// </summary>
		static internal System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
