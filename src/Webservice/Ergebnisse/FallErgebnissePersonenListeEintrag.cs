using System;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// One entry of a person choice list: the assignment, the name shown and the person's FP24ID.
    /// </summary>
    [Serializable]
    public class FallErgebnissePersonenListeEintrag
    {
        public Finanzplaner.eZuordnung Zuordnung;
        public String Name;
        public String FP24PersonenID;

        #region Methoden

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag f)
        {
            Zuordnung = f.Zuordnung;
            Name = f.Name;
            FP24PersonenID = f.FP24PersonenID;
        }
        #endregion
    }
}
