/*
 * Two sequential ints; GetWordData returns an array of these.
 */
namespace MelraLin
{
    public struct WordDataPair
    {
        public int WordIndex;
        public int DataOffset;
    }
}
