/*
 * A second document interface that inherits IDocument's three setters; AddDocument2 takes it.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("EED73F84-E09E-4BFC-A424-3DA7B7B9D934")]
    [ComImport]
    public interface Document2 : IDocument
    {
    }
}
