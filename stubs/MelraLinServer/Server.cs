// Stand-in for the MelraLin engine's COM server: an in-memory collection behind the wrappers.
namespace MelraLinServer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using ADODB;
    using MelraLin;

    public static class Server
    {
        // Stands in for COM's class registry, where Mono looks before it calls CoCreateInstance.
        static Server()
        {
            var classes = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            classes[typeof(documentClass)] = new ObjectCreationDelegate(outer => Marshal.GetIUnknownForObject(new Document()));
            classes[typeof(queryClass)] = new ObjectCreationDelegate(outer => Marshal.GetIUnknownForObject(new Query()));
        }

        public static collection Open(Collection engine) =>
            (collection)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(engine), typeof(collectionClass));

        internal static string[] Words(string text) => text.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Document : document, Document2
    {
        public Dictionary<string, object> Attributes = new Dictionary<string, object>();

        public string Url => (Attributes.TryGetValue("url", out var url) ? url as string : null) ?? "";

        public string Text => string.Join(" ", Attributes.Where(a => a.Key != "url").Select(a => a.Value).OfType<string>());

        public void AddStringAttribute(string bstrAttributeName, string bstrAttributeValue) => Attributes[bstrAttributeName] = bstrAttributeValue;

        public void AddIntegerAttribute(string bstrAttributeName, int dwAttributeValue) => Attributes[bstrAttributeName] = dwAttributeValue;

        public void AddTimeAttribute(string bstrAttributeName, DateTime dateAttributeValue) => Attributes[bstrAttributeName] = dateAttributeValue;

        internal bool Shares(string text) => Server.Words(Text).Intersect(Server.Words(text)).Any();
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Query : query
    {
        public string QueryText { get; set; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Results : SearchResults
    {
        readonly List<string> urls;

        public Results(IEnumerable<string> urls) => this.urls = urls.ToList();

        public int Count => urls.Count;

        public string GetUrl(int index) => urls[index];
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Crawler : crawler
    {
        readonly Collection collection;
        readonly SortedDictionary<int, string> schedules = new SortedDictionary<int, string>();
        int lastId;

        public string Name;
        public string Status = "idle";

        public Crawler(Collection collection, string name) => (this.collection, Name) = (collection, name);

        public void Start(bool smartRecrawl) => Status = smartRecrawl ? "recrawling" : "crawling";

        public void Stop() => Status = "stopped";

        public void Resume() => Status = "crawling";

        public void Pause() => Status = "paused";

        public void RemoveCrawledArticles() => collection.Calls.Add(Name + ".RemoveCrawledArticles()");

        public Recordset21 GetScheduledTimes() => new Recordset(schedules.Values);

        public int AddCrawlSchedule(short type, short param, short hour, short minute)
        {
            schedules[++lastId] = $"{lastId}\t{type}\t{param}\t{hour:00}:{minute:00}";
            return lastId;
        }

        public void RemoveCrawlSchedule(int id) => schedules.Remove(id);
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Collection : collection
    {
        public List<string> Calls = new List<string>();
        public List<Document> Documents = new List<Document>();
        readonly List<Crawler> crawlers = new List<Crawler>();
        readonly List<string> attributes = new List<string>();
        readonly List<string> tags = new List<string>();

        public void CloseCollection() => Calls.Add("CloseCollection()");

        public void DisableCollection() => Calls.Add("DisableCollection()");

        public void EnableCollection() => Calls.Add("EnableCollection()");

        public void DeleteCollection()
        {
            Documents.Clear();
            crawlers.Clear();
            attributes.Clear();
            tags.Clear();
        }

        public Recordset21 GetAllCrawlerStatus() => new Recordset(crawlers.Select(c => c.Name + "\t" + c.Status));

        public crawler CreateCrawler(short type, string dataSourceName)
        {
            var crawler = new Crawler(this, dataSourceName);
            crawlers.Add(crawler);
            return crawler;
        }

        public crawler GetCrawler(string Name) => crawlers.Find(c => c.Name == Name);

        public void DeleteCrawler(string Name) => crawlers.RemoveAll(c => c.Name == Name);

        public SearchResults Search(query query, int startNumber, int numResults) => new Results(Hits(query.QueryText, startNumber, numResults));

        public Recordset21 GetAllAttributes() => new Recordset(attributes);

        public void DeleteAttribute(string Name) => attributes.RemoveAll(row => row.StartsWith(Name + "\t"));

        public void AddAttribute(string Name, string searchName, string type, bool searchable, bool tokenized, bool sortable, bool returned_with_results, bool dimension) =>
            attributes.Add(string.Join("\t", Name, searchName, type, searchable, tokenized, sortable, returned_with_results, dimension));

        public void PurgeCollection() => Documents.Clear();

        public void AddStartEnd(string startTag, string endTag) => tags.Add(startTag + "\t" + endTag);

        public void RemoveStartEnd(string startTag, string end_Tag) => tags.Remove(startTag + "\t" + end_Tag);

        public Recordset21 GetStartEndTags() => new Recordset(tags);

        public void optimize(bool asynchronous) => Calls.Add($"optimize({asynchronous})");

        public void Flush(bool asynchronous) => Calls.Add($"Flush({asynchronous})");

        public void AddDocument(document document) => Documents.Add((Document)document);

        public void AddDocument2(Document2 document) => Documents.Add((Document)document);

        public void AddAttribute2(string Name, string searchName, AttributeType type, bool searchable, bool tokenized, bool sortable, bool returnedWithResults, bool dimension) =>
            AddAttribute(Name, searchName, type.ToString().ToLower(), searchable, tokenized, sortable, returnedWithResults, dimension);

        public void GetWordData(query query, string url, out string[] QueryWords, out WordDataPair[] data, out byte[] dataBuffer)
        {
            var text = Find(url).Text.ToLowerInvariant();
            var words = QueryWords = Server.Words(query.QueryText);
            data = words.Select((word, i) => (word, i, at: (" " + text + " ").IndexOf(" " + word + " ", StringComparison.Ordinal)))
                .Select(w => new WordDataPair { WordIndex = w.i, DataOffset = w.at < 0 ? -1 : Encoding.UTF8.GetByteCount(text.Remove(w.at)) }).ToArray();
            dataBuffer = Encoding.UTF8.GetBytes(text);
        }

        public QuerySearchResults Search2(ref Query2 query, int startNumber, int numResults) =>
            new QuerySearchResults { Count = Hits(query.QueryText, startNumber, numResults).Count() };

        public void MergeCollection(string collectionPath) => Calls.Add($"MergeCollection({collectionPath})");

        public void CreateCategorizationModel(Language Language) => Calls.Add($"CreateCategorizationModel({Language})");

        public Recordset21 CategorizeDocument(document doc) => new Recordset(Related((Document)doc));

        public void RemoveDocument(string url) => Documents.RemoveAll(d => d.Url == url);

        public void AddPartition(string location) => Calls.Add($"AddPartition({location})");

        public void ReBalance(bool asynchronous) => Calls.Add($"ReBalance({asynchronous})");

        public void DeletePartitions(object partition_ids, bool asynchronous) =>
            Calls.Add($"DeletePartitions({string.Join(",", (int[])partition_ids)}, {asynchronous})");

        public Recordset21 GetAttribute(string Name) => new Recordset(attributes.Where(row => row.StartsWith(Name + "\t")));

        public int BuildCollectionDelta(DateTime lastDocumentModificationTime, string deltaFile)
        {
            File.WriteAllLines(deltaFile, Documents.Select(d => d.Url));
            return Documents.Count;
        }

        public void ApplyCollectionDelta(string deltaFile) =>
            Documents.AddRange(File.ReadAllLines(deltaFile).Select(url => new Document { Attributes = { ["url"] = url } }));

        public SearchResults GetRelatedDocuments(string bstrURL, int numItems) => new Results(Related(Find(bstrURL)).Take(numItems));

        public void GetTopics(int topicId, out object Path, out object children)
        {
            Path = topicId == 0 ? new[] { 0 } : new[] { 0, topicId };
            children = topicId == 0 ? Enumerable.Range(1, Documents.Count).ToArray() : new int[0];
        }

        public object GetSummary(string bstrURL, int percentOfDocument)
        {
            var text = Find(bstrURL).Text;
            return text.Substring(0, text.Length * percentOfDocument / 100);
        }

        Document Find(string url) => Documents.First(d => d.Url == url);

        IEnumerable<string> Hits(string text, int startNumber, int numResults) =>
            Documents.Where(d => d.Shares(text)).Skip(startNumber).Take(numResults).Select(d => d.Url);

        IEnumerable<string> Related(Document document) => Documents.Where(d => d != document && d.Shares(document.Text)).Select(d => d.Url);
    }
}
