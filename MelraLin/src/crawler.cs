/*
 * Shares ICrawler's IID and ties it to crawlerClass through CoClass.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    [Guid("4EF9CDCE-AE1C-4FD8-86BE-CCF9FBC077C5")]
    [CoClass(typeof(crawlerClass))]
    [ComImport]
    public interface crawler : ICrawler, _ICrawlerEvents_Event
    {
    }
}
