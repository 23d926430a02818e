/*
 * COM class behind new query(). Its GUID is the CLSID used to create it, and no class interface is
 * generated for it. The extern QueryText accessors have no body because the runtime forwards each
 * get and set to the COM object as a BSTR.
 */
namespace MelraLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7061BEE4-D837-43A4-817A-FDE1DAD8FC6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class queryClass : IQuery, query
    {
        [DispId(1)]
        public virtual extern string QueryText
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
