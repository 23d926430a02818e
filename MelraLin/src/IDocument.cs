/*
 * Fills a document with named attributes before AddDocument takes it, with one setter each for a
 * BSTR string, a 32-bit int and a DateTime sent as an OLE DATE. The example and tests set url and
 * text.
 */
namespace MelraLin
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("398C879F-5AC4-45DE-A1BC-A793EC061E0F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IDocument
    {
        [DispId(2)]
        void AddStringAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeValue);

        [DispId(3)]
        void AddIntegerAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In] int dwAttributeValue);

        [DispId(4)]
        void AddTimeAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In] DateTime dateAttributeValue);
    }
}
