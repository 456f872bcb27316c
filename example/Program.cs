// Example: plays the native SDK, then prints what the binding reads.
using System;
using Firebase.CloudFirestore;
using ObjCRuntime;

// The same snapshot object sits in both the document list and the change, so the change points at
// a document the snapshot holds.
var doc = new FIRDocumentSnapshot();
var snapshot = Runtime.GetNSObject<QuerySnapshot>(Runtime.GetHandle(new FIRQuerySnapshot {
	metadata = new FIRSnapshotMetadata { hasPendingWrites = true },
	documents = new[] { doc, new FIRDocumentSnapshot() },
	documentChanges = new[] { new FIRDocumentChange { document = doc, type = 1, oldIndex = 1 } },
}));
var meta = snapshot.Metadata;
// Count reads the two stub documents; isFromCache was never set, so it prints false.
Console.WriteLine($"{snapshot.Count} docs, pending: {meta.HasPendingWrites}, cached: {meta.IsFromCache}");
foreach (var change in snapshot.DocumentChanges)
	Console.WriteLine($"{change.Type}: {change.OldIndex} -> {change.NewIndex}");
Console.WriteLine($"query: {QueryListenOptions.Create().SetIncludeQueryMetadataChanges(true).IncludeQueryMetadataChanges}");
Console.WriteLine($"document: {DocumentListenOptions.Create().IncludeMetadataChanges}");
// The stub's merge factory sets isMerge, so this prints true.
Console.WriteLine($"merge: {SetOptions.Merge.IsMerge}");
