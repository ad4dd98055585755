using Finanzplaner.Daten3P.Enums;
using System;


namespace Finanzplaner.Daten3P
{
  /// <summary>
  /// Dient als Klasse der Bereitstellung von allgemeinen Hilfsfunktionen.
  /// </summary>
  public static class ExtensionMethods
  {
    /// <summary>
    /// Prüft, ob es sich um einen Vermögenswert im Sinne der grundsätzlichen Vermögenswerte handelt.
    /// </summary>
    /// <param name="vermoegensWert">der zu prüfende Vermögenswert.</param>
    /// <returns>Wahrheitswert, ob es sich um eine solche Vermögenswertart handelt.</returns>
    public static Boolean isVermoegenswert(this VermoegensWert vermoegensWert)
    {
      // Only these five asset kinds count; every other kind, including ones added to the enum
      // later, yields false. A null argument throws NullReferenceException here, because extension
      // methods also run on a null receiver.
      switch (vermoegensWert.ArtVermoegenswert)
      {
        case eArtVermoegenswert.Aktien:
        case eArtVermoegenswert.Ansparguthaben:
        case eArtVermoegenswert.Festgelder:
        case eArtVermoegenswert.Aktienfond:
        case eArtVermoegenswert.Immobilie:
          return true;
        default:
          return false;
      }
    }
  }
}
