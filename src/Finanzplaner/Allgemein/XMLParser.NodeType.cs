namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Holds the node kinds for [XMLParser(nodeType: XMLParser.NodeType.Element)]. It is no attribute,
    /// so [XMLParser] binds to XMLParserAttribute.
    /// </summary>
    public static class XMLParser
    {
        public enum NodeType
        {
            Element,
        }
    }
}
