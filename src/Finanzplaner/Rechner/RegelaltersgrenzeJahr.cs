/*
 * Holds three text values for one entry (Geburtsjahr, Alter, ErreichenDerRegelaltersgrenze), set
 * either through the three-argument constructor or one at a time through the properties.
 */
namespace Finanzplaner.Rechner
{
   public sealed class RegelaltersgrenzeJahr
   {
      #region -- Private Felder --

      /// <summary>
      /// Values are kept as the strings given, with no parsing or checks, so null or empty text is
      /// stored unchanged.
      /// </summary>
      private string geburtsjahr;
      private string alter;
      private string erreichenDerRegelaltersgrenze;

      #endregion

      #region -- Konstruktoren --

      /// <summary>
      /// Leaves all three values null until their properties are set.
      /// </summary>
      public RegelaltersgrenzeJahr() {}

      public RegelaltersgrenzeJahr(string geburtsjahr, string alter, string erreichenDerregelaltersgrenze)
      {
         Geburtsjahr = geburtsjahr;
         Alter = alter;
         ErreichenDerRegelaltersgrenze = erreichenDerregelaltersgrenze;
      }

      #endregion

      #region -- Öffentliche Eigenschaften --

      public string Geburtsjahr
      {
         get => geburtsjahr;
         set => geburtsjahr = value;
      }

      public string Alter
      {
         get => alter;
         set => alter = value;
      }

      public string ErreichenDerRegelaltersgrenze
      {
         get => erreichenDerRegelaltersgrenze;
         set => erreichenDerRegelaltersgrenze = value;
      }

      #endregion
    }
}
