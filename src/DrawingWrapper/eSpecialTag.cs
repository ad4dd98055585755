/*
 * Names the special tags; None comes first, so it is the default value.
 */
namespace DrawingWrapper
{
    public enum eSpecialTag
    {
        None,
        NewLine,
        ListElement,
        OrderedListElement,
        Heading
    }
}
