using Firebase.CloudFirestore;
using ObjCRuntime;
using Xunit;

// One class: the runtime stand-in's table is a plain static list.
public class BindingTests
{
	static T Wrap<T>(object native) where T : Foundation.NSObject => Runtime.GetNSObject<T>(Runtime.GetHandle(native));

	[Fact]
	public void ReadsDocumentChange()
	{
		// Type 2 maps to Removed, and SendMessage returns ulong.MaxValue as the long -1, so
		// reading it back as nuint checks that the all-ones value survives.
		var change = Wrap<DocumentChange>(new FIRDocumentChange { document = new FIRDocumentSnapshot(), type = 2, newIndex = 3, oldIndex = ulong.MaxValue });
		Assert.Same(change.Document, change.Document);
		Assert.Equal(DocumentChangeType.Removed, change.Type);
		Assert.Equal((nuint)3, change.NewIndex);
		Assert.Equal(nuint.MaxValue, change.OldIndex);
	}

	[Fact]
	public void DocumentListenOptionsSetFlag()
	{
		var options = new DocumentListenOptions();
		Assert.False(options.IncludeMetadataChanges);
		// The setter answers with its receiver, whose handle already maps to the wrapper
		// InitializeHandle registered, so the same object comes back.
		Assert.Same(options, options.SetIncludeMetadataChanges(true));
		Assert.True(options.IncludeMetadataChanges);
		Assert.True(DocumentListenOptions.Create().SetIncludeMetadataChanges(true).IncludeMetadataChanges);
	}

	[Fact]
	public void QueryListenOptionsSetEachFlag()
	{
		var documents = QueryListenOptions.Create().SetIncludeDocumentMetadataChanges(true);
		Assert.True(documents.IncludeDocumentMetadataChanges);
		Assert.False(documents.IncludeQueryMetadataChanges);
		var query = new QueryListenOptions().SetIncludeQueryMetadataChanges(true);
		Assert.True(query.IncludeQueryMetadataChanges);
		Assert.False(query.IncludeDocumentMetadataChanges);
	}

	[Fact]
	public void ReadsQuerySnapshot()
	{
		var document = new FIRDocumentSnapshot();
		var snapshot = Wrap<QuerySnapshot>(new FIRQuerySnapshot {
			query = new FIRQuery(),
			metadata = new FIRSnapshotMetadata { isFromCache = true },
			documents = new[] { document, new FIRDocumentSnapshot() },
			documentChanges = new[] { new FIRDocumentChange { document = document } },
		});
		Assert.Equal(2, snapshot.Count);
		Assert.False(snapshot.IsEmpty);
		// One native document sits in both arrays, so both reads share its handle and thus the
		// cached wrapper.
		Assert.Same(snapshot.Documents[0], snapshot.DocumentChanges[0].Document);
		Assert.True(snapshot.Metadata.IsFromCache);
		Assert.NotNull(snapshot.Query);
	}

	[Fact]
	public void ReadsEmptyQuerySnapshot()
	{
		var snapshot = Wrap<QuerySnapshot>(new FIRQuerySnapshot());
		// The native object defaults to an empty documents array, so isEmpty answers true and
		// count answers 0.
		Assert.True(snapshot.IsEmpty);
		Assert.Equal(0, snapshot.Count);
		Assert.Empty(snapshot.Documents);
	}

	[Fact]
	public void MergeSetsIsMerge()
	{
		Assert.True(SetOptions.Merge.IsMerge);
	}

	[Fact]
	public void ReadsSnapshotMetadata()
	{
		var metadata = Wrap<SnapshotMetadata>(new FIRSnapshotMetadata { hasPendingWrites = true });
		Assert.True(metadata.HasPendingWrites);
		Assert.False(metadata.IsFromCache);
	}
}
