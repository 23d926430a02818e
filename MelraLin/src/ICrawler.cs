/*
 * Controls one crawler: Start, Stop, Pause and Resume return nothing, and AddCrawlSchedule returns
 * an int id that RemoveCrawlSchedule takes back. Schedule fields cross as 16-bit shorts, and
 * GetScheduledTimes returns an ADODB Recordset21.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;
    using ADODB;

    [Guid("4EF9CDCE-AE1C-4FD8-86BE-CCF9FBC077C5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICrawler
    {
        [DispId(7)]
        void Start(bool smartRecrawl);

        [DispId(8)]
        void Stop();

        [DispId(9)]
        void Resume();

        [DispId(10)]
        void Pause();

        [DispId(11)]
        void RemoveCrawledArticles();

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset21 GetScheduledTimes();

        [DispId(13)]
        int AddCrawlSchedule([In] short type, [In] short param, [In] short hour, [In] short minute);

        [DispId(14)]
        void RemoveCrawlSchedule([In] int id);
    }
}
