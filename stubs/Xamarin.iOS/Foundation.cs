// Stand-in for .NET for iOS: the Foundation types that the definitions and their callers use,
// and the UIKit and CoreGraphics namespaces that they name.
using System;
using ObjCRuntime;

namespace Foundation {
	public class ExportAttribute : Attribute {
		public ExportAttribute (string selector, ArgumentSemantic semantic = default) => Selector = selector;
		public string Selector { get; }
	}

	public class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public string Name { get; }
	}

	public class NSObject { }

	public class NSString : NSObject {
		readonly string value;
		public NSString (string value) => this.value = value;
		public override string ToString () => value;
	}

	public class NSError : NSObject {
		public NSError (string localizedDescription) => LocalizedDescription = localizedDescription;
		public string LocalizedDescription { get; }
	}

	public class NSArray : NSObject {
		readonly object [] items;
		public NSArray (params object [] items) => this.items = items;
		public nuint Count => (nuint) items.Length;
		public T GetItem<T> (nuint index) => (T) Runtime.Wrap (items [index], typeof (T));
	}

	public class NSDictionary<TKey, TValue> : NSObject {
		readonly TKey [] keys;
		readonly TValue [] values;
		public NSDictionary (TKey [] keys, TValue [] values) => (this.keys, this.values) = (keys, values);
		/// <summary>
		/// A missing key throws here, because FindIndex gives -1 and indexes the array; the .NET
		/// for iOS NSDictionary indexer gives null for a key it lacks.
		/// </summary>
		public TValue this [string key] => values [Array.FindIndex (keys, k => k.ToString () == key)];
	}
}

namespace UIKit { }

namespace CoreGraphics { }
