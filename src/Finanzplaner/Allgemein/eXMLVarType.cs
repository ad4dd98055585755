namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Kind of a persisted value, for [XMLParser(eXMLVarType.primitiv, 1)].
    /// </summary>
    public enum eXMLVarType
    {
        primitiv,
    }
}
