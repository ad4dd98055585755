using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Works out the child allowance counter for the client or the partner from the household's
    /// children.
    /// </summary>
    public static class KinderfreibetragHelper
    {
        public static double GetKinderFreibetrag(Fall fall, eZuordnung zuordnung)
        {
            var fBetrag = 0.0;
            //Kinder ermitteln, die zum Prognosezeitpunkt im Haushalt leben, weniger als 18 Jahre alt sind oder noch in Ausbildung (und beim Kunden/Partner gemeldet sind)
            var erwachsener = zuordnung == 0 ? fall.Kunde : fall.Partner;
            // A preset allowance wins outright. It returns before the child loop and before the
            // IV/IV doubling below.
            if (erwachsener.Gehaltsangaben.KinderfreibetragVorgeben)
            {
                return erwachsener.Gehaltsangaben.Kinderfreibetrag.ConvertToDouble();
            }
            foreach (var kind in fall.Kinder.Liste)
            {
                if (kind.Aktiv)
                {
                    // A child counts from birth until birth plus KindergeldBisAlter years, with
                    // both bounds inclusive. A birth date in year 1, as in an unset DateTime,
                    // always counts.
                    if ((kind.Geburtsdatum <= fall.Prognosedatum && fall.Prognosedatum <=
                         kind.Geburtsdatum.AddYears(kind.KindergeldBisAlter)) || kind.Geburtsdatum.Year == 1)
                    {
                        if (zuordnung == eZuordnung.Kunde)
                        {
                            if (kind.KinderfreibetragKunde.ConvertToDouble() != 0)
                            {
                                fBetrag += kind.KinderfreibetragKunde.ConvertToDouble();
                            }
                        }
                        if (zuordnung == eZuordnung.Partner)
                        {
                            if (kind.KinderfreibetragEhepartner.ConvertToDouble() != 0)
                            {
                                fBetrag += kind.KinderfreibetragEhepartner.ConvertToDouble();
                            }
                        }
                    }
                }
            }
            //nun wird die Besonderheit für die steuerklasse IV/IV beachtet.
            //bei steuerklasse IV/IV bekommen geteilte Kinderfreibeträge doppelt in Abzug gebracht, quasi "voller" KfrBetrag pro Erziehungsberechtigten
            //alle Sonderfälle je nach Familienstand berücksichtigen
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(fall.Familienstand))
            {
                if (erwachsener.Gehaltsangaben.Steuerklasse == 4)
                {
                    // Ganzen Freibetrag ergibt sich doppelt, da ja beide KfrBeträge gerechnet werden. Deshalb nun im
                    // Folgenden nur die halben Beträge aller Kinder wegrechnen
                    fBetrag = fBetrag * 2;
                    foreach (var kind in fall.Kinder.Liste)
                    {
                        if (kind.Aktiv && ((kind.Geburtsdatum <= fall.Prognosedatum && fall.Prognosedatum <=
                             kind.Geburtsdatum.AddYears(kind.KindergeldBisAlter)) || kind.Geburtsdatum.Year == 1))
                        {
                            if ((zuordnung == eZuordnung.Kunde &&
                                 kind.KinderfreibetragKunde == eKinderfreibetrag.Halb &&
                                 kind.KinderfreibetragEhepartner == eKinderfreibetrag.Kein) ||
                                (zuordnung == eZuordnung.Partner &&
                                 kind.KinderfreibetragKunde == eKinderfreibetrag.Kein &&
                                 kind.KinderfreibetragEhepartner == eKinderfreibetrag.Halb))
                            {
                                fBetrag -= 0.5;
                            }

                        }
                    }
                }
            }
            return fBetrag;
        }
    }
}
