/*
 * SetFilterContext takes an int, and AllowDocument returns a bool for another int; FilterTests
 * checks an implementation.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("5CD3CEF8-6F0C-4CC7-9B8F-00CB876E813C")]
    [ComImport]
    public interface ISearchFilter
    {
        [DispId(1)]
        void SetFilterContext([In] int filterContext);

        [DispId(2)]
        bool AllowDocument([In] int documentContext);
    }
}
