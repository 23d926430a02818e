/*
 * Wraps the native crawler coclass so that a crawler obtained from collectionClass.CreateCrawler
 * or GetCrawler can be driven from managed code, with every call forwarded by the runtime to the
 * COM object.
 */
namespace MelraLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ADODB;

    /// <summary>
    /// ClassInterfaceType.None exposes members only through the ICrawler and crawler interfaces.
    /// The null-terminated source list names _ICrawlerEvents for event subscription.
    /// </summary>
    [Guid("08FABD7E-9A93-4584-B389-50EEE3A326ED")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelraLin._ICrawlerEvents\0\0")]
    [ComImport]
    public class crawlerClass : ICrawler, crawler, _ICrawlerEvents_Event
    {
        /// <summary>
        /// smartRecrawl is marshaled as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void Start(bool smartRecrawl);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void Resume();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveCrawledArticles();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset21 GetScheduledTimes();

        /// <summary>
        /// All four arguments are 16-bit shorts. The method returns an int, which is the same type
        /// that RemoveCrawlSchedule takes as id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern int AddCrawlSchedule([In] short type, [In] short param, [In] short hour, [In] short minute);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void RemoveCrawlSchedule([In] int id);
    }
}
