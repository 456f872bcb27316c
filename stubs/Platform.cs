// Stand-in for the Xamarin.iOS platform assembly and the Objective-C runtime: only the members the binding calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ObjCRuntime;

namespace Foundation
{
	public sealed class RegisterAttribute : Attribute
	{
		/// <summary>
		/// Both arguments are ignored here, whereas Xamarin.iOS keeps them as the Name and
		/// IsWrapper properties.
		/// </summary>
		public RegisterAttribute(string name, bool isWrapper) { }
	}

	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute(string selector, ArgumentSemantic semantic = default)
		{
			Selector = selector;
		}

		public string Selector { get; }
	}

	public sealed class NSObjectFlag
	{
		public static readonly NSObjectFlag Empty = new NSObjectFlag();
	}

	public class NSObject
	{
		protected NSObject(NSObjectFlag t)
		{
			Handle = (IntPtr)Runtime.SendMessage(ClassHandle, Selector.GetHandle("alloc"));
		}

		protected NSObject(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		// No managed subclass is registered with the stand-in runtime, so super is the object itself.
		public IntPtr SuperHandle => Handle;

		public virtual IntPtr ClassHandle => IntPtr.Zero;

		protected bool IsDirectBinding { get; set; }

		/// <summary>
		/// initSelector is ignored and a zero handle is stored as is; Xamarin.iOS throws when init
		/// returns nil.
		/// </summary>
		protected void InitializeHandle(IntPtr handle, string initSelector)
		{
			Handle = handle;
			Runtime.Register(this);
		}
	}

	public static class NSArray
	{
		/// <summary>
		/// A zero handle makes Cast throw here, while Xamarin.iOS returns null for it.
		/// </summary>
		public static T[] ArrayFromHandle<T>(IntPtr handle) where T : NSObject
		{
			return ((Array)Runtime.Lookup(handle)).Cast<object>().Select(o => Runtime.GetNSObject<T>(Runtime.GetHandle(o))).ToArray();
		}
	}
}

namespace ObjCRuntime
{
	using Foundation;

	public enum ArgumentSemantic
	{
		Retain
	}

	public static class Class
	{
		public static IntPtr GetHandle(string name)
		{
			var type = typeof(Class).Assembly.GetType(name);
			return type == null ? IntPtr.Zero : Runtime.GetHandle(type);
		}
	}

	public static class Selector
	{
		public static IntPtr GetHandle(string name) => Runtime.GetHandle(name);
	}

	public static class Runtime
	{
		// Native objects, classes (as their Type) and selectors (as their name); a handle is its index plus one.
		static readonly List<object> table = new List<object>();
		static readonly Dictionary<IntPtr, NSObject> wrappers = new Dictionary<IntPtr, NSObject>();

		public static IntPtr GetHandle(object native)
		{
			if (native == null)
				return IntPtr.Zero;
			int index = table.IndexOf(native);
			if (index < 0)
			{
				table.Add(native);
				index = table.Count - 1;
			}
			return (IntPtr)(index + 1);
		}

		internal static object Lookup(IntPtr handle) => handle == IntPtr.Zero ? null : table[(int)handle - 1];

		internal static void Register(NSObject wrapper) => wrappers[wrapper.Handle] = wrapper;

		public static T GetNSObject<T>(IntPtr handle) where T : NSObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (!wrappers.TryGetValue(handle, out var wrapper))
			{
				wrapper = (NSObject)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle }, null);
				Register(wrapper);
			}
			return (T)wrapper;
		}

		// Sends a message as objc_msgSend does; the answer comes back as the 64-bit register would hold it.
		public static long SendMessage(IntPtr receiver, IntPtr selector, params object[] args)
		{
			var target = Lookup(receiver);
			var name = (string)Lookup(selector);
			var instance = target is Type ? null : target;
			var type = instance?.GetType() ?? (Type)target;
			object answer;
			if (name == "alloc")
				answer = Activator.CreateInstance(type);
			else if (name == "init")
				answer = target;
			else if (instance != null && type.GetField(name) is FieldInfo getter)
				answer = getter.GetValue(instance);
			else if (instance != null && name.EndsWith(":") && type.GetField(name.TrimEnd(':')) is FieldInfo setter)
			{
				setter.SetValue(instance, args[0]);
				answer = target;
			}
			else
			{
				// An unmatched selector throws InvalidOperationException here; the Objective-C
				// runtime raises an NSInvalidArgumentException instead.
				var method = type.GetMethods().FirstOrDefault(m => m.IsStatic == (instance == null) && m.GetCustomAttribute<ExportAttribute>()?.Selector == name)
					?? throw new InvalidOperationException($"unrecognized selector sent to {type.Name}: {name}");
				answer = method.Invoke(instance, args);
			}
			switch (answer)
			{
				case null: return 0;
				case bool b: return b ? 1 : 0;
				case long l: return l;
				case ulong u: return (long)u;
				default: return (long)GetHandle(answer);
			}
		}
	}
}

namespace UIKit
{
	class Placeholder { }
}

namespace CoreGraphics
{
	class Placeholder { }
}
