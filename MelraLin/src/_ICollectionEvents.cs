/*
 * Both event interfaces declare no members; collection inherits the second, which
 * ComVisible(false) hides from COM.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("0951904C-CB34-4398-86EE-E119129C3925")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ICollectionEvents
    {
    }

    [ComVisible(false)]
    public interface _ICollectionEvents_Event
    {
    }
}
