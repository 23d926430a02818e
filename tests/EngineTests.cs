/*
 * Tests Collection through the collection COM interface, reading engine's public lists where the
 * interface has no getter. xUnit makes a new instance per test, so each test starts with a.txt,
 * b.txt and c.txt indexed and nothing else recorded. A search hit is any document that shares a
 * lowercased word with the query.
 */
namespace Tests
{
    using System.IO;
    using System.Linq;
    using MelraLin;
    using MelraLinServer;
    using Xunit;

    public class EngineTests
    {
        readonly Collection engine = new Collection();
        readonly collection collection;

        public EngineTests()
        {
            collection = Server.Open(engine);
            Add("a.txt", "the quick brown fox");
            Add("b.txt", "a lazy dog");
            Add("c.txt", "the Fox and the dog");
        }

        document Add(string url, string text)
        {
            var document = new document();
            document.AddStringAttribute("url", url);
            document.AddStringAttribute("text", text);
            collection.AddDocument(document);
            return document;
        }

        /// <summary>
        /// Joins the URLs at indexes 0 to Count - 1 with spaces, so no hits give an empty string.
        /// </summary>
        static string Urls(SearchResults results) => string.Join(" ", Enumerable.Range(0, results.Count).Select(results.GetUrl));

        string Search(string words, int startNumber) => Urls(collection.Search(new query { QueryText = words }, startNumber, 10));

        [Fact]
        public void IndexesDocuments()
        {
            var document = new documentClass();
            document.AddIntegerAttribute("size", 12);
            collection.AddDocument(document);
            collection.AddDocument2((Document2)new documentClass());
            collection.RemoveDocument("a.txt");
            // Removing a.txt leaves b.txt, c.txt and two documents without a url, whose Url is
            // empty; that gives the two trailing spaces, and the size document sits at index 2.
            Assert.Equal("b.txt c.txt  ", string.Join(" ", engine.Documents.ConvertAll(d => d.Url)));
            Assert.Equal(12, engine.Documents[2].Attributes["size"]);
            collection.PurgeCollection();
            Assert.Empty(engine.Documents);
        }

        [Fact]
        public void SearchesPageByPage()
        {
            // Query words are lowercased, so FOX hits a.txt and c.txt; startNumber 1 then skips
            // a.txt.
            Assert.Equal("a.txt c.txt", Search("FOX", 0));
            Assert.Equal("c.txt", Search("fox", 1));
            Assert.Equal("", Search("cat", 0));
            var query = new Query2 { QueryText = "dog" };
            // b.txt and c.txt both hold dog, but numResults 1 caps the count at 1.
            Assert.Equal(1, collection.Search2(ref query, 0, 1).Count);
        }

        [Fact]
        public void ReadsResults()
        {
            // c.txt shares "the" and "fox" with a.txt and "dog" with b.txt; numItems 1 keeps only
            // a.txt.
            Assert.Equal("a.txt", Urls(collection.GetRelatedDocuments("c.txt", 1)));
            // The text has 19 characters, and 19 * 50 / 100 = 9 in integer division, which gives
            // "the quick".
            Assert.Equal("the quick", collection.GetSummary("a.txt", 50));
            collection.GetTopics(0, out var path, out var children);
            // Topic 0 lists the ids 1 to the document count, here 3; any other topic has the path
            // 0 followed by its own id.
            Assert.Equal(new[] { 1, 2, 3 }, children);
            collection.GetTopics(2, out path, out children);
            Assert.Equal(new[] { 0, 2 }, path);
            // Add indexes d.txt first; categorizing it lists the other documents that share "dog",
            // each row ended by a carriage return.
            Assert.Equal("b.txt\rc.txt\r", collection.CategorizeDocument(Add("d.txt", "dog")).GetString());
        }

        [Fact]
        public void KeepsAttributesAndTags()
        {
            collection.AddAttribute("title", "t", "string", true, true, false, true, false);
            collection.AddAttribute2("size", "s", AttributeType.Integer, false, false, true, true, false);
            // AddAttribute2 lowercases the enum name to "integer", and the bools print as True or
            // False, all joined by tabs.
            Assert.Equal("size\ts\tinteger\tFalse\tFalse\tTrue\tTrue\tFalse\r", collection.GetAttribute("size").GetString());
            collection.DeleteAttribute("size");
            Assert.Equal("title\tt\tstring\tTrue\tTrue\tFalse\tTrue\tFalse\r", collection.GetAllAttributes().GetString());
            collection.AddStartEnd("<b>", "</b>");
            collection.AddStartEnd("<i>", "</i>");
            collection.RemoveStartEnd("<b>", "</b>");
            Assert.Equal("<i>\t</i>\r", collection.GetStartEndTags().GetString());
        }

        [Fact]
        public void RecordsUpkeepThenDeletesAll()
        {
            collection.optimize(true);
            collection.AddPartition("vol2");
            collection.DeletePartitions(new[] { 3, 4 }, true);
            collection.CreateCategorizationModel(Language.English);
            collection.CloseCollection();
            // DeletePartitions joins the int[] with commas before the flag, which gives "3,4,
            // True".
            Assert.Equal(new[] { "optimize(True)", "AddPartition(vol2)", "DeletePartitions(3,4, True)", "CreateCategorizationModel(English)", "CloseCollection()" }, engine.Calls);
            collection.AddStartEnd("<b>", "</b>");
            collection.CreateCrawler(1, "web");
            collection.DeleteCollection();
            Assert.Empty(engine.Documents);
            // DeleteCollection clears the tags and crawlers but not Calls, and an empty recordset
            // gives an empty string.
            Assert.Equal("", collection.GetStartEndTags().GetString() + collection.GetAllCrawlerStatus().GetString());
        }

        [Fact]
        public void AppliesADeltaFile()
        {
            var deltaFile = Path.GetTempFileName();
            File.WriteAllLines(deltaFile, new[] { "d.txt" });
            collection.ApplyCollectionDelta(deltaFile);
            File.Delete(deltaFile);
            Assert.Equal("d.txt", engine.Documents[3].Url);
        }

        [Fact]
        public void RunsCrawlersOnSchedules()
        {
            collection.CreateCrawler(1, "web").Start(true);
            collection.CreateCrawler(2, "files").Start(false);
            Assert.Equal("web\trecrawling\rfiles\tcrawling\r", collection.GetAllCrawlerStatus().GetString());
            var web = collection.GetCrawler("web");
            web.Pause();
            web.RemoveCrawledArticles();
            // Pause only changes the status, so the single logged call is RemoveCrawledArticles,
            // prefixed with the crawler name.
            Assert.Equal("web.RemoveCrawledArticles()", Assert.Single(engine.Calls));
            // Ids keep counting after a removal: the removed schedule took 1, so the next one gets
            // 2, with the hour and minute padded to two digits.
            web.RemoveCrawlSchedule(web.AddCrawlSchedule(0, 0, 23, 0));
            web.AddCrawlSchedule(1, 2, 7, 5);
            Assert.Equal("2\t1\t2\t07:05\r", web.GetScheduledTimes().GetString());
            collection.DeleteCrawler("files");
            Assert.Equal("web\tpaused\r", collection.GetAllCrawlerStatus().GetString());
        }
    }
}
