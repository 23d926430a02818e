/*
 * Shares IQuery's IID; new query() creates a queryClass through CoClass.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("EF09EF10-B79B-4A95-A85F-DE37C84F534F")]
    [CoClass(typeof(queryClass))]
    [ComImport]
    public interface query : IQuery
    {
    }
}
