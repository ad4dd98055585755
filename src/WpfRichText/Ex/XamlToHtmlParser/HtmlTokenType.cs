#region Using Directives


#endregion

namespace WpfRichText.Ex.XamlToHtmlParser
{
    ///<summary>
    /// Each token type corresponds to a unique html tag
    ///</summary>
    internal enum HtmlTokenType
    {
        /// <summary>
        /// Tokens come in the order of the markup: an opening or closing tag start, then names,
        /// equal signs and atoms, then TagEnd or EmptyTagEnd.
        /// </summary>
        OpeningTagStart,    // "<name" - an opening of a tag: <B, <I
        ClosingTagStart,    // "</name" - closing of a tag: </B>, </I>
        TagEnd,             // ">" - end of a tag: <B> or </B>
        EmptyTagEnd,        // "/>" - sometimes used for tags, which don't have any content, like <BR/>
        EqualSign,          // "="
        Name,               // a name of a tag or an attribute (an usual text found in a tag)
        Atom,               // a value of an attribute (htmlTokenValue is wrapped into quotes: "string"
        Text,               // any text outside of tags
        Comment,            // comment: <!-- comment text -->, htmlTokenValue keeps all text within <!-- and -->
		/// <summary>
		/// EOF is the last token of the input; it tells the reader to stop rather than wait for
		/// more text.
		/// </summary>
		EOF                 // end of file is found
	}
}
