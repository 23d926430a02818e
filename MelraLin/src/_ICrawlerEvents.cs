/*
 * Empty crawler event interfaces; crawler inherits the second, which is hidden from COM.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("F2403B74-5ED9-49DD-9CB7-D764CD047E85")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ICrawlerEvents
    {
    }

    [ComVisible(false)]
    public interface _ICrawlerEvents_Event
    {
    }
}
