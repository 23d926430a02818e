/*
 * Indexes url=text arguments, searches for the words after --search, and prints each hit with its
 * GetSummary text. It then prints a sample filter's answers for contexts 0 to 3.
 */
namespace Example
{
    using System;
    using System.Linq;
    using MelraLin;
    using MelraLinServer;

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Open runs first because it triggers Server's static constructor, which registers
            // creators for documentClass and queryClass.
            var collection = Server.Open(new Collection());
            // Without --search this is -1: nothing is indexed, and every argument becomes a query
            // word.
            var split = Array.IndexOf(args, "--search");
            foreach (var arg in args.Take(split))
            {
                // Splits at the first '=' only, so a.txt=x=y gives the text x=y.
                var parts = arg.Split(new[] { '=' }, 2);
                var document = new document();
                document.AddStringAttribute("url", parts[0]);
                document.AddStringAttribute("text", parts[1]);
                collection.AddDocument(document);
            }
            var results = collection.Search(new query { QueryText = string.Join(" ", args.Skip(split + 1)) }, 0, 10);
            Console.WriteLine($"{results.Count} hits");
            for (var i = 0; i < results.Count; i++)
            {
                var url = results.GetUrl(i);
                Console.WriteLine($"{url}: {collection.GetSummary(url, 50)}");
            }
            ISearchFilter filter = new SampleFilter.Sample();
            filter.SetFilterContext(2);
            for (var context = 0; context <= 3; context++)
            {
                Console.WriteLine($"context {context} allowed: {filter.AllowDocument(context)}");
            }
        }
    }
}
