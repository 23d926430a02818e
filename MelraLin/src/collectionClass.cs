/*
 * Wraps a native COM coclass so managed code can call its methods through a runtime-callable
 * wrapper, and none of the methods has a managed body. Several members work with the other wrapper
 * types. CreateCrawler and GetCrawler return the crawler interface that crawlerClass implements.
 * AddDocument and CategorizeDocument take the document interface that documentClass implements.
 * Many queries return ADO Recordset21 interfaces rather than managed collections, so callers read
 * results through the ADODB library.
 */
namespace MelraLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ADODB;

    /// <summary>
    /// The Guid is the CLSID that COM uses to find the native class. ClassInterfaceType.None means
    /// callers reach members only through the listed interfaces. The ComSourceInterfaces string is
    /// a null-separated list that ends with a double null, and it names the event interface behind
    /// the _ICollectionEvents_Event handlers.
    /// </summary>
    [Guid("3D8C94C7-54C6-47A8-A014-50BF09152E9F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MelraLin._ICollectionEvents\0\0")]
    [ComImport]
    public class collectionClass : ICollection, collection, _ICollectionEvents_Event
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime marks the body as supplied by the runtime,
        /// which forwards the call to the COM object. DispId 1 is the dispatch number that
        /// late-bound IDispatch callers use, so changing a DispId breaks those callers.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseCollection();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void DisableCollection();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void EnableCollection();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void DeleteCollection();

        /// <summary>
        /// UnmanagedType.Interface marshals the return as a COM interface pointer, which the
        /// runtime wraps as an ADO Recordset21.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset21 GetAllCrawlerStatus();

        /// <summary>
        /// The type argument is a 16-bit short and dataSourceName travels as a BSTR. The returned
        /// crawler interface is the one crawlerClass implements.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern crawler CreateCrawler([In] short type, [In, MarshalAs(UnmanagedType.BStr)] string dataSourceName);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern crawler GetCrawler([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteCrawler([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// startNumber and numResults select a page of the results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SearchResults Search([In, MarshalAs(UnmanagedType.Interface)] query query, [In] int startNumber, [In] int numResults);

        /// <summary>
        /// Dispatch ids are not contiguous here, since 11 follows Search at 9, so a new member
        /// cannot assume the next free number.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset21 GetAllAttributes();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The type is passed as a BSTR string here, while AddAttribute2 (DispId 30) takes the
        /// AttributeType enum. The five bool flags use the COM default bool marshaling,
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void AddAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string searchName, [In, MarshalAs(UnmanagedType.BStr)] string type, [In] bool searchable, [In] bool tokenized, [In] bool sortable, [In] bool returned_with_results, [In] bool dimension);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PurgeCollection();

        /// <summary>
        /// Hex and decimal dispatch ids are mixed: 0x12 is 18, 0x13 is 19, and GetStartEndTags uses
        /// decimal 20.
        /// </summary>
        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddStartEnd([In, MarshalAs(UnmanagedType.BStr)] string startTag, [In, MarshalAs(UnmanagedType.BStr)] string endTag);

        /// <summary>
        /// Takes the same pair of BSTR tag strings as AddStartEnd.
        /// </summary>
        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveStartEnd([In, MarshalAs(UnmanagedType.BStr)] string startTag, [In, MarshalAs(UnmanagedType.BStr)] string end_Tag);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern Recordset21 GetStartEndTags();

        /// <summary>
        /// 0x15 is 21 and Flush's 0x19 is 25. Each method takes one bool asynchronous argument,
        /// marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void optimize([In] bool asynchronous);

        [DispId(0x19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Flush([In] bool asynchronous);

        /// <summary>
        /// Passes the document as an interface pointer, so a documentClass instance filled through
        /// its Add…Attribute methods can be handed in directly.
        /// </summary>
        [DispId(0x1c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDocument([In, MarshalAs(UnmanagedType.Interface)] document document);

        /// <summary>
        /// Document2 is a separate interface type from document and has its own dispatch id, 0x1d
        /// (29).
        /// </summary>
        [DispId(0x1d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDocument2([In, MarshalAs(UnmanagedType.Interface)] Document2 document);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        public virtual extern void AddAttribute2([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string searchName, [In] AttributeType type, [In] bool searchable, [In] bool tokenized, [In] bool sortable, [In] bool returnedWithResults, [In] bool dimension);

        /// <summary>
        /// The three out parameters arrive as new arrays created by the marshaler, so any values
        /// the caller held beforehand are not sent in. Because no MarshalAs is given, the arrays
        /// use COM's default SAFEARRAY marshaling.
        /// </summary>
        [DispId(0x1f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetWordData([In, MarshalAs(UnmanagedType.Interface)] query query, [In, MarshalAs(UnmanagedType.BStr)] string url, out string[] QueryWords, out WordDataPair[] data, out byte[] dataBuffer);

        /// <summary>
        /// Unlike Search, the query is a Query2 passed by reference rather than an interface
        /// pointer, and the return value has no MarshalAs attribute.
        /// </summary>
        [DispId(0x20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern QuerySearchResults Search2([In] ref Query2 query, [In] int startNumber, [In] int numResults);

        /// <summary>
        /// 0x22 is 34. collectionPath travels as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        public virtual extern void MergeCollection([In, MarshalAs(UnmanagedType.BStr)] string collectionPath);

        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateCategorizationModel([In] Language Language);

        /// <summary>
        /// Uses the same document interface as AddDocument and returns its result as an ADO
        /// recordset.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Recordset21 CategorizeDocument([In, MarshalAs(UnmanagedType.Interface)] document doc);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        public virtual extern void RemoveDocument([In, MarshalAs(UnmanagedType.BStr)] string url);

        [DispId(0x29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddPartition([In, MarshalAs(UnmanagedType.BStr)] string location);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        public virtual extern void ReBalance([In] bool asynchronous);

        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so partition_ids can hold any
        /// value the marshaler can convert, such as a boxed array.
        /// </summary>
        [DispId(0x2b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeletePartitions([In, MarshalAs(UnmanagedType.Struct)] object partition_ids, [In] bool asynchronous);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        public virtual extern Recordset21 GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The DateTime uses COM's default DATE marshaling, an OLE Automation date. Its parameters
        /// carry no [In] attributes, but by-value arguments are marshaled inward anyway.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x31)]
        public virtual extern int BuildCollectionDelta(DateTime lastDocumentModificationTime, [MarshalAs(UnmanagedType.BStr)] string deltaFile);

        /// <summary>
        /// 50 is 0x32. deltaFile is a BSTR, like BuildCollectionDelta's deltaFile argument.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyCollectionDelta([MarshalAs(UnmanagedType.BStr)] string deltaFile);

        [DispId(0x34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SearchResults GetRelatedDocuments([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int numItems);

        /// <summary>
        /// Both out parameters come back as VARIANTs that the marshaler unpacks into managed
        /// objects, so callers must cast them.
        /// </summary>
        [DispId(0x35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetTopics([In] int topicId, [MarshalAs(UnmanagedType.Struct)] out object Path, [MarshalAs(UnmanagedType.Struct)] out object children);

        /// <summary>
        /// The result is a VARIANT returned as object, and its concrete type is known only at run
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSummary([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int percentOfDocument);
    }
}
