// Stand-in for .NET for iOS: the binding attributes, and Runtime, a DispatchProxy in place of bgen
// and objc_msgSend: each call goes to the native member with the same [Export] selector.
using System;
using System.Linq;
using System.Reflection;
using Foundation;

namespace ObjCRuntime {
	public class BaseTypeAttribute : Attribute {
		/// <summary>
		/// The type argument is dropped here, while the binding generator's BaseTypeAttribute keeps
		/// it as BaseType.
		/// </summary>
		public BaseTypeAttribute (Type type) { }
		public string Name { get; set; }
	}

	public class DisableDefaultCtorAttribute : Attribute { }
	public class DesignatedInitializerAttribute : Attribute { }
	public class NullAllowedAttribute : Attribute { }
	public class NativeAttribute : Attribute { }

	public enum ArgumentSemantic { None, Copy }

	/// <summary>
	/// Empty here; the .NET for iOS NativeHandle carries a native pointer.
	/// </summary>
	public struct NativeHandle { }

	public class Block {
		readonly Delegate handler;
		public Block (Delegate handler) => this.handler = handler;
		public void Invoke (params object [] args) =>
			handler.DynamicInvoke (args.Zip (handler.Method.GetParameters (), (a, p) => Runtime.Wrap (a, p.ParameterType)).ToArray ());
	}

	public class Runtime : DispatchProxy {
		object native;

		public static T Alloc<T> ()
		{
			var name = typeof (T).GetCustomAttribute<BaseTypeAttribute> ().Name;
			var type = typeof (Runtime).Assembly.GetTypes ().First (t => t.GetCustomAttribute<RegisterAttribute> ()?.Name == name);
			return (T) Wrap (Activator.CreateInstance (type), typeof (T));
		}

		internal static object Wrap (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			var proxy = (Runtime) Create (type, typeof (Runtime));
			proxy.native = value;
			return proxy;
		}

		static string Selector (MemberInfo member) => member.GetCustomAttribute<ExportAttribute> ()?.Selector;

		protected override object Invoke (MethodInfo method, object [] args)
		{
			var selector = Selector (method.IsSpecialName ? method.DeclaringType.GetProperty (method.Name [4..]) : method);
			var target = native.GetType ().GetMembers ().First (m => Selector (m) == selector);
			if (target is PropertyInfo property) {
				if (method.ReturnType != typeof (void))
					return Wrap (property.GetValue (native), method.ReturnType);
				property.SetValue (native, args [0]);
				return null;
			}
			return Wrap (((MethodInfo) target).Invoke (native, args.Select (a => a is Delegate d ? new Block (d) : a).ToArray ()), method.ReturnType);
		}
	}
}
