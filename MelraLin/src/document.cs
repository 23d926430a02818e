/*
 * Shares IDocument's IID; new document() creates a documentClass through CoClass.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("398C879F-5AC4-45DE-A1BC-A793EC061E0F")]
    [CoClass(typeof(documentClass))]
    [ComImport]
    public interface document : IDocument
    {
    }
}
