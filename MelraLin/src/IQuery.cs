/*
 * Holds the query text as a BSTR property under DispId 1; callers set it before passing the query
 * to Search.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("EF09EF10-B79B-4A95-A85F-DE37C84F534F")]
    [ComImport]
    public interface IQuery
    {
        [DispId(1)]
        string QueryText
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
