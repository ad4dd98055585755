/*
 * Holds a fixed, hard-coded table of RentenZeitreiheEintrag values together with a text naming its
 * data sources. Each new instance builds its own list in the constructor, so changes made through
 * Werte on one instance do not reach any other instance. Callers read the entries through Werte
 * and can show Quelle next to them.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Sealed, so the contents can only be changed through the Werte property, not by a subclass.
    /// </summary>
    public sealed class RentenZeitreihe
    {
        /// <summary>
        /// Fills the series as soon as the object is created, so Werte is never empty on a new
        /// instance unless a caller replaces or clears it.
        /// </summary>
        public RentenZeitreihe()
        {
            // The entries are in ascending order of their first argument, from 1962 to 2021.
            // Before 1980 that value moves in steps of three or five (1962, 1965, 1970, 1975), and
            // from 1980 on it moves in steps of one. Code that assumes one entry per year has to
            // allow for the gaps in the early part.
            this.Werte = new List<RentenZeitreiheEintrag>
            {
            new RentenZeitreiheEintrag(1962, 25880000, 8120453),
            new RentenZeitreiheEintrag(1965, 25683000, 8605163),
            new RentenZeitreiheEintrag(1970, 26032000, 9879105),
            new RentenZeitreiheEintrag(1975, 25915000, 11480297),
            new RentenZeitreiheEintrag(1980, 26998000, 12454138),
            new RentenZeitreiheEintrag(1981, 27411000, 13029482),
            new RentenZeitreiheEintrag(1982, 30337000, 13257749),
            new RentenZeitreiheEintrag(1983, 34920483, 13651983),
            new RentenZeitreiheEintrag(1984, 35473387, 13860033),
            new RentenZeitreiheEintrag(1985, 36003257, 14014838),
            new RentenZeitreiheEintrag(1986, 37200861, 14134325),
            new RentenZeitreiheEintrag(1987, 37660114, 14322925),
            new RentenZeitreiheEintrag(1988, 38438928, 14539840),
            new RentenZeitreiheEintrag(1989, 39312107, 14782055),
            new RentenZeitreiheEintrag(1990, 40953112, 15012633),
            new RentenZeitreiheEintrag(1991, 40812903, 15293201),
            new RentenZeitreiheEintrag(1992, 49853504, 19272916),
            new RentenZeitreiheEintrag(1993, 49739635, 19839562),
            new RentenZeitreiheEintrag(1994, 49512258, 20500062),
            new RentenZeitreiheEintrag(1995, 49432325, 21060962),
            new RentenZeitreiheEintrag(1996, 49450384, 21547596),
            new RentenZeitreiheEintrag(1997, 49569039, 21962687),
            new RentenZeitreiheEintrag(1998, 49951550, 22337316),
            new RentenZeitreiheEintrag(1999, 50675640, 22652016),
            new RentenZeitreiheEintrag(2000, 51107248, 23144467),
            new RentenZeitreiheEintrag(2001, 50844812, 23464860),
            new RentenZeitreiheEintrag(2002, 51423909, 23679032),
            new RentenZeitreiheEintrag(2003, 51422085, 23974241),
            new RentenZeitreiheEintrag(2004, 51415053, 24253612),
            new RentenZeitreiheEintrag(2005, 51728532, 24483745),
            new RentenZeitreiheEintrag(2006, 51965606, 24603634),
            new RentenZeitreiheEintrag(2007, 52135362, 24733713),
            new RentenZeitreiheEintrag(2008, 52223698, 24803709),
            new RentenZeitreiheEintrag(2009, 52204849, 24932492),
            new RentenZeitreiheEintrag(2010, 52222842, 25012987),
            new RentenZeitreiheEintrag(2011, 52423284, 25167500),
            new RentenZeitreiheEintrag(2012, 52672224, 25180430),
            new RentenZeitreiheEintrag(2013, 52971882, 25164401),
            new RentenZeitreiheEintrag(2014, 53330319, 25332428),
            new RentenZeitreiheEintrag(2015, 53812586, 25519737),
            new RentenZeitreiheEintrag(2016, 54445352, 25645679),
            new RentenZeitreiheEintrag(2017, 55107152, 25661680),
            new RentenZeitreiheEintrag(2018, 56098643, 25695222),
            new RentenZeitreiheEintrag(2019, 56726769, 25796269),
            new RentenZeitreiheEintrag(2020, 56771213, 25836009),
            new RentenZeitreiheEintrag(2021, 57011275, 25857335),
            };
        }

        /// <summary>
        /// Backing field for Werte. It refers to the list built in the constructor until a caller
        /// assigns a different one.
        /// </summary>
        List<RentenZeitreiheEintrag> _Werte;
        /// <summary>
        /// The setter stores whatever list it is given and makes no copy. After an assignment, the
        /// caller's list and this object refer to the same entries.
        /// </summary>
        public List<RentenZeitreiheEintrag> Werte { get => _Werte; set => _Werte = value; }
        /// <summary>
        /// Attribution text that goes with the table. It returns the same fixed string on every
        /// call.
        /// </summary>
        public string Quelle => "Quelle: Statistik der Deutschen Rentenversicherung, Statistisches Bundesamt, BMAS";
    }
}
