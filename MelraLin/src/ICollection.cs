/*
 * Declares the engine's collection as a dual COM interface. Callers reach each method either
 * through its vtable slot, which is fixed by declaration order, or through IDispatch by the DispId
 * beside it. Documents go in through AddDocument or AddDocument2. Results come back as
 * SearchResults, as a QuerySearchResults count, or as ADODB Recordset21 listings. Strings cross as
 * BSTRs and object parameters as VARIANTs, as their MarshalAs attributes set.
 */
namespace MelraLin
{
    using System;
    using System.Runtime.InteropServices;
    using ADODB;

    /// <summary>
    /// collection declares this same IID and adds CoClass, so new collection() yields a
    /// collectionClass.
    /// </summary>
    [Guid("6D73FF89-B0F8-4759-9F24-88615903135E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICollection
    {
        /// <summary>
        /// DispIds skip values such as 10, 14 and 15. Keep each one equal to the server's, and keep
        /// the member order, since a ComImport interface maps declaration order onto vtable slots.
        /// </summary>
        [DispId(1)]
        void CloseCollection();

        [DispId(2)]
        void DisableCollection();

        [DispId(3)]
        void EnableCollection();

        [DispId(4)]
        void DeleteCollection();

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset21 GetAllCrawlerStatus();

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        crawler CreateCrawler([In] short type, [In, MarshalAs(UnmanagedType.BStr)] string dataSourceName);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        crawler GetCrawler([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(8)]
        void DeleteCrawler([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SearchResults Search([In, MarshalAs(UnmanagedType.Interface)] query query, [In] int startNumber, [In] int numResults);

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset21 GetAllAttributes();

        [DispId(12)]
        void DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Takes the attribute type as a free string, where AddAttribute2 takes the AttributeType
        /// enum; the five flags cross as separate bools.
        /// </summary>
        [DispId(13)]
        void AddAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string searchName, [In, MarshalAs(UnmanagedType.BStr)] string type, [In] bool searchable, [In] bool tokenized, [In] bool sortable, [In] bool returned_with_results, [In] bool dimension);

        [DispId(16)]
        void PurgeCollection();

        [DispId(0x12)]
        void AddStartEnd([In, MarshalAs(UnmanagedType.BStr)] string startTag, [In, MarshalAs(UnmanagedType.BStr)] string endTag);

        [DispId(0x13)]
        void RemoveStartEnd([In, MarshalAs(UnmanagedType.BStr)] string startTag, [In, MarshalAs(UnmanagedType.BStr)] string end_Tag);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20)]
        Recordset21 GetStartEndTags();

        [DispId(0x15)]
        void optimize([In] bool asynchronous);

        [DispId(0x19)]
        void Flush([In] bool asynchronous);

        [DispId(0x1c)]
        void AddDocument([In, MarshalAs(UnmanagedType.Interface)] document document);

        [DispId(0x1d)]
        void AddDocument2([In, MarshalAs(UnmanagedType.Interface)] Document2 document);

        [DispId(30)]
        void AddAttribute2([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string searchName, [In] AttributeType type, [In] bool searchable, [In] bool tokenized, [In] bool sortable, [In] bool returnedWithResults, [In] bool dimension);

        [DispId(0x1f)]
        void GetWordData([In, MarshalAs(UnmanagedType.Interface)] query query, [In, MarshalAs(UnmanagedType.BStr)] string url, out string[] QueryWords, out WordDataPair[] data, out byte[] dataBuffer);

        /// <summary>
        /// Unlike Search, this takes the query as a Query2 struct by reference and returns a
        /// QuerySearchResults struct by value rather than an interface.
        /// </summary>
        [DispId(0x20)]
        QuerySearchResults Search2([In] ref Query2 query, [In] int startNumber, [In] int numResults);

        [DispId(0x22)]
        void MergeCollection([In, MarshalAs(UnmanagedType.BStr)] string collectionPath);

        [DispId(0x25)]
        void CreateCategorizationModel([In] Language Language);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x26)]
        Recordset21 CategorizeDocument([In, MarshalAs(UnmanagedType.Interface)] document doc);

        [DispId(0x27)]
        void RemoveDocument([In, MarshalAs(UnmanagedType.BStr)] string url);

        [DispId(0x29)]
        void AddPartition([In, MarshalAs(UnmanagedType.BStr)] string location);

        [DispId(0x2a)]
        void ReBalance([In] bool asynchronous);

        /// <summary>
        /// partition_ids crosses as a VARIANT, so an int[] put in it, as the tests do, travels as a
        /// SAFEARRAY.
        /// </summary>
        [DispId(0x2b)]
        void DeletePartitions([In, MarshalAs(UnmanagedType.Struct)] object partition_ids, [In] bool asynchronous);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2d)]
        Recordset21 GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x31)]
        int BuildCollectionDelta(DateTime lastDocumentModificationTime, [MarshalAs(UnmanagedType.BStr)] string deltaFile);

        [DispId(50)]
        void ApplyCollectionDelta([MarshalAs(UnmanagedType.BStr)] string deltaFile);

        [DispId(0x34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SearchResults GetRelatedDocuments([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int numItems);

        /// <summary>
        /// Path and children come back as VARIANTs boxed into object, so callers must cast or
        /// compare them as arrays.
        /// </summary>
        [DispId(0x35)]
        void GetTopics([In] int topicId, [MarshalAs(UnmanagedType.Struct)] out object Path, [MarshalAs(UnmanagedType.Struct)] out object children);

        [DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSummary([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int percentOfDocument);
    }
}
