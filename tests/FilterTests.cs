/*
 * Checks that AllowDocument accepts 0 before any context is set, and that after
 * SetFilterContext(3) it accepts 3 but rejects 0.
 */
namespace Tests
{
    using MelraLin;
    using Xunit;

    public class FilterTests
    {
        [Fact]
        public void PassesOnlyDocumentsOfTheFilterContext()
        {
            ISearchFilter filter = new SampleFilter.Sample();
            Assert.True(filter.AllowDocument(0));
            filter.SetFilterContext(3);
            Assert.True(filter.AllowDocument(3));
            Assert.False(filter.AllowDocument(0));
        }
    }
}
