using System;

using ObjCRuntime;
using Foundation;
using Firebase.Core;
using Firebase.Analytics;
using CoreGraphics;
using UIKit;

namespace Firebase.CloudFirestore
{
	// @interface FIRQueryListenOptions : NSObject
	[BaseType (typeof (NSObject), Name="FIRQueryListenOptions")]
	interface QueryListenOptions {
		// +(FIRQueryListenOptions * _Nonnull)options __attribute__((warn_unused_result("")));
		[Static]
		[Export ("options")]
		QueryListenOptions Create ();

		// -(FIRQueryListenOptions * _Nonnull)includeDocumentMetadataChanges:(BOOL)includeDocumentMetadataChanges __attribute__((warn_unused_result(""))) __attribute__((objc_method_family(none)));
		[Export ("includeDocumentMetadataChanges:")]
		QueryListenOptions SetIncludeDocumentMetadataChanges (bool includeDocumentMetadataChanges);

		// -(FIRQueryListenOptions * _Nonnull)includeQueryMetadataChanges:(BOOL)includeQueryMetadataChanges __attribute__((warn_unused_result(""))) __attribute__((objc_method_family(none)));
		[Export ("includeQueryMetadataChanges:")]
		QueryListenOptions SetIncludeQueryMetadataChanges (bool includeQueryMetadataChanges);
		// @property (readonly, nonatomic) BOOL includeDocumentMetadataChanges;
		[Export ("includeDocumentMetadataChanges")]
		bool IncludeDocumentMetadataChanges { get; }

		// @property (readonly, nonatomic) BOOL includeQueryMetadataChanges;
		[Export ("includeQueryMetadataChanges")]
		bool IncludeQueryMetadataChanges { get; }
	}

	// @interface FIRQuerySnapshot : NSObject
	[BaseType (typeof (NSObject), Name="FIRQuerySnapshot")]
	[DisableDefaultCtor]
	interface QuerySnapshot {
		// -(NSInteger)count __attribute__((warn_unused_result(""))) __attribute__((objc_method_family(none)));
		[Export ("count")]
		nint Count { get; }

		// @property (readonly, nonatomic) NSArray<FIRDocumentChange *> * _Nonnull documentChanges;
		[Export ("documentChanges", ArgumentSemantic.Strong)]
		DocumentChange [] DocumentChanges { get; }

		// @property (readonly, nonatomic) NSArray<FIRDocumentSnapshot *> * _Nonnull documents;
		[Export ("documents", ArgumentSemantic.Strong)]
		DocumentSnapshot [] Documents { get; }

		// @property (getter = isEmpty, readonly, nonatomic) BOOL empty;
		[Export ("isEmpty")]
		bool IsEmpty { get; }

		// @property (readonly, nonatomic) FIRSnapshotMetadata * _Nonnull metadata;
		[Export ("metadata", ArgumentSemantic.Strong)]
		SnapshotMetadata Metadata { get; }

		// @property (readonly, nonatomic) FIRQuery * _Nonnull query;
		[Export ("query", ArgumentSemantic.Strong)]
		Query Query { get; }
	}

	// @interface FIRSetOptions : NSObject
	[BaseType (typeof (NSObject), Name="FIRSetOptions")]
	[DisableDefaultCtor]
	interface SetOptions {
		// @property (getter = isMerge, readonly, nonatomic) BOOL merge;
		[Export ("isMerge")]
		bool IsMerge { get; }

		// +(FIRSetOptions * _Nonnull)merge __attribute__((warn_unused_result(""))) __attribute__((objc_method_family(none)));
		[Static]
		[Export ("merge")]
		SetOptions Merge { get; }
	}

	// @interface FIRSnapshotMetadata : NSObject
	[BaseType (typeof (NSObject), Name="FIRSnapshotMetadata")]
	[DisableDefaultCtor]
	interface SnapshotMetadata {
		// @property (getter = hasPendingWrites, readonly, nonatomic) BOOL pendingWrites;
		[Export ("hasPendingWrites")]
		bool HasPendingWrites { get; }

		// @property (getter = isFromCache, readonly, nonatomic) BOOL fromCache;
		[Export ("isFromCache")]
		bool IsFromCache { get; }
	}

	// @interface FIRDocumentSnapshot : NSObject
	[BaseType (typeof (NSObject), Name="FIRDocumentSnapshot")]
	[DisableDefaultCtor]
	interface DocumentSnapshot {
	}

	// @interface FIRQuery : NSObject
	[BaseType (typeof (NSObject), Name="FIRQuery")]
	[DisableDefaultCtor]
	interface Query {
	}
}
