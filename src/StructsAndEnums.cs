/*
 * Declares the kinds of document change, numbered Added 0, Modified 1, Removed 2.
 */
namespace Firebase.CloudFirestore
{
	public enum DocumentChangeType : long
	{
		Added,
		Modified,
		Removed
	}
}
