namespace MelraLin
{
    /// <summary>
    /// Count is the number of hits in the page.
    /// </summary>
    public struct QuerySearchResults
    {
        public int Count;
    }
}
