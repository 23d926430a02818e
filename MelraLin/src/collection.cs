/*
 * Shares ICollection's IID; CoClass lets new collection() create a collectionClass.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("6D73FF89-B0F8-4759-9F24-88615903135E")]
    [CoClass(typeof(collectionClass))]
    [ComImport]
    public interface collection : ICollection, _ICollectionEvents_Event
    {
    }
}
