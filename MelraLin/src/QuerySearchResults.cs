/*
 * Struct that Search2 returns by value; it holds only an int count.
 */
namespace MelraLin
{
    public struct QuerySearchResults
    {
        public int Count;
    }
}
