/*
 * Wraps a creatable COM document object, built up attribute by attribute and then passed as the
 * document interface to collectionClass.AddDocument or CategorizeDocument.
 */
namespace MelraLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate marks the coclass as creatable, so constructing it with new calls
    /// CoCreateInstance using this Guid.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("14C818BB-EF19-4C1F-8029-5E5F427D2286")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class documentClass : IDocument, document
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern void AddStringAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeValue);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void AddIntegerAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In] int dwAttributeValue);

        /// <summary>
        /// The DateTime uses COM's default DATE marshaling, and the attribute name travels as a
        /// BSTR.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddTimeAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttributeName, [In] DateTime dateAttributeValue);
    }
}
