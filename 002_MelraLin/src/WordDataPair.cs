namespace MelraLin
{
    /// <summary>
    /// DataOffset is where the query word numbered WordIndex starts in GetWordData's dataBuffer.
    /// </summary>
    public struct WordDataPair
    {
        public int WordIndex;
        public int DataOffset;
    }
}
