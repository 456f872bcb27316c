// Stand-in for the native SDK's FIR classes. Fields are named by their selectors, so the runtime stand-in's
// getter and setter rule serves them; the rest answers through [Export] methods.
using System;
using Foundation;

public class FIRDocumentSnapshot { }

public class FIRQuery { }

public class FIRSnapshotMetadata
{
	public bool hasPendingWrites;
	public bool isFromCache;
}

public class FIRDocumentChange
{
	public FIRDocumentSnapshot document;
	public long type;
	public ulong newIndex;
	public ulong oldIndex;
}

public class FIRQuerySnapshot
{
	public FIRQuery query;
	public FIRSnapshotMetadata metadata;
	public FIRDocumentSnapshot[] documents = Array.Empty<FIRDocumentSnapshot>();
	public FIRDocumentChange[] documentChanges = Array.Empty<FIRDocumentChange>();

	[Export("count")]
	public long Count() => documents.Length;

	[Export("isEmpty")]
	public bool IsEmpty() => documents.Length == 0;
}

public class FIRSetOptions
{
	public bool isMerge;

	[Export("merge")]
	public static FIRSetOptions Merge() => new FIRSetOptions { isMerge = true };
}

public class FIRDocumentListenOptions
{
	public bool includeMetadataChanges;

	[Export("options")]
	public static FIRDocumentListenOptions Options() => new FIRDocumentListenOptions();
}

public class FIRQueryListenOptions
{
	public bool includeDocumentMetadataChanges;
	public bool includeQueryMetadataChanges;

	[Export("options")]
	public static FIRQueryListenOptions Options() => new FIRQueryListenOptions();
}
