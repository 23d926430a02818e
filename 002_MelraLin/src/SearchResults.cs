namespace MelraLin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A page of hits, one document URL each.
    /// </summary>
    [Guid("066D3032-BC21-4648-8A6F-FE64DE3CBB59")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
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
