/*
 * Attribute kinds that AddAttribute2 sends as ints 0, 1 and 2, in declaration order.
 */
namespace MelraLin
{
    public enum AttributeType
    {
        String,
        Integer,
        Time
    }
}
