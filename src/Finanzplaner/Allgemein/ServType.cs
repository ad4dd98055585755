using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Directions in which a value travels between client and server, for
    /// [XMLParser(0, ServType.KlientZumServer | ServType.ServerZurueck, "")].
    /// </summary>
    [Flags]
    public enum ServType
    {
        KlientZumServer = 1,
        ServerZurueck = 2,
    }
}
