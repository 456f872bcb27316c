/*
 * Exposes the native Objective-C classes FIRDocumentChange and FIRDocumentListenOptions as managed
 * NSObject subclasses, forwarding each member as an Objective-C message identified by its
 * selector. Every instance member chooses between objc_msgSend on Handle and objc_msgSendSuper on
 * SuperHandle, based on IsDirectBinding. Each constructor sets IsDirectBinding by comparing the
 * runtime type's assembly with this binding's assembly. Native object pointers that come back are
 * wrapped with Runtime.GetNSObject. Each class resolves its native class handle once in a static
 * field and reports it through ClassHandle.
 */
using System;
using System.ComponentModel;

using UIKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;


namespace Firebase.CloudFirestore
{
	[Register("FIRDocumentChange", true)]
	public partial class DocumentChange : NSObject
	{
		/// <summary>
		/// Resolved once when the type initializes, and returned by ClassHandle.
		/// </summary>
		static readonly IntPtr class_ptr = Class.GetHandle("FIRDocumentChange");

		public override IntPtr ClassHandle
		{
			get { return class_ptr; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DocumentChange(NSObjectFlag t) : base(t)
		{
			// IsDirectBinding is true only when the runtime type is declared in this assembly. A
			// subclass from another assembly sends to SuperHandle instead, so that the native
			// implementation of this class is the one reached.
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DocumentChange(IntPtr handle) : base(handle)
		{
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// -(FIRDocumentSnapshot * _Nonnull)document;
		public virtual DocumentSnapshot Document
		{
			[Export("document", ArgumentSemantic.Retain)]
			get
			{
				// A direct send goes to Handle, and the returned pointer is wrapped as a
				// DocumentSnapshot.
				if (IsDirectBinding)
					return Runtime.GetNSObject<DocumentSnapshot>(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("document")));
				return Runtime.GetNSObject<DocumentSnapshot>(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("document")));
			}
		}

		// -(NSUInteger)newIndex;
		public virtual nuint NewIndex
		{
			[Export("newIndex")]
			get
			{
				// NSUInteger is read as nuint, so its width follows the platform: 32 bits on a
				// 32-bit process and 64 bits on a 64-bit one.
				if (IsDirectBinding)
					return ApiDefinition.Messaging.nuint_objc_msgSend(Handle, Selector.GetHandle("newIndex"));
				return ApiDefinition.Messaging.nuint_objc_msgSendSuper(SuperHandle, Selector.GetHandle("newIndex"));
			}
		}

		// -(NSUInteger)oldIndex;
		public virtual nuint OldIndex
		{
			[Export("oldIndex")]
			get
			{
				if (IsDirectBinding)
					return ApiDefinition.Messaging.nuint_objc_msgSend(Handle, Selector.GetHandle("oldIndex"));
				return ApiDefinition.Messaging.nuint_objc_msgSendSuper(SuperHandle, Selector.GetHandle("oldIndex"));
			}
		}

		// -(FIRDocumentChangeType)type;
		public virtual DocumentChangeType Type
		{
			[Export("type")]
			get
			{
				// NSInteger width depends on pointer size. With 8-byte pointers the value is read
				// as Int64. Otherwise a 32-bit int is read and widened to long before the enum
				// cast, so both branches convert to the enum the same way.
				bool is64Bit = IntPtr.Size == 8;
				if (IsDirectBinding)
				{
					if (is64Bit)
						return (DocumentChangeType)ApiDefinition.Messaging.Int64_objc_msgSend(Handle, Selector.GetHandle("type"));
					return (DocumentChangeType)(long)ApiDefinition.Messaging.int_objc_msgSend(Handle, Selector.GetHandle("type"));
				}
				if (is64Bit)
					return (DocumentChangeType)ApiDefinition.Messaging.Int64_objc_msgSendSuper(SuperHandle, Selector.GetHandle("type"));
				return (DocumentChangeType)(long)ApiDefinition.Messaging.int_objc_msgSendSuper(SuperHandle, Selector.GetHandle("type"));
			}
		}
	}

	// @interface FIRDocumentListenOptions : NSObject
	[Register("FIRDocumentListenOptions", true)]
	public partial class DocumentListenOptions : NSObject
	{
		static readonly IntPtr class_ptr = Class.GetHandle("FIRDocumentListenOptions");

		public override IntPtr ClassHandle
		{
			get { return class_ptr; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DocumentListenOptions() : base(NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
			// The handle from the base constructor is sent init, and InitializeHandle adopts the
			// pointer that init returns, with the selector name passed along.
			if (IsDirectBinding)
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
			else
				InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DocumentListenOptions(NSObjectFlag t) : base(t)
		{
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DocumentListenOptions(IntPtr handle) : base(handle)
		{
			IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
		}

		// -(BOOL)includeMetadataChanges;
		public virtual bool IncludeMetadataChanges
		{
			[Export("includeMetadataChanges")]
			get
			{
				if (IsDirectBinding)
					return ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("includeMetadataChanges"));
				return ApiDefinition.Messaging.bool_objc_msgSendSuper(SuperHandle, Selector.GetHandle("includeMetadataChanges"));
			}
		}

		// +(instancetype _Nonnull)options;
		[Export("options")]
		public static DocumentListenOptions Create()
		{
			// The class method is sent to class_ptr rather than to an instance, so there is no
			// direct or super choice to make.
			return Runtime.GetNSObject<DocumentListenOptions>(ApiDefinition.Messaging.IntPtr_objc_msgSend(class_ptr, Selector.GetHandle("options")));
		}

		/// <summary>
		/// Passes the flag as a BOOL argument and wraps the returned pointer as
		/// DocumentListenOptions. IncludeMetadataChanges is read-only here, so this method is the
		/// way to supply the flag.
		/// </summary>
		[Export("includeMetadataChanges:")]
		public virtual DocumentListenOptions SetIncludeMetadataChanges(bool includeMetadataChanges)
		{
			if (IsDirectBinding)
				return Runtime.GetNSObject<DocumentListenOptions>(ApiDefinition.Messaging.IntPtr_objc_msgSend_bool(Handle, Selector.GetHandle("includeMetadataChanges:"), includeMetadataChanges));
			return Runtime.GetNSObject<DocumentListenOptions>(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_bool(SuperHandle, Selector.GetHandle("includeMetadataChanges:"), includeMetadataChanges));
		}
	}
}
