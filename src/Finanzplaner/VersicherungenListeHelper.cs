using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner
{
    /// <summary>
    /// The contract types offered when a new contract is added: the insurance lines and
    /// provision kinds that belong to the chosen contract filter.
    /// </summary>
    public static class VersicherungenListeHelper
    {
        public static List<VersicherungArtEintrag> GetListe(eVersicherungenFilter filter)
        {
            List<VersicherungArtEintrag> liste = new List<VersicherungArtEintrag>();
            // Distinct: several names stand for the same line and would list it more than once.
            foreach (eVersicherungssparte s in Enum.GetValues(typeof(eVersicherungssparte)).Cast<eVersicherungssparte>().Distinct())
            {
                if (s != eVersicherungssparte.Undefiniert && VersicherungenListe.Passt(filter, s))
                {
                    liste.Add(new VersicherungArtEintrag(s, s.isPersonenversicherung() ? "Personenversicherungen" : "Sachversicherungen"));
                }
            }
            foreach (eVorsorgeart a in Enum.GetValues(typeof(eVorsorgeart)))
            {
                if (a == eVorsorgeart.Undefiniert || a == eVorsorgeart.undefiniert)
                {
                    continue;
                }
                bool geldanlage = VorsorgeartConverter.isGeldanlage(a);
                bool passt = filter == eVersicherungenFilter.AlleAnzeigen
                    || (filter == eVersicherungenFilter.Altersvorsorgen && !geldanlage)
                    || (filter == eVersicherungenFilter.Geldanlagen && geldanlage)
                    || (filter == eVersicherungenFilter.LVRV && VorsorgeartConverter.isLVRV(a))
                    || (filter == eVersicherungenFilter.Riestervertraege && (a == eVorsorgeart.RiesterRenteBetrieblich || a == eVorsorgeart.RiesterRentePrivat));
                if (passt)
                {
                    liste.Add(new VersicherungArtEintrag(a, geldanlage ? "Geldanlagen" : "Altersvorsorge"));
                }
            }
            return liste;
        }
    }
}
