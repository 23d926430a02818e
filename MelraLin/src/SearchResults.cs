/*
 * Results from Search and GetRelatedDocuments: read Count, then call GetUrl for each index from 0
 * to Count - 1.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("066D3032-BC21-4648-8A6F-FE64DE3CBB59")]
    [ComImport]
    public interface SearchResults
    {
        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUrl([In] int index);
    }
}
