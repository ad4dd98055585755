/*
 * Names the tags that can be opened: four font styles, paragraph, listing, listing element and six
 * heading levels.
 */
namespace DrawingWrapper
{
    public enum eOpenTag
    {
        FontRegular,
        FontBold,
        FontItalic,
        FontUnderline,
        Paragraph,
        Listing,
        ListingElement,
        Heading1,
        Heading2,
        Heading3,
        Heading4,
        Heading5,
        Heading6
    }
}
