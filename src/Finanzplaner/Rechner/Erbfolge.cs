using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Keeps one inheritance calculation for a Fall: inputs live in Eingaben, working copies in the
    /// private fields, and outputs in Ergebnisse, ErgebnisListe and Chartmodel. The output members
    /// are filled by Berechnen, and each Berechnen starts its working state over from Eingaben.
    /// </summary>
    public sealed class Erbfolge
    {
        /// <summary>
        /// Keeps the Fall for its Prognosedatum, from which Berechnen derives each person's age for
        /// the tax lookup. The private stammbaum list stays null here, so Clear or Berechnen has to
        /// run before getPersonByID or AddKunde can use it.
        /// </summary>
        public Erbfolge( Fall fall )
        {
            this.fall = fall;
            this.Eingaben = new ErbfolgeEingaben();
            this.Ergebnisse = new Erbfolgergebnisse();
            this.ErgebnisListe = new ViewModel.FpList<StammbaumPerson>();
        }

        /// <summary>
        /// Holds the result lists and the legend; Berechnen clears and refills them, and at its end
        /// replaces the two result lists with sorted copies.
        /// </summary>
        public Erbfolgergebnisse Ergebnisse
        {
            get
            {
                return ergebnisse;
            }
            set
            {
                ergebnisse = value;
            }
        }

        #region ''' variables
        private Erbfolgergebnisse ergebnisse;
        private Kundenverwaltung.Fall fall;
        /// <summary>
        /// One entry per person reachable from the decedent: First is the shortest chain of
        /// relation steps BaueListe found, Second the person's ID. The decedent itself is not in
        /// it, because its ID sits in the sender list handed down every branch of the search.
        /// </summary>
        private List<Finanzplaner.Allgemein.Pair<List<eStammbaumHelper>, int>> pfade = new List<Finanzplaner.Allgemein.Pair<List<eStammbaumHelper>, int>>();
        /// <summary>
        /// Working copies of Eingaben.Personen with relation lists rebuilt from
        /// Eingaben.Beziehungen; shares and coordinates are computed on these objects and then
        /// copied back onto the Eingaben persons.
        /// </summary>
        private List<StammbaumPerson> stammbaum;
        /// <summary>
        /// Property regime copied from the decedent's spouse or registered-partner relationship
        /// while links are rebuilt; with several such relationships the last one in
        /// Eingaben.Beziehungen wins.
        /// </summary>
        private eGueterstand gueterstand;
        #endregion

        #region ''' public functions
        /// <summary>
        /// Berechnen builds a new model for every person it copies back, so the one that remains is
        /// the last built; when no person is reachable the previous model stays.
        /// </summary>
        public ErbfolgeModel Chartmodel;
        /// <summary>
        /// Input tree with persons, relationships, notes, the chosen decedent and the colour mode.
        /// Berechnen writes into it as well: it prunes unreachable persons, stores results on its
        /// persons and merges duplicate relationships.
        /// </summary>
        public ErbfolgeEingaben Eingaben;
        /// <summary>
        /// Eingaben persons carrying the copied results, one per pfade entry and in pfade order;
        /// the decedent has no pfade entry and so is not in this list.
        /// </summary>
        public Finanzplaner.ViewModel.FpList<StammbaumPerson> ErgebnisListe;
        #endregion

        #region Berechnung Erbfolge

        /// <summary>
        /// IDs on the current BerechneAnteile recursion chain. One list object is shared by all
        /// calls: an ID is added on entry and removed again when the call runs to its end.
        /// </summary>
        private List<int> aktuellerPfad;
        /// <summary>
        /// Depth counter of BerechneAnteile, raised on entry; each relationship it marks as
        /// relevant gets the current value as its chain number.
        /// </summary>
        private int kettennummer;

        /// <summary>
        /// Gets the aktuellerPfad list added on every BerechneAnteile entry and is read only to
        /// decide whether to log a skip message.
        /// </summary>
        private List<List<int>> besuchtePfade;

        #region 'PublicFunctions

        /// <summary>
        /// Lays the tree out on a grid: Y is each person's generation relative to the Kunde, and X
        /// is found in stages, first the Kunde's row, then the anchor couple's parents, then
        /// descendants row by row, then ancestors row by row. At the end every row from Y -3 to 3
        /// is renumbered and centred under the widest row, so for those rows only the left-to-right
        /// order from the earlier stages survives. Returns the IDs that got a usable X in X order;
        /// Berechnen ignores the return value and reads the X and Y written onto the stammbaum
        /// persons.
        /// </summary>
        private List<int> BerechneKoordinaten()
        {
            // pos is the last column used on the left (negative X) and neg the last on the right
            // (positive X); both start at 0, where the Kunde stands. anker is the person whose
            // relatives are being placed, and erbordnung here is a row number relative to the
            // Kunde, not Ergebnis.Erbordnung.
            List<int> ids = new List<int>();
            int neg = 0;
            int pos = 0;
            StammbaumPerson kunde = getPersonByID(1);
            StammbaumPerson anker = kunde;
            int erbordnung = 0;
            kunde.Ergebnis.X = 0;
            // True when any of A's three partner lists holds B's ID; only A's lists are read.
            Func<StammbaumPerson, StammbaumPerson, bool> istPartner = ( A, B ) => A.Ehepartner.Contains(B.ID) || A.EingetrageneLebenspartner.Contains(B.ID) || A.NichtEingetrageneLebenspartner.Contains(B.ID);
            // True when at least one partner list has exactly one entry; a person with two spouses
            // and no other partner counts as having none.
            Func<StammbaumPerson, bool> hatEinenPartner = A => A.Ehepartner.Count == 1 || A.EingetrageneLebenspartner.Count == 1 || A.NichtEingetrageneLebenspartner.Count == 1;
            // Picks the single entry of the first list that has exactly one, checking spouses,
            // then registered, then unregistered partners; it throws when no list has exactly one
            // entry, so every call sits behind a hatEinenPartner test.
            Func<StammbaumPerson, int> partnerID = A => ( A.Ehepartner.Count == 1 ) ? A.Ehepartner[0] : ( A.EingetrageneLebenspartner.Count == 1 ) ? A.EingetrageneLebenspartner[0] : ( A.NichtEingetrageneLebenspartner.Count == 1 ) ? A.NichtEingetrageneLebenspartner[0] : throw new Exception( "Kin Partner vorhanden" );
            // Counts how many of B's parent IDs also appear in A's parent list.
            Func<StammbaumPerson, StammbaumPerson, int> anzahlGemeinsamerEltern = ( A, B ) => { int anzahl = 0; foreach ( int j in B.Eltern ) { if ( A.Eltern.Contains(j) ) anzahl++; }
                                                                                            return anzahl; };
            Func<StammbaumPerson, StammbaumPerson, List<StammbaumPerson>> gemeinsameEltern = ( A, B ) => { List<StammbaumPerson> liste = new List<StammbaumPerson>();
                                                                                            foreach ( int p in B.Eltern ) { if ( A.Eltern.Contains(p) ) liste.Add(getPersonByID(p)); }
                                                                                            return liste; };
            // Full siblings share exactly two parents; a pair sharing one parent goes to the
            // mother-only tests below or stays unplaced until the leftover pass.
            Func<StammbaumPerson, StammbaumPerson, bool> istVollGeschwister = ( A, B ) => anzahlGemeinsamerEltern(A, B) == 2;
            // True only when exactly one parent is shared and that parent is female, so
            // half-siblings through the father match neither this nor the full-sibling test.
            Func<StammbaumPerson, StammbaumPerson, bool> hatNurGemeinsameMutter = ( A, B ) => { List<StammbaumPerson> gemeinsameElternteile = gemeinsameEltern(A, B);
                                                                                                if ( gemeinsameElternteile.Count == 1 ) { return gemeinsameElternteile[0].Geschlecht == eGeschlecht.Weiblich; } return false; };
            Func<StammbaumPerson, StammbaumPerson, bool> hatNurGemeinsameMutter2 = ( A, B ) => { List<StammbaumPerson> gemeinsameElternteile = gemeinsameEltern(A, B);
                                                                                                if ( gemeinsameElternteile.Count == 1 ) { return gemeinsameElternteile[0].Geschlecht == eGeschlecht.Weiblich; } return false; };
            Func<bool> kundeHatPartner = (  ) => kunde.Ehepartner.Count != 0 || kunde.EingetrageneLebenspartner.Count != 0 || kunde.NichtEingetrageneLebenspartner.Count != 0;
            Func<bool> kundeHatEhepartner = (  ) => kunde.Ehepartner.Count != 0;
            // Every placement goes through this setter, which overwrites any earlier X.
            Action<StammbaumPerson, double> setzeX = ( A, B ) => A.Ergebnis.X = B;
            // Generation offset from the Kunde: the Kunde's row is 0, parents are -1 and children
            // +1, because Berechnen lowers Generation by one for each parent step.
            Func<StammbaumPerson, int> generation = A => A.Ergebnis.Generation - getPersonByID(1).Ergebnis.Generation;
            // Every person but the Kunde starts at 666; the later tests X == 666, X >= 500 and X >
            // 500 treat such values as not yet placed, and persons still at or above 500 at the
            // very end are set to 8.
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( person.ID != 1 )
                    setzeX(person, 666);
            }

            // The anchor's partners go to the right of the Kunde: the first found gets X 1, the
            // next 2.
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) != erbordnung )
                    continue;

                if ( person.ID != anker.ID )
                {
                    if ( istPartner(anker, person) )
                    {
                        neg++;
                        setzeX(person, neg);
                    }
                }
            }

            // Full siblings of the anchor go to the left, each with a single partner if it has
            // one.
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) != erbordnung || person.ID == anker.ID )
                    continue;

                if ( istVollGeschwister(anker, person) )
                {
                    if ( hatEinenPartner(person) )
                    {
                        StammbaumPerson partner = getPersonByID(partnerID(person));

                        // For a brother the partner takes the nearer column and he the outer one
                        // (partner -1, brother -2); for a sister she takes -1 and her partner -2,
                        // so on this side the man always stands left of the woman.
                        if ( person.Geschlecht == eGeschlecht.Maennlich )
                        {
                            pos--;
                            setzeX(partner, pos);
                            pos--;
                            setzeX(person, pos);
                        }
                        else
                        {
                            pos--;
                            setzeX(person, pos);
                            pos--;
                            setzeX(partner, pos);
                        }
                    }
                    else
                    {
                        pos--;
                        setzeX(person, pos);
                    }
                }
            }

            // Persons sharing only their mother with the anchor go to the left next, with the same
            // couple order as the full siblings.
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) != erbordnung )
                    continue;

                if ( person.ID == anker.ID )
                    continue;

                if ( hatNurGemeinsameMutter2(anker, person) )
                {
                    if ( hatEinenPartner(person) )
                    {
                        StammbaumPerson partner = getPersonByID(partnerID(person));

                        if ( person.Geschlecht == eGeschlecht.Maennlich )
                        {
                            pos--;
                            setzeX(partner, pos);
                            pos--;
                            setzeX(person, pos);
                        }
                        else
                        {
                            pos--;
                            setzeX(person, pos);
                            pos--;
                            setzeX(partner, pos);
                        }
                    }
                    else
                    {
                        pos--;
                        setzeX(person, pos);
                    }
                }
            }

            // The mother-only test runs once more: when the Kunde has a spouse these persons again
            // get columns on the left with their partners, otherwise each gets the next column on
            // the right, without a partner.
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) != erbordnung )
                    continue;

                if ( person.ID == anker.ID )
                    continue;

                if ( hatNurGemeinsameMutter(anker, person) )
                {
                    if ( kundeHatEhepartner() )
                    {
                        if ( hatEinenPartner(person) )
                        {
                            StammbaumPerson partner = getPersonByID(partnerID(person));

                            if ( person.Geschlecht == eGeschlecht.Maennlich )
                            {
                                pos--;
                                setzeX(partner, pos);
                                pos--;
                                setzeX(person, pos);
                            }
                            else
                            {
                                pos--;
                                setzeX(person, pos);
                                pos--;
                                setzeX(partner, pos);
                            }
                        }
                        else
                        {
                            pos--;
                            setzeX(person, pos);
                        }
                    }
                    else
                    {
                        neg++;
                        setzeX(person, neg);
                    }
                }
            }

            // When the Kunde has a single partner, the anchor switches to that partner and the
            // partner's full siblings and mother-only siblings are placed to the right, the side
            // where the partner already stands.
            if ( hatEinenPartner(kunde) )
            {
                anker = getPersonByID(partnerID(anker));

                foreach ( StammbaumPerson person in stammbaum )
                {
                    if ( generation(person) == erbordnung )
                    {
                        if ( person.ID != anker.ID && istVollGeschwister(anker, person) )
                        {
                            if ( hatEinenPartner(person) )
                            {
                                StammbaumPerson partner = getPersonByID(partnerID(person));

                                // On the right side the couple order is mirrored: a brother's
                                // partner takes neg+1 and the brother neg+2, so here the man
                                // stands right of the woman.
                                if ( person.Geschlecht == eGeschlecht.Maennlich )
                                {
                                    neg++;
                                    setzeX(partner, neg);
                                    neg++;
                                    setzeX(person, neg);
                                }
                                else
                                {
                                    neg++;
                                    setzeX(person, neg);
                                    neg++;
                                    setzeX(partner, neg);
                                }
                            }
                            else
                            {
                                neg++;
                                setzeX(person, neg);
                            }
                        }
                    }
                }

                foreach ( StammbaumPerson person in stammbaum )
                {
                    if ( generation(person) == erbordnung )
                    {
                        if ( person.ID != anker.ID && hatNurGemeinsameMutter2(anker, person) )
                        {
                            if ( hatEinenPartner(person) )
                            {
                                StammbaumPerson partner = getPersonByID(partnerID(person));
                                if ( person.Geschlecht == eGeschlecht.Maennlich )
                                {
                                    neg++;
                                    setzeX(partner, neg);
                                    neg++;
                                    setzeX(person, neg);
                                }
                                else
                                {
                                    neg++;
                                    setzeX(person, neg);
                                    neg++;
                                    setzeX(partner, neg);
                                }
                            }
                            else
                            {
                                neg++;
                                setzeX(person, neg);
                            }
                        }
                    }
                }

                foreach ( StammbaumPerson person in stammbaum )
                {
                    if ( generation(person) != erbordnung )
                        continue;

                    if ( person.ID == anker.ID )
                        continue;

                    if ( hatNurGemeinsameMutter(anker, person) )
                    {
                        if ( hatEinenPartner(person) )
                        {
                            StammbaumPerson partner = getPersonByID(partnerID(person));

                            if ( person.Geschlecht == eGeschlecht.Maennlich )
                            {
                                neg++;
                                setzeX(partner, neg);
                                neg++;
                                setzeX(person, neg);
                            }
                            else
                            {
                                neg++;
                                setzeX(person, neg);
                                neg++;
                                setzeX(partner, neg);
                            }
                        }
                        else
                        {
                            neg++;
                            setzeX(person, neg);
                        }
                    }
                }

                // Steps back along the partner link; this returns to the Kunde when the partner's
                // own single partner entry is the Kunde.
                anker = getPersonByID(partnerID(anker));
            }

            // Row-0 persons still at 666 are placed in ascending Ergebnis.Erbordnung: blood
            // relatives to the left, in-laws (IsSchwiegerVerhaeltnisZuKunde) to the right.
            List<StammbaumPerson> nachErbordnung = stammbaum.OrderBy(z => z.Ergebnis.Erbordnung).ToList();
            foreach ( StammbaumPerson person in nachErbordnung )
            {
                if ( generation(person) != erbordnung )
                    continue;

                if ( person.ID == anker.ID )
                    continue;

                if ( person.Ergebnis.X != 666 )
                    continue;

                if ( !person.Ergebnis.IsSchwiegerVerhaeltnisZuKunde )
                {
                    pos--;
                    setzeX(person, pos);
                }
                else
                {
                    neg++;
                    setzeX(person, neg);
                }
            }

            // Places the anchor's parents one row up: a single parent takes the anchor's X, two
            // parents sit with the father one column left of the anchor and the mother above it,
            // so an anchor at 0 gives father -1 and mother 0.
            if ( anker.Eltern.Count == 1 )
            {
                getPersonByID(anker.Eltern[0]).Ergebnis.X = anker.Ergebnis.X;
            }
            else if ( anker.Eltern.Count == 2 )
            {
                StammbaumPerson erstesElternteil = getPersonByID(anker.Eltern[0]);
                StammbaumPerson zweitesElternteil = getPersonByID(anker.Eltern[1]);
                StammbaumPerson vater;
                StammbaumPerson mutter;

                // The first parent is taken as mother only when it is female; otherwise the first
                // is the father, whatever the second parent's sex.
                if ( erstesElternteil.Geschlecht == eGeschlecht.Weiblich )
                {
                    mutter = erstesElternteil;
                    vater = zweitesElternteil;
                }
                else
                {
                    vater = erstesElternteil;
                    mutter = zweitesElternteil;
                }

                vater.Ergebnis.X = anker.Ergebnis.X - 1;
                mutter.Ergebnis.X = anker.Ergebnis.X;
            }

            // The partner's parents go one step further right: a partner at 1 gives father 1 and
            // mother 2, clear of the Kunde's parents at -1 and 0.
            if ( hatEinenPartner(anker) )
            {
                anker = getPersonByID(partnerID(anker));

                if ( anker.Eltern.Count == 1 )
                {
                    getPersonByID(anker.Eltern[0]).Ergebnis.X = anker.Ergebnis.X;
                }
                else if ( anker.Eltern.Count == 2 )
                {
                    StammbaumPerson erstesElternteil = getPersonByID(anker.Eltern[0]);
                    StammbaumPerson zweitesElternteil = getPersonByID(anker.Eltern[1]);
                    StammbaumPerson mutter;
                    StammbaumPerson vater;

                    if ( erstesElternteil.Geschlecht == eGeschlecht.Weiblich )
                    {
                        mutter = erstesElternteil;
                        vater = zweitesElternteil;
                    }
                    else
                    {
                        vater = erstesElternteil;
                        mutter = zweitesElternteil;
                    }

                    vater.Ergebnis.X = anker.Ergebnis.X;
                    mutter.Ergebnis.X = anker.Ergebnis.X + 1;
                }
            }

            // Descendant rows start from the Kunde's row, taken in ascending Ergebnis.Erbordnung.
            var aktuelleEbene = new List<StammbaumPerson>();
            var naechsteEbene = new List<StammbaumPerson>();

            foreach ( StammbaumPerson person in stammbaum.OrderBy(A => A.Ergebnis.Erbordnung) )
            {
                if ( generation(person) == 0 )
                    aktuelleEbene.Add(person);
            }

            while ( aktuelleEbene.Count != 0 )
            {
                // Sorting by X makes each row of children follow the left-to-right order of their
                // parents.
                aktuelleEbene = aktuelleEbene.OrderBy(A => A.Ergebnis.X).ToList();

                // x restarts for every row one left of pos, so the first child of a row lands in
                // the leftmost column reached in the Kunde's row.
                int x = pos - 1;
                foreach ( var elternteil in aktuelleEbene )
                {
                    // Per parent, sons come first, each followed by a single partner, then
                    // daughters, each preceded by a single partner, keeping the man left of the
                    // woman. Only children still at or above 500 are taken, so a child of two
                    // placed parents is placed once, under whichever parent comes first in X.
                    foreach ( int kindID in elternteil.Kinder )
                    {
                        var kind = getPersonByID(kindID);
                        if ( kind.Ergebnis.X >= 500 && kind.Geschlecht == eGeschlecht.Maennlich )
                        {
                            x++;
                            setzeX(kind, x);

                            naechsteEbene.Add(kind);

                            if ( hatEinenPartner(kind) )
                            {
                                x++;
                                var partner = getPersonByID(partnerID(kind));
                                setzeX(partner, x);

                                naechsteEbene.Add(partner);
                            }
                        }
                    }

                    // Daughters of the same parent follow its sons, with the partner placed before
                    // the daughter.
                    foreach ( int kindID in elternteil.Kinder )
                    {
                        var kind = getPersonByID(kindID);
                        if ( kind.Ergebnis.X >= 500 && kind.Geschlecht == eGeschlecht.Weiblich )
                        {
                            if ( hatEinenPartner(kind) )
                            {
                                x++;
                                var partner = getPersonByID(partnerID(kind));
                                setzeX(partner, x);

                                naechsteEbene.Add(partner);
                            }

                            x++;
                            setzeX(kind, x);

                            naechsteEbene.Add(kind);
                        }
                    }
                }

                // The children collected become the next row; the loop ends when a row yields no
                // unplaced child.
                aktuelleEbene = naechsteEbene.ToList();
                aktuelleEbene = aktuelleEbene.OrderBy(D => D.Ergebnis.Erbordnung).ToList();
                naechsteEbene.Clear();
            }

            // Ancestor rows now, starting one row above the Kunde and moving up.
            erbordnung = -1;
            aktuelleEbene.Clear();
            naechsteEbene.Clear();

            // pos and neg start one left of the Kunde and widen to the smallest and largest X
            // already placed in row -1; parents at -1 and 0 plus partner's parents at 1 and 2 give
            // pos -1 and neg 2.
            pos = (int)kunde.Ergebnis.X - 1;
            neg = pos;
            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) != erbordnung )
                    continue;

                if ( person.Ergebnis.X < 500 )
                {
                    if ( person.Ergebnis.X < pos )
                        pos = (int)person.Ergebnis.X;

                    if ( person.Ergebnis.X > neg )
                        neg = (int)person.Ergebnis.X;
                }
            }

            foreach ( StammbaumPerson person in stammbaum )
            {
                if ( generation(person) == erbordnung )
                    aktuelleEbene.Add(person);
            }

            // Smallest X over the whole tree; it starts at 0, so the result is never above 0.
            Func<int> minimumX = () => { int minimum = 0;
                                           foreach ( StammbaumPerson p in stammbaum )
                                           {
                                               if ( p.Ergebnis.X < minimum )
                                                   minimum = (int)p.Ergebnis.X;
                                           }
                                           return minimum; };

            // loop to set _X right
            while ( aktuelleEbene.Count != 0 )
            {
                // In each ancestor row, persons still unplaced go to the right of neg when they
                // are in-laws of the Kunde and to the left of pos otherwise.
                aktuelleEbene = aktuelleEbene.OrderBy(A => A.Ergebnis.X).ToList();

                foreach ( StammbaumPerson person in aktuelleEbene )
                {
                    if ( generation(person) == erbordnung )
                    {
                        if ( person.Ergebnis.X > 500 )
                        {
                            if ( person.Ergebnis.IsSchwiegerVerhaeltnisZuKunde )
                            {
                                neg++;
                                person.Ergebnis.X = neg;
                            }
                            else
                            {
                                pos--;
                                person.Ergebnis.X = pos;
                            }
                        }
                    }
                }

                // Parents of the current row are placed left to right from the tree's current
                // smallest X. Each parent not yet collected for the next row gets a fresh X, even
                // if the parent placement above had already given it one.
                aktuelleEbene = aktuelleEbene.OrderBy(A => A.Ergebnis.X).ToList();
                {
                    int position = minimumX() - 1;
                    foreach ( StammbaumPerson kind in aktuelleEbene )
                    {
                        foreach ( int elternID in kind.Eltern )
                        {
                            StammbaumPerson elternteil = getPersonByID(elternID);

                            // A father gets the next column and his single partner the one after
                            // it; fathers of a child are handled before mothers.
                            if ( !naechsteEbene.Contains(elternteil) )
                            {
                                if ( elternteil.Geschlecht == eGeschlecht.Maennlich )
                                {
                                    position++;
                                    setzeX(elternteil, position);
                                    naechsteEbene.Add(elternteil);

                                    if ( hatEinenPartner(elternteil) )
                                    {
                                        position++;
                                        var partner = getPersonByID(partnerID(elternteil));
                                        setzeX(partner, position);
                                        naechsteEbene.Add(partner);
                                    }
                                }
                            }
                        }

                        // A mother not yet placed through her partner gets her partner first, then
                        // herself, again putting the man on the left.
                        foreach ( int elternID in kind.Eltern )
                        {
                            StammbaumPerson elternteil = getPersonByID(elternID);

                            if ( !naechsteEbene.Contains(elternteil) )
                            {
                                if ( elternteil.Geschlecht == eGeschlecht.Weiblich )
                                {
                                    if ( hatEinenPartner(elternteil) )
                                    {
                                        position++;
                                        var partner = getPersonByID(partnerID(elternteil));
                                        setzeX(partner, position);
                                        naechsteEbene.Add(partner);
                                    }

                                    position++;
                                    setzeX(elternteil, position);
                                    naechsteEbene.Add(elternteil);
                                }
                            }
                        }
                    }
                }
                // Moves one row up and adds all persons of that row not yet collected, so people
                // without a placed child in the row below still get a turn.
                erbordnung--;

                foreach ( StammbaumPerson person in stammbaum )
                {
                    if ( generation(person) == erbordnung )
                    {
                        if ( !naechsteEbene.Contains(person) )
                            naechsteEbene.Add(person);
                    }
                }

                aktuelleEbene = naechsteEbene.ToList();
                naechsteEbene.Clear();
                // Each new row starts one left of the tree's smallest X on both sides.
                pos = minimumX() - 1;
                neg = pos;
            }

            // Y is the row relative to the Kunde; Berechnen later overwrites it with the opposite
            // sign.
            foreach ( StammbaumPerson person in stammbaum )
                person.Ergebnis.Y = generation(person);

            // Shifts every X so the smallest becomes 1: a smallest X of -3 gives an offset of 4,
            // so -3 becomes 1 and the Kunde's 0 becomes 4. The cast applies to X before the
            // negation.
            int minimumXWert = (int)stammbaum.OrderBy(A => A.Ergebnis.X).ToList()[0].Ergebnis.X * -1 + 1;
            foreach ( StammbaumPerson person in stammbaum )
            {
                setzeX(person, person.Ergebnis.X + minimumXWert);
            }

            // anzahlProEbene and ebenen are indexed by Y + 3, covering rows -3 to 3; persons in
            // other rows are not renumbered below.
            var anzahlProEbene = new List<int>();
            var ebenen = new List<List<StammbaumPerson>>();

            int anzahlElementeInErbenOrdnung = 0;
            int anzahlElementeImBasisVonDerMinGesuchtWurde = 666;
            int StartIndexInListe = 0;

            for ( int j = -3; j <= 3; j++ )
            {
                int anzahl = stammbaum.Where(A => A.Ergebnis.Y == j).Count();
                anzahlProEbene.Add(anzahl);

                // Keeps the fullest row, a tie going to the row nearer Y 0: rows -1 and 0 with
                // four persons each end at row 0. Between rows -k and k with equal counts the
                // negative one stays, since it is seen first.
                if ( anzahl > anzahlElementeInErbenOrdnung || anzahl == anzahlElementeInErbenOrdnung && anzahlElementeImBasisVonDerMinGesuchtWurde > Math.Abs(j) )
                {
                    anzahlElementeImBasisVonDerMinGesuchtWurde = Math.Abs(j);
                    anzahlElementeInErbenOrdnung = anzahl;
                    StartIndexInListe = j + 3;
                }

                // SortListe
                List<StammbaumPerson> ebene = stammbaum.Where(A => A.Ergebnis.Y == j).ToList().OrderBy(A => A.Ergebnis.X).ToList();

                ebenen.Add(ebene);
            }

            // beim Anker/Grundlinie beginnen
            {
                // The widest row is renumbered 1 to n in its current X order.
                int a = 1;
                foreach ( StammbaumPerson person in ebenen[StartIndexInListe] )
                    person.Ergebnis.X = a++;
            }

            // -----------------------------------
            // das hier nach unten aufziehen
            for ( int j = StartIndexInListe - 1 ; j >= 0 ; j-- )
            {
                // Each nonempty row below the widest is centred under it: i ends as the widest
                // count minus this row's count, so with a widest row of 5 a row of 3 gets shift 1
                // and X 2, 3, 4, and a row of 4 gets 1.5 to 4.5.
                if ( anzahlProEbene[j] != 0 )
                {
                    for ( int i = 0 ; i < anzahlElementeInErbenOrdnung ; i++ )
                    {
                        if ( anzahlProEbene[j] == anzahlElementeInErbenOrdnung - i )
                        {
                            double verschiebung = i / 2.0;
                            for ( int s = 0 ; s < ebenen[j].Count ; s++ )
                            {
                                ebenen[j][s].Ergebnis.X = verschiebung + ( s + 1 );
                            }
                            break;
                        }
                    }
                }
            }
            // -----------------------------------

            // -----------------------------------
            // das hier nach oben aufziehen
            for ( int j = StartIndexInListe + 1 ; j < 7 ; j++ )
            {
                // The same centring for the rows above the widest one.
                if ( anzahlProEbene[j] != 0 )
                {
                    for ( int i = 0 ; i < anzahlElementeInErbenOrdnung ; i++ )
                    {
                        if ( anzahlProEbene[j] == anzahlElementeInErbenOrdnung - i )
                        {
                            double verschiebung = i / 2.0;
                            for ( int s = 0 ; s < ebenen[j].Count ; s++ )
                            {
                                ebenen[j][s].Ergebnis.X = verschiebung + ( s + 1 );
                            }
                            break;
                        }
                    }
                }
            }
            // -----------------------------------

            foreach ( StammbaumPerson person in stammbaum )
            {
                Log("_______ X / Y: " + person.Ergebnis.X + "  " + person.Ergebnis.Y + " <-- " + person.Ergebnis.VollerName);
            }

            // -----------------------
            // ergebnis: liste der ausgewaehlten ids
            foreach ( StammbaumPerson person in stammbaum.OrderBy(p => p.Ergebnis.X) )
            {
                // Persons with X below 500 are returned in X order; any still at or above 500 get
                // X 8.
                if ( person.Ergebnis.X < 500 )
                    ids.Add(person.ID);
                else
                    person.Ergebnis.X = 8;
            }

            return ids;
        }

        /// <summary>
        /// Depth-first search from personIntern over spouses, registered partners, unregistered
        /// partners, full siblings, children and parents, in that order, recording in pfade the
        /// shortest step chain to each person reached. senderGuids holds the IDs on the current
        /// branch, and each recursive call gets its own copies of path and senderGuids, so a person
        /// can be reached again along another branch. A shorter chain replaces a stored longer one,
        /// while an equally long later chain leaves the first in place.
        /// </summary>
        public void BaueListe(StammbaumPerson personIntern, List<eStammbaumHelper> path, List<int> senderGuids, bool ausgabe)
        {
            Log("BaueListe called for " + personIntern.Vorname);

            // The ID is added to the list this call received; at the top call that is the new list
            // from Berechnen, further down it is a copy made for this call.
            senderGuids.Add(personIntern.ID);

            eStammbaumHelper richtung = eStammbaumHelper.Ehepartner;
            List<int> personenGuids = personIntern.Ehepartner;

            // The loop index selects which relation list and which step direction are handled
            // next.
            for ( int i = 0 ; i < 6 ; i++ )
            {
                if ( i == 0 )
                {
                    richtung = eStammbaumHelper.Ehepartner;
                    personenGuids = personIntern.Ehepartner;
                }
                else if ( i == 1 )
                {
                    richtung = eStammbaumHelper.EingetragenerLebenspartner;
                    personenGuids = personIntern.EingetrageneLebenspartner;
                }
                else if ( i == 2 )
                {
                    richtung = eStammbaumHelper.NichtEingetragenerLebenspartner;
                    personenGuids = personIntern.NichtEingetrageneLebenspartner;
                }
                else if ( i == 3 )
                {
                    richtung = eStammbaumHelper.Geschwister;
                    personenGuids = personIntern.VollGeschwister;
                }
                else if ( i == 4 )
                {
                    richtung = eStammbaumHelper.Kind;
                    personenGuids = personIntern.Kinder;
                }
                else if ( i == 5 )
                {
                    richtung = eStammbaumHelper.Elternteil;
                    personenGuids = personIntern.Eltern;
                }

                // The direction is pushed once per nonempty list and popped after all its members
                // are handled, so path always equals the chain to personIntern plus the current
                // step.
                if ( personenGuids.Count != 0 )
                {
                    path.Add(richtung);

                    string erg = "";
                    foreach ( eStammbaumHelper h in path )
                    {
                        erg += "/";
                        erg += h.ToString();
                    }
                    Log(erg);

                    foreach ( int npGuid in personenGuids )
                    {
                        StammbaumPerson neuePerson = getPersonByID(npGuid);

                        // A person listed in its own relations is skipped by reference comparison.
                        if ( (object)neuePerson == (object)personIntern )
                            continue;

                        if ( !senderGuids.Contains(neuePerson.ID) )
                        {
                            var neuerPair = new Allgemein.Pair<List<eStammbaumHelper>, int>(KopierePfad(path), npGuid);
                            bool r = false;

                            // Compares with any stored chain to the same person: a stored
                            // [Ehepartner, Elternteil, Kind] (3 steps) is replaced when
                            // [Elternteil, Kind] (2 steps) arrives, but not the other way round.
                            // Because spouse branches are searched first, longer chains are often
                            // stored first and shortened later.
                            foreach ( var s in pfade )
                            {
                                if ( s.Second == neuePerson.ID )
                                {
                                    r = true;

                                    if ( s.First.Count > path.Count )
                                        s.First = KopierePfad(path);
                                }
                            }

                            if ( !r )
                                pfade.Add(neuerPair);

                            // Deeper calls get their own copies, so their additions cannot change
                            // this level's path or sender list.
                            List<eStammbaumHelper> pfadKopie;
                            {
                                pfadKopie = new List<eStammbaumHelper>();
                                foreach ( eStammbaumHelper h in path )
                                {
                                    pfadKopie.Add(h);
                                }
                            }

                            List<int> senderKopie;
                            {
                                senderKopie = new List<int>();
                                foreach ( int h in senderGuids )
                                {
                                    senderKopie.Add(h);
                                }
                            }

                            BaueListe(neuePerson, pfadKopie, senderKopie, ausgabe);
                        }
                    }
                    path.RemoveAt(path.Count - 1);
                }
            }
        }

        /// <summary>
        /// Element copy of a step list, so chains stored in pfade stay fixed while BaueListe keeps
        /// changing its live path.
        /// </summary>
        private List<eStammbaumHelper> KopierePfad(List<eStammbaumHelper> pfad)
        {
            var kopie = new List<eStammbaumHelper>();
            foreach ( eStammbaumHelper h in pfad )
            {
                kopie.Add(h);
            }

            return kopie;
        }

        /// <summary>
        /// Turns a step chain from the decedent into a detailed relation label. A lone partner step
        /// gives the partner label by sex; otherwise a leading spouse or registered-partner step is
        /// dropped and the rest is matched through nested branches, one step per level, giving the
        /// male form. The female form is taken as the enum entry right after the male one and the
        /// in-law form as the entry two above, so the result is shifted by enum arithmetic. The
        /// leading partner step is removed from the list passed in, so callers holding the same
        /// list see the shorter chain.
        /// </summary>
        private static eVerwandschaftsverhaeltnisDetail ErmittleVerwandschaftsverhaeltnis(List<eStammbaumHelper> pfad, eGeschlecht geschlecht)
        {
            eVerwandschaftsverhaeltnisDetail verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
            if ( pfad[0] == eStammbaumHelper.Ehepartner )
            {
                if ( pfad.Count == 1 )
                {
                    if ( geschlecht == eGeschlecht.Weiblich )
                        return eVerwandschaftsverhaeltnisDetail.Ehefrau;
                    return eVerwandschaftsverhaeltnisDetail.Ehemann;
                }
            }

            if ( pfad[0] == eStammbaumHelper.EingetragenerLebenspartner )
            {
                if ( pfad.Count == 1 )
                {
                    if ( geschlecht == eGeschlecht.Weiblich )
                        return eVerwandschaftsverhaeltnisDetail.Eingetragene_Lebenspartnerin;
                    return eVerwandschaftsverhaeltnisDetail.Eingetragener_Lebenspartner;
                }
            }

            if ( pfad[0] == eStammbaumHelper.NichtEingetragenerLebenspartner )
            {
                if ( pfad.Count == 1 )
                {
                    if ( geschlecht == eGeschlecht.Weiblich )
                        return eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragene_Lebenspartnerin;
                    return eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragener_Lebenspartner;
                }
            }

            // Unregistered partners are not stripped: a chain starting with that step matches no
            // branch below and stays Sonstige.
            bool ueberPartner = pfad[0] == eStammbaumHelper.Ehepartner || pfad[0] == eStammbaumHelper.EingetragenerLebenspartner;

            if ( ueberPartner )
            {
                pfad.RemoveAt(0);
            }

            // index counts the steps consumed; the predicates read step index, and istEnde returns
            // true when that step is the last, otherwise advances to the next. For [Elternteil,
            // Kind]: istElternteil reads step 1, istEnde sees two steps and moves on,
            // istElternteil and istPartner fail, istKind succeeds and istEnde ends it at Bruder.
            int index = 1;

            if ( pfad.Count >= index )
            {
                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
            }

            Func<bool> istElternteil = (  ) => pfad[index - 1] == eStammbaumHelper.Elternteil;
            Func<bool> istKind       = (  ) => pfad[index - 1] == eStammbaumHelper.Kind;
            Func<bool> istPartner    = (  ) => pfad[index - 1] == eStammbaumHelper.Ehepartner || pfad[index - 1] == eStammbaumHelper.EingetragenerLebenspartner;
            // istEnde changes index, so the order of tests matters; in conditions like istKind()
            // && istEnde() the index advances only when the child test has passed.
            Func<bool> istEnde       = (  ) =>
            {
                if ( pfad.Count == index )
                    return true;

                index++;
                return false;
            };

            // Chains starting with a parent step; each nested level consumes one more step, down
            // to six parent steps in a row.
            if ( istElternteil() )
            {
                if ( istEnde() )
                {
                    // [Elternteil] alone is a parent.
                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Vater;
                }
                else if ( istElternteil() )
                {
                    if ( istEnde() )
                    {
                        // [Elternteil, Elternteil] is a grandparent; every further parent step
                        // adds one generation up to six.
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Großvater;
                    }
                    else if ( istElternteil() )
                    {
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Urgroßvater;
                        }
                        else if ( istElternteil() )
                        {
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Ururgroßvater;
                            }
                            else if ( istElternteil() )
                            {
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Urururgroßvater;
                                }
                                else if ( istElternteil() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Ururururgroßvater;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrGrossOnkel;
                                        }
                                        else if ( istKind() )
                                        {
                                            if ( istEnde() )
                                            {
                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrurGrossOnkel_Grad2;
                                            }
                                            else if ( istKind() )
                                            {
                                                if ( istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGross_Onkel_Grad3;
                                                }
                                                else if ( istKind() )
                                                {
                                                    if ( istEnde() )
                                                    {
                                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Gross_Onkel_Grad4;
                                                    }
                                                    else if ( istKind() )
                                                    {
                                                        if ( istEnde() )
                                                        {
                                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Onkel_Grad5;
                                                        }
                                                        else if ( istKind() )
                                                        {
                                                            if ( istEnde() )
                                                            {
                                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Cousin_Grad6;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if ( istKind() )
                                {
                                    // Five parent steps followed by child steps; the line runs
                                    // down to GrossNeffe_Grad7 after seven child steps.
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrurGrossOnkel;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGross_Onkel_Grad2;
                                        }
                                        else if ( istKind() )
                                        {
                                            if ( istEnde() )
                                            {
                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Gross_Onkel_Grad3;
                                            }
                                            else if ( istKind() )
                                            {
                                                if ( istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Onkel_Grad4;
                                                }
                                                else if ( istKind() )
                                                {
                                                    if ( istEnde() )
                                                    {
                                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Cousin_Grad5;
                                                    }
                                                    else if ( istKind() )
                                                    {
                                                        if ( istEnde() )
                                                        {
                                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Neffe_Grad6;
                                                        }
                                                        else if ( istKind() && istEnde() )
                                                        {
                                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.GrossNeffe_Grad7;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if ( istPartner() )
                            {
                                // A partner step after four parent steps marks the partner of that
                                // ancestor as a step-ancestor.
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Stief_Ururgroßvater;
                                }
                            }
                            else if ( istKind() )
                            {
                                // Four parent steps then child steps, from UrGross_Onkel after one
                                // child step down to GrossNeffe_Grad4 after six.
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGross_Onkel;
                                }
                                else if ( istKind() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Gross_Onkel_Grad2;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Onkel_Grad2;
                                        }
                                        else if ( istKind() )
                                        {
                                            if ( istEnde() )
                                            {
                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Cousin_Grad3;
                                            }
                                            else if ( istKind() )
                                            {
                                                if ( istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Neffe_Grad4;
                                                }
                                                else if ( istKind() && istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.GrossNeffe_Grad4;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if ( istPartner() )
                        {
                            // Partner of a great-grandparent, three parent steps then a partner
                            // step.
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Stief_Urgroßvater;
                            }
                        }
                        else if ( istKind() )
                        {
                            // Three parent steps then child steps: one gives Gross_Onkel, two
                            // Onkel_Grad2, three Cousin_Grad2, down to UrGrossNeffe_Grad3 after
                            // six.
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Gross_Onkel;
                            }
                            else if ( istKind() )
                            {
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Onkel_Grad2;
                                }
                                else if ( istKind() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Cousin_Grad2;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Neffe_Grad3;
                                        }
                                        else if ( istKind() )
                                        {
                                            if ( istEnde() )
                                            {
                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.GrossNeffe_Grad3;
                                            }
                                            else if ( istKind() )
                                            {
                                                if ( istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGrossNeffe_Grad3;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if ( istPartner() )
                    {
                        // Partner of a grandparent, [Elternteil, Elternteil, partner].
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Stief_großvater;
                        }
                    }
                    else if ( istKind() )
                    {
                        // [Elternteil, Elternteil, Kind] gives Onkel and [Elternteil, Elternteil,
                        // Kind, Kind] Cousin; going up again or to a partner after such a step
                        // fixes Sonstige, and later steps are not read.
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Onkel;
                        }
                        else if ( istElternteil() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                        }
                        else if ( istPartner() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                        }
                        else if ( istKind() )
                        {
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Cousin;
                            }
                            else if ( istElternteil() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                            }
                            else if ( istPartner() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                            }
                            else if ( istKind() )
                            {
                                // A further child step below the cousin gives Neffe_Grad2, and
                                // each one after that goes one generation lower, to
                                // UrUrUrGrossNeffe_Grad2.
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.Neffe_Grad2;
                                }
                                else if ( istKind() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.GrossNeffe_Grad2;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGrossNeffe_Grad2;
                                        }
                                        else if ( istKind() )
                                        {
                                            if ( istEnde() )
                                            {
                                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrGrossNeffe_Grad2;
                                            }
                                            else if ( istKind() )
                                            {
                                                if ( istEnde() )
                                                {
                                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrGrossNeffe_Grad2;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if ( istPartner() )
                {
                    // [Elternteil, partner] is a parent's partner, labelled step-parent.
                    if ( istEnde() )
                    {
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Stiefvater;
                    }
                }
                else if ( istKind() )
                {
                    // [Elternteil, Kind] is a sibling; [Elternteil, Kind, Elternteil] stays
                    // Sonstige, [Elternteil, Kind, partner] is a sibling's partner and
                    // [Elternteil, Kind, Kind] a nephew, each further child step one generation
                    // lower.
                    if ( istEnde() )
                    {
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Bruder;
                    }
                    else if ( istElternteil() )
                    {
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                        }
                    }
                    else if ( istPartner() )
                    {
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Schwieger_Bruder;
                        }
                    }
                    else if ( istKind() )
                    {
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Neffe;
                        }
                        else if ( istKind() )
                        {
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.GrossNeffe;
                            }
                            else if ( istKind() )
                            {
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrGrossNeffe;
                                }
                                else if ( istKind() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrGrossNeffe;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrGrossNeffe;
                                        }
                                        else if ( istKind() && istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrUrGrossNeffe;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Chains not starting with a parent step: when, after the leading partner step is
                // dropped, the next step is again a spouse or registered partner, as in
                // [Ehepartner, Ehepartner], an exception is thrown and propagates out of
                // Berechnen.
                if ( istPartner() )
                {
                    throw new Exception("Logikfehler!");
                }
                else if ( istKind() )
                {
                    // [Kind] is a child and [Kind, Kind] a grandchild, down to five child steps.
                    if ( istEnde() )
                    {
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sohn;
                    }
                    else if ( istElternteil() )
                    {
                        if ( istEnde() )
                        {
                            // [Kind, Elternteil] is the child's other parent.
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.ExPartner;
                        }
                    }
                    else if ( istPartner() )
                    {
                        if ( istEnde() )
                        {
                            // [Kind, partner] is the partner of a child.
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Schwieger_Sohn;
                        }
                    }
                    else if ( istKind() )
                    {
                        if ( istEnde() )
                        {
                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.Enkelsohn;
                        }
                        else if ( istKind() )
                        {
                            if ( istEnde() )
                            {
                                verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrEnkelsohn;
                            }
                            else if ( istKind() )
                            {
                                if ( istEnde() )
                                {
                                    verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrEnkelsohn;
                                }
                                else if ( istKind() )
                                {
                                    if ( istEnde() )
                                    {
                                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrEnkelsohn;
                                    }
                                    else if ( istKind() )
                                    {
                                        if ( istEnde() )
                                        {
                                            verhaeltnis = eVerwandschaftsverhaeltnisDetail.UrUrUrUrEnkelsohn;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Sonstige is never shifted. For a woman the label moves one entry on, so [Elternteil,
            // Kind] gives the entry after Bruder; reached through a leading partner step it moves
            // two more, so a man at [Ehepartner, Elternteil] gets the entry two above Vater.
            if ( verhaeltnis != eVerwandschaftsverhaeltnisDetail.Sonstige )
            {
                int x = (int)verhaeltnis;

                if ( geschlecht == eGeschlecht.Weiblich )
                {
                    x++;
                    verhaeltnis = (eVerwandschaftsverhaeltnisDetail)x;
                }

                if ( ueberPartner )
                {
                    // After the leading partner step is gone, a further spouse or
                    // registered-partner step or the other-parent case gives Sonstige instead of
                    // an in-law label.
                    if ( pfad.Contains(eStammbaumHelper.Ehepartner) || pfad.Contains(eStammbaumHelper.EingetragenerLebenspartner) )
                    {
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                    }
                    else if ( verhaeltnis == eVerwandschaftsverhaeltnisDetail.ExPartner || verhaeltnis == eVerwandschaftsverhaeltnisDetail.ExPartnerin )
                    {
                        verhaeltnis = eVerwandschaftsverhaeltnisDetail.Sonstige;
                    }
                    else
                    {
                        x += 2;
                        verhaeltnis = (eVerwandschaftsverhaeltnisDetail)x;
                    }
                }
            }
            return verhaeltnis;
        }

        /// <summary>
        /// Resets the inputs to a default tree: the Kunde with ID 1 as decedent, a father and a
        /// mother added through Eingaben.AddElternteil, a parent relationship from the Kunde to
        /// each, and a spouse relationship between the two. stammbaum becomes an empty list, so
        /// getPersonByID works again before the next Berechnen.
        /// </summary>
        public void Clear()
        {
            this.Eingaben.Personen.Clear();
            this.Eingaben.Beziehungen.Clear();
            this.Eingaben.Notizen = string.Empty;
            this.Eingaben.ErblasserID = 1;
            this.stammbaum = new List<StammbaumPerson>();

            //  kunde
            this.Eingaben.Personen.Add(new StammbaumPerson( ) { Vorname = "Kunde", ID = 1 });
            StammbaumPerson kunde = this.Eingaben.Personen[0];

            //  vater + mutter = eltern des kunden
            StammbaumPerson vater = this.Eingaben.AddElternteil(kunde, new StammbaumPerson( ) { Geschlecht = eGeschlecht.Maennlich}, true); this.Eingaben.Beziehungen.Add(new StammbaumPersonBeziehung(kunde.ID, vater.ID, eStammbaumHelper.Elternteil));
            StammbaumPerson mutter = this.Eingaben.AddElternteil(kunde, new StammbaumPerson( ) { Geschlecht = eGeschlecht.Weiblich}, true); this.Eingaben.Beziehungen.Add(new StammbaumPersonBeziehung(kunde.ID, mutter.ID, eStammbaumHelper.Elternteil));
            this.Eingaben.Beziehungen.Add(new StammbaumPersonBeziehung(vater.ID, mutter.ID, eStammbaumHelper.Ehepartner));
        }

        /// <summary>
        /// Linear search in stammbaum, not in Eingaben. It never returns null: an unknown ID yields
        /// a fresh person that is in no list, so reads give its defaults and writes to it are lost.
        /// </summary>
        public StammbaumPerson getPersonByID(int id)
        {
            foreach ( StammbaumPerson I in this.stammbaum )
            {
                if ( I.ID == id )
                    return I;
            }

            return new StammbaumPerson(  );
        }
        #endregion

        #region 'privateFunctions

        /// <summary>
        /// Empties the target and copies the source in order; the target list object is kept, so
        /// anyone holding it sees the new contents.
        /// </summary>
        private void KopiereListe(List<int> quelle, List<int> ziel)
        {
            ziel.Clear();
            for ( int i = 0 ; i < quelle.Count ; i++ )
            {
                ziel.Add(quelle[i]);
            }
        }

        /// <summary>
        /// Runs the whole calculation. It copies the inputs into stammbaum, rebuilds links, finds
        /// chains with BaueListe, prunes unreachable persons, splits shares with BerechneAnteile,
        /// derives labels, orders and generations from the chains, sets the partner's share, lays
        /// the tree out, copies results back to Eingaben, fills tax data, colours, half-sibling
        /// labels and the result lists. When the decedent is not the Kunde, it first runs itself
        /// with the Kunde as decedent. ausgabe is handed to BaueListe.
        /// </summary>
        public void Berechnen(bool ausgabe = false)
        {
            // Set when the relationship between the decedent and the partner carries the
            // BerlinerTestament flag; it decides the partner's share, the compact list and the
            // final order.
            bool berlinerTestament = false;

            // The decedent is marked dead in Eingaben for the run and its old value restored near
            // the end.
            bool erblasserWarVerstorben = Eingaben.getPersonByID(Eingaben.ErblasserID)._Verstorben;
            Eingaben.getPersonByID(Eingaben.ErblasserID)._Verstorben = true;

            aktuellerPfad = new List<int>();
            {
                // With another decedent, a nested run with the Kunde as decedent comes first, so
                // the ...ZuKunde labels and IsSchwiegerVerhaeltnisZuKunde describe relations to
                // the Kunde. The nested run has ErblasserID 1 and so does not nest again, and the
                // results it writes are overwritten by this run.
                if ( Eingaben.ErblasserID != 1 )
                {
                    int erblasserID = Eingaben.ErblasserID;
                    Eingaben._ErblasserID = 1;

                    bool kundeVerstorben = Eingaben.getPersonByID(1).Verstorben;
                    Eingaben.getPersonByID(1)._Verstorben = true;
                    Berechnen(false);
                    Eingaben.getPersonByID(1)._Verstorben = kundeVerstorben;

                    Eingaben._ErblasserID = erblasserID;
                }

                if ( Eingaben.Personen.Count == 0 )
                {
                    return;
                }
                // The decedent is generation 0 and row 0 before chains are read.
                Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.Generation = 0;
                Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.Y = 0;

                // Working state starts over on each run; no link or share from a previous run is
                // kept in stammbaum.
                pfade = new List<Finanzplaner.Allgemein.Pair<List<eStammbaumHelper>, int>>();
                stammbaum = new List<StammbaumPerson>();
                // Relationships lose their relevance mark and get the default line colour before
                // BerechneAnteile marks them again.
                foreach ( StammbaumPersonBeziehung I in Eingaben.Beziehungen )
                {
                    I.Ergebnis.Erbfolgerelevant = false;
                    I.Ergebnis.Linienfarbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.LightBlue;
                }

                foreach ( StammbaumPerson I in Eingaben.Personen )
                {
                    I.Ergebnis.AnteilNenner = 0;
                    I.Ergebnis.AnteilZaehler = 0;
                }

                // The copies carry only basic data and start with empty relation lists, which are
                // rebuilt from Eingaben.Beziehungen below. IsSchwiegerVerhaeltnisZuKunde is
                // carried over from Eingaben so the layout can use the value of the last run with
                // the Kunde as decedent.
                foreach ( StammbaumPerson I in Eingaben.Personen )
                {
                    stammbaum.Add(new StammbaumPerson() { Nachname = I.Nachname, Vorname = I.Vorname, Geburtsdatum = I.Geburtsdatum, Verstorben = I.Verstorben, ErbeAusgeschlagen = I.ErbeAusgeschlagen, ID = I.ID, Geschlecht = I.Geschlecht });
                    stammbaum[stammbaum.Count - 1].Ergebnis.IsSchwiegerVerhaeltnisZuKunde = I.Ergebnis.IsSchwiegerVerhaeltnisZuKunde;
                }

                if ( stammbaum.Count == 0 )
                {
                    return;
                }

                List<eStammbaumHelper> path = new List<eStammbaumHelper>();

                // Kind makes ID2 a child of ID1, Elternteil makes ID2 a parent of ID1, and the
                // three partner types link both ways; other relationship kinds add no link.
                foreach ( StammbaumPersonBeziehung I in Eingaben.Beziehungen )
                {
                    // A relationship that throws while being applied is skipped, and the remaining
                    // relationships are still applied.
                    try
                    {
                        if ( I.Beziehungverhaeltnis == eStammbaumHelper.Kind )
                        {
                            var kind = AddKind(getPersonByID(I.ID1), getPersonByID(I.ID2), true);
                        }
                        else if ( I.Beziehungverhaeltnis == eStammbaumHelper.Ehepartner || I.Beziehungverhaeltnis == eStammbaumHelper.EingetragenerLebenspartner || I.Beziehungverhaeltnis == eStammbaumHelper.NichtEingetragenerLebenspartner )
                        {
                            if ( I.Beziehungverhaeltnis == eStammbaumHelper.Ehepartner )
                                AddEhepartner(getPersonByID(I.ID1), getPersonByID(I.ID2));
                            else if ( I.Beziehungverhaeltnis == eStammbaumHelper.EingetragenerLebenspartner )
                                AddEingetragenerLebenspartner(getPersonByID(I.ID1), getPersonByID(I.ID2));
                            else if ( I.Beziehungverhaeltnis == eStammbaumHelper.NichtEingetragenerLebenspartner )
                                AddNichtEingetragenerLebenspartner(getPersonByID(I.ID1), getPersonByID(I.ID2));

                            // Unregistered partnerships carry no regime; for the others both
                            // persons get the regime, and the decedent's last such relationship
                            // sets gueterstand.
                            if ( I.Beziehungverhaeltnis != eStammbaumHelper.NichtEingetragenerLebenspartner )
                            {
                                if ( I.ID1 == Eingaben.ErblasserID || I.ID2 == Eingaben.ErblasserID )
                                    gueterstand = I.Gueterstand;

                                getPersonByID(I.ID1).Gueterstand = I.Gueterstand;
                                getPersonByID(I.ID2).Gueterstand = I.Gueterstand;
                            }
                        }
                        else if ( I.Beziehungverhaeltnis == eStammbaumHelper.Elternteil )
                        {
                            var elternteil = AddElternteil(getPersonByID(I.ID1), getPersonByID(I.ID2), true);
                        }
                    }
                    catch ( System.Exception ) { }
                }

                // generate Liste
                this.BaueListe(getPersonByID(Eingaben.ErblasserID), path, new List<int>(), ausgabe);

                // Everyone with a chain in pfade plus the decedent is reachable; the rest are
                // removed from stammbaum, from Eingaben.Personen and, for the IDs gathered in
                // entfernen, from the relationships and relation lists.
                List<int> entfernen = new List<int>();
                List<int> erreichbar = new List<int>();
                erreichbar.Add(Eingaben.ErblasserID);

                foreach ( var D in pfade )
                {
                    erreichbar.Add(D.Second);
                }

                // entfernen is gathered from the second stammbaum entry on; the RemoveAll calls
                // below filter both person lists by reachability directly.
                for ( int j = 1; j < stammbaum.Count; j++ )
                {
                    int id                  = stammbaum[j].ID;
                    if ( !erreichbar.Contains(id) )
                        entfernen.Add(id);
                }

                stammbaum.RemoveAll(l => !erreichbar.Contains(l.ID));
                Eingaben.Personen.RemoveAll(L => !erreichbar.Contains(L.ID));
                Eingaben.Beziehungen.RemoveAll(l => entfernen.Contains(l.ID1) || entfernen.Contains(l.ID2));

                // The relation lists in both person sets lose the removed IDs, so no later walk
                // lands on a removed person.
                foreach ( StammbaumPerson S in stammbaum )
                {
                    S.Eltern.RemoveAll(y => entfernen.Contains(y));
                    S.Kinder.RemoveAll(y => entfernen.Contains(y));
                    S.VollGeschwister.RemoveAll(y => entfernen.Contains(y));
                    S.Ehepartner.RemoveAll(y => entfernen.Contains(y));
                    S.EingetrageneLebenspartner.RemoveAll(y => entfernen.Contains(y));
                    S.NichtEingetrageneLebenspartner.RemoveAll(y => entfernen.Contains(y));
                }

                foreach ( StammbaumPerson S in Eingaben.Personen )
                {
                    S.Eltern.RemoveAll(y => entfernen.Contains(y));
                    S.Kinder.RemoveAll(y => entfernen.Contains(y));
                    S.VollGeschwister.RemoveAll(y => entfernen.Contains(y));
                    S.Ehepartner.RemoveAll(y => entfernen.Contains(y));
                    S.EingetrageneLebenspartner.RemoveAll(y => entfernen.Contains(y));
                    S.NichtEingetrageneLebenspartner.RemoveAll(y => entfernen.Contains(y));
                }

                // The decedent is marked dead in stammbaum while shares are split, so it does not
                // count as a living descendant of its own parents, and when its parents' children
                // are split it drops out as a dead child without living descendants. The old value
                // is restored right after.
                bool berlinerTestamentMitVorhandenenVorversterben = getPersonByID(Eingaben.ErblasserID).Verstorben;
                getPersonByID(Eingaben.ErblasserID).Verstorben = true;

                besuchtePfade = new List<List<int>>();
                Log("===========================");

                // The split starts at the decedent with factor 1, the whole estate, and depth 0.
                kettennummer = 0;
                this.BerechneAnteile(1, getPersonByID(Eingaben.ErblasserID), 0);

                getPersonByID(Eingaben.ErblasserID).Verstorben = berlinerTestamentMitVorhandenenVorversterben;

                Log("======= Start ergebnisNeu =======");
                // For each reached person, the chain gives its label, in-law flag, generation and
                // order.
                foreach ( var H in pfade )
                {
                    string pfadText = "";
                    foreach ( eStammbaumHelper h in H.First )
                    {
                        pfadText += "/";
                        pfadText += h.ToString();
                    }

                    Log(pfadText);

                    StammbaumPerson person = getPersonByID(H.Second);

                    // verwandschaftsverhaeltnis
                    if ( Eingaben.ErblasserID == 1 )
                    {
                        // In-law means the chain contains a spouse or registered-partner step and
                        // has more than one step: [Ehepartner] gives false, [Ehepartner,
                        // Elternteil] true, [Elternteil, Kind] false. It is computed before
                        // ErmittleVerwandschaftsverhaeltnis can shorten the list.
                        person.Ergebnis.IsSchwiegerVerhaeltnisZuKunde = (H.First.Contains(eStammbaumHelper.Ehepartner) || H.First.Contains(eStammbaumHelper.EingetragenerLebenspartner)) ? H.First.Count > 1 : false;
                        person.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = ErmittleVerwandschaftsverhaeltnis(H.First, person.Geschlecht);
                        person.Ergebnis.VerwandschaftsverhaeltnisDetail = person.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde;
                    }
                    else
                    {
                        person.Ergebnis.IsSchwiegerVerhaeltnisZuErblasser = (H.First.Contains(eStammbaumHelper.Ehepartner) || H.First.Contains(eStammbaumHelper.EingetragenerLebenspartner)) ? H.First.Count > 1 : false;
                        // PathToErblasser refers to the same list object, so it also loses a
                        // leading partner step in the next call.
                        person.Ergebnis.PathToErblasser = H.First;
                        person.Ergebnis.VerwandschaftsverhaeltnisDetail = ErmittleVerwandschaftsverhaeltnis(H.First, person.Geschlecht);
                    }

                    // Each parent step lowers Generation and raises Erbordnung, each child step
                    // raises Generation: [Elternteil, Kind] gives generation 0 and order 2,
                    // [Elternteil, Elternteil, Kind] generation -1 and order 3, [Kind, Kind]
                    // generation 2 and order 1. Partner and sibling steps change neither.
                    person.Ergebnis.Generation = 0;
                    person.Ergebnis.Erbordnung = 1;

                    // erbordnung
                    foreach ( eStammbaumHelper h in H.First )
                    {
                        var g = h;

                        if ( g == eStammbaumHelper.Elternteil )
                        {
                            person.Ergebnis.Generation--;
                            person.Ergebnis.Erbordnung++;
                        }
                        else if ( g == eStammbaumHelper.Kind )
                            person.Ergebnis.Generation++;
                    }

                    // A chain that is a single partner step gives order 0, a longer chain still
                    // holding such a step gives 99. The list is read as left by
                    // ErmittleVerwandschaftsverhaeltnis, which may have removed a leading partner
                    // step.
                    if ( H.First.Contains(eStammbaumHelper.Ehepartner) || H.First.Contains(eStammbaumHelper.EingetragenerLebenspartner) )
                    {
                        if ( H.First.Count == 1 )
                            person.Ergebnis.Erbordnung = 0;
                        else
                            person.Ergebnis.Erbordnung = 99;
                    }

                    // Persons without a matching label get order 99 and so count in none of orders
                    // 1 to 3.
                    if ( person.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Sonstige )
                        person.Ergebnis.Erbordnung = 99;
                }
                Log("======= Ende ergebnisNeu =======");

                bool erbordnungEinsenVorhanden = false,
                     erbordnungZweienVorhanden = false,
                     erbordnungDreienVorhanden = false;

                int anzahl1 = 0,
                    anzahl2 = 0,
                    anzahl3 = 0;

                // Counts living heirs per order among the persons BerechneAnteile marked relevant.
                // A person is pushed out by a living parent of the same order, or by having
                // declined with no living, non-declining descendant; a living, non-declining
                // grandchild whose parent is a living order-1 heir therefore does not count.
                foreach ( StammbaumPerson I in stammbaum )
                {
                    if ( !I.Ergebnis.Erbfolgerelevant )
                        continue;

                    if ( I.Ergebnis.Erbordnung == 1 )
                    {
                        bool wirdVerdraengt = false;

                        foreach ( int o in I.Eltern )
                        {
                            if ( getPersonByID(o).Ergebnis.Erbordnung == 1 )
                            {
                                if ( !getPersonByID(o).Verstorben )
                                    wirdVerdraengt = true;
                            }
                        }

                        // A decline pushes the person out only when no descendant is left to step
                        // in.
                        if ( I.ErbeAusgeschlagen )
                        {
                            if ( !HatLebendeNachkommen(I) )
                                wirdVerdraengt = true;
                        }

                        // Only living persons are counted, so a dead heir whose descendants step
                        // in adds nothing here; the descendants count themselves.
                        if ( !wirdVerdraengt )
                        {
                            if ( !I.Verstorben )
                            {
                                erbordnungEinsenVorhanden = true;
                                anzahl1++;
                            }
                        }
                    }
                    else if ( I.Ergebnis.Erbordnung == 2 )
                    {
                        bool wirdVerdraengt = false;

                        foreach ( int o in I.Eltern )
                        {
                            if ( getPersonByID(o).Ergebnis.Erbordnung == 2 && !getPersonByID(o).Verstorben )
                                wirdVerdraengt = true;
                        }

                        if ( I.ErbeAusgeschlagen )
                        {
                            if ( !HatLebendeNachkommen(I) )
                                wirdVerdraengt = true;
                        }

                        if ( !wirdVerdraengt )
                        {
                            if ( !I.Verstorben )
                            {
                                erbordnungZweienVorhanden = true;
                                anzahl2++;
                            }
                        }
                    }
                    else if ( I.Ergebnis.Erbordnung == 3 )
                    {
                        bool wirdVerdraengt = false;

                        foreach ( int o in I.Eltern )
                        {
                            if ( getPersonByID(o).Ergebnis.Erbordnung == 3 )
                            {
                                if ( !getPersonByID(o).Verstorben )
                                    wirdVerdraengt = true;
                            }
                        }

                        if ( I.ErbeAusgeschlagen )
                        {
                            if ( !HatLebendeNachkommen(I) )
                                wirdVerdraengt = true;
                        }

                        if ( !wirdVerdraengt )
                        {
                            if ( !I.Verstorben )
                            {
                                erbordnungDreienVorhanden = true;
                                anzahl3++;
                            }
                        }
                    }
                }

                StammbaumPerson erblasser = getPersonByID(Eingaben.ErblasserID);
                // § 1931 Abs. 4 BGB counts the children's lines (§ 1924 Abs. 3 BGB), not the heads:
                // a dead or declining child whose descendants step in is one line.
                anzahl1 = GetPersonen(erblasser.Kinder).Count(k => !IstKindWeggefallen(k));
                // The decedent gets the male or female parent label by sex; the same label is set
                // again on the Eingaben copy near the end.
                erblasser.Ergebnis.VerwandschaftsverhaeltnisDetail = (erblasser.Geschlecht == eGeschlecht.Maennlich) ? eVerwandschaftsverhaeltnisDetail.Vater : eVerwandschaftsverhaeltnisDetail.Mutter;

                // The fraction left for everyone except the partner; it is multiplied into each
                // person's share below. 1/1 leaves shares as BerechneAnteile set them.
                int anteilZaehlerKunde = 1,
                    anteilNennerKunde = 1;

                // A partner is present when the first spouse is alive and has not declined, or the
                // first registered partner is alive and has not declined.
                bool berlinerTesta       = (
                                             ( erblasser.Ehepartner.Count > 0 && ( !getPersonByID(erblasser.Ehepartner[0]).Verstorben && getPersonByID(erblasser.Ehepartner[0]).ErbeAusgeschlagen == false ) ) ||
                                             ( (erblasser.EingetrageneLebenspartner.Count > 0 && ( !getPersonByID(erblasser.EingetrageneLebenspartner[0]).Verstorben && getPersonByID(erblasser.EingetrageneLebenspartner[0]).ErbeAusgeschlagen == false ) ) )
                                           );
                // ehepartnerID is replaced before use whenever a partner is present.
                int anteilZaehlerEhepartner = 1,
                    anteilNennerEhepartner = 1,
                    ehepartnerID       = -666;

                if ( berlinerTesta          == true )
                {
                    // The first spouse is taken whenever the spouse list is nonempty, otherwise
                    // the first registered partner.
                    if ( erblasser.Ehepartner.Count > 0 )
                        ehepartnerID = erblasser.Ehepartner[0];
                    else
                        ehepartnerID = erblasser.EingetrageneLebenspartner[0];

                    // The decedent-partner relationship is marked relevant with chain number 1,
                    // and any such relationship with the BerlinerTestament flag switches that case
                    // on.
                    foreach ( StammbaumPersonBeziehung I in Eingaben.Beziehungen )
                    {
                        if ( ( I.ID1 == erblasser.ID && I.ID2 == ehepartnerID ) || ( I.ID2 == erblasser.ID && I.ID1 == ehepartnerID ) )
                        {
                            I.Ergebnis.Erbfolgerelevant = true;
                            I.Ergebnis.ErbfolgerelevantsKettennummer = 1;

                            if ( I.BerlinerTestament )
                                berlinerTestament = true;
                        }
                    }

                    // Under the BerlinerTestament flag only the couple's link stays marked
                    // relevant.
                    if ( berlinerTestament == true )
                    {
                        foreach ( StammbaumPersonBeziehung I in Eingaben.Beziehungen )
                        {
                            if ( !( I.ID1 == erblasser.ID && I.ID2 == ehepartnerID ) && !( I.ID2 == erblasser.ID && I.ID1 == ehepartnerID ) )
                            {
                                I.Ergebnis.Erbfolgerelevant = false;
                            }
                        }
                    }

                    // The partner gets 1/1 and every other share gets denominator 0 with its
                    // numerator kept: a child at 1/2 becomes 1/0. The result lists later use the
                    // nonzero numerator to find who would otherwise have inherited.
                    if ( berlinerTestament == true )
                    {
                        anteilZaehlerEhepartner = 1;
                        anteilNennerEhepartner = 1;
                        anteilZaehlerKunde = 1;
                        anteilNennerKunde = 0;
                    }
                    else if ( this.gueterstand == eGueterstand.Guetertrennung )
                    {
                        // Separation of property: the partner's share depends on the children's
                        // lines. One gives 1/2, two give 1/3, three or more give 1/4, and
                        // the rest goes to the descendants. With only order 2 or 3 relatives the
                        // partner gets 1/2. With none of orders 1 to 3 the partner takes all.
                        if ( erbordnungEinsenVorhanden )
                        {
                            // Children's lines are counted as anzahl1; one line gives the partner
                            // 1/2, two give 1/3, three or more 1/4, and the relatives together get
                            // the rest.
                            if ( anzahl1 == 1 )
                            {
                                anteilZaehlerEhepartner = 1;
                                anteilNennerEhepartner = 2;
                                anteilZaehlerKunde = 1;
                                anteilNennerKunde = 2;
                            }
                            else if ( anzahl1 == 2 )
                            {
                                anteilZaehlerEhepartner = 1;
                                anteilNennerEhepartner = 3;
                                anteilZaehlerKunde = 2;
                                anteilNennerKunde = 3;
                            }
                            else if ( anzahl1 >= 3 )
                            {
                                anteilZaehlerEhepartner = 1;
                                anteilNennerEhepartner = 4;
                                anteilZaehlerKunde = 3;
                                anteilNennerKunde = 4;
                            }
                        }
                        else if ( erbordnungZweienVorhanden )
                        {
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner  = 2;
                            anteilZaehlerKunde      = 1;
                            anteilNennerKunde       = 2;
                        }
                        else if ( erbordnungDreienVorhanden )
                        {
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner  = 2;
                            anteilZaehlerKunde      = 1;
                            anteilNennerKunde       = 2;
                        }
                        else
                        {
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner  = 1;
                            anteilZaehlerKunde      = 1;
                            anteilNennerKunde       = 0;
                        }
                    }
                    else if ( this.gueterstand == eGueterstand.Guetergemeinschaft )
                    {
                        // gemeinschaftlich
                        if ( erbordnungEinsenVorhanden )
                        {
                            // Under community of property the partner gets 1/4 beside order-1
                            // heirs and 1/2 beside order-2 or order-3 heirs.
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner  = 4;
                            anteilZaehlerKunde      = 3;
                            anteilNennerKunde       = 4;
                        }
                        else if ( erbordnungZweienVorhanden || erbordnungDreienVorhanden )
                        {
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner  = 2;
                            anteilZaehlerKunde      = 1;
                            anteilNennerKunde       = 2;
                        }
                    }
                    // zugewinngemeinschaft
                    else
                    {
                        // Any other regime value falls here: 1/2 beside descendants and 3/4 beside
                        // order 2 or 3 (§ 1931 Abs. 1 with § 1371 Abs. 1 BGB). Otherwise the partner
                        // takes all, and in that last case the partner's numerator keeps its
                        // initial 1.
                        if ( erbordnungEinsenVorhanden )
                        {
                            anteilZaehlerEhepartner = 1;
                            anteilNennerEhepartner = 2;
                            anteilZaehlerKunde = 1;
                            anteilNennerKunde = 2;
                        }
                        else
                        {
                            if ( erbordnungZweienVorhanden || erbordnungDreienVorhanden )
                            {
                                anteilZaehlerEhepartner = 3;
                                anteilNennerEhepartner  = 4;
                                anteilZaehlerKunde      = 1;
                                anteilNennerKunde       = 4;
                            }
                            else
                            {
                                anteilNennerEhepartner  = 1;
                                anteilZaehlerKunde      = 1;
                                anteilNennerKunde       = 0;
                            }
                        }
                    }

                    // ehepartnerID holds a real partner here, since this block runs only when
                    // berlinerTesta is true.
                    getPersonByID(ehepartnerID).Ergebnis.AnteilNenner   = anteilNennerEhepartner;
                    getPersonByID(ehepartnerID).Ergebnis.AnteilZaehler  = anteilZaehlerEhepartner;
                }

                if ( berlinerTesta )
                {
                    // Every share except the partner's is multiplied by the relatives' fraction:
                    // under the default regime with two children at 1/2 each and the partner at
                    // 1/2, each child ends at 1/4.
                    foreach ( StammbaumPerson I in stammbaum )
                    {
                        if ( (object)I == (object)getPersonByID(ehepartnerID) )
                            continue;

                        // Numerators and denominators are multiplied separately; fractions are
                        // reduced only later.
                        I.Ergebnis.AnteilNenner *= anteilNennerKunde;
                        I.Ergebnis.AnteilZaehler *= anteilZaehlerKunde;
                    }

                    // § 1931 Abs. 1 Satz 2 and Abs. 2 BGB: beside the third order the partner also
                    // takes what would fall to the grandparents' descendants (aunts, uncles,
                    // cousins), so only living grandparents (generation -2) keep a share, and
                    // without them the partner takes all.
                    if ( !berlinerTestament && !erbordnungEinsenVorhanden && !erbordnungZweienVorhanden )
                    {
                        StammbaumPerson partner = getPersonByID(ehepartnerID);
                        foreach ( StammbaumPerson I in stammbaum )
                        {
                            // Skips everyone outside order 3, the grandparents themselves, dead or
                            // declining persons and zero shares; what remains is a share of a
                            // grandparent's descendant that the partner absorbs.
                            if ( I.Ergebnis.Erbordnung != 3 || I.Ergebnis.Generation == -2 || I.Verstorben || I.ErbeAusgeschlagen || I.Ergebnis.AnteilZaehler == 0 || I.Ergebnis.AnteilNenner == 0 )
                                continue;

                            // Adds the two fractions over the product of the denominators: partner
                            // 3/4 plus an aunt's 1/16 gives (3*16 + 1*4)/(4*16) = 52/64, reduced
                            // later to 13/16.
                            partner.Ergebnis.AnteilZaehler = partner.Ergebnis.AnteilZaehler * I.Ergebnis.AnteilNenner + I.Ergebnis.AnteilZaehler * partner.Ergebnis.AnteilNenner;
                            partner.Ergebnis.AnteilNenner *= I.Ergebnis.AnteilNenner;
                            // The absorbed person keeps its denominator but gets numerator 0,
                            // which the later tests read as no share.
                            I.Ergebnis.AnteilZaehler = 0;
                        }
                    }
                }
                // Fills X and Y on the stammbaum persons; its return value is not used.
                BerechneKoordinaten();

                // make it pretty
                ErgebnisListe = new ViewModel.FpList<StammbaumPerson>();
                // For each reached person, the stammbaum copy's results are copied onto the
                // Eingaben person with the same ID.
                foreach ( var K in pfade )
                {
                    StammbaumPerson neuePerson = Eingaben.getPersonByID(K.Second);
                    StammbaumPerson aktuellePerson = getPersonByID(K.Second);

                    // kuerze die brueche!
                    if ( aktuellePerson.Ergebnis.AnteilZaehler != 0 && aktuellePerson.Ergebnis.AnteilNenner != 0 )
                    {
                        // Divides out each divisor from 2 to 8 as often as it fits both parts:
                        // 6/36 becomes 3/18 by 2 and 1/6 by 3, and 4/8 becomes 1/2. A common
                        // factor above 7, as in 11/22, stays. Zero numerators or denominators are
                        // not reduced.
                        for ( int sk = 2 ; sk < 9 ; sk++ )
                        {
                            while ( aktuellePerson.Ergebnis.AnteilZaehler % sk == 0 && aktuellePerson.Ergebnis.AnteilNenner % sk == 0 )
                            {
                                aktuellePerson.Ergebnis.AnteilZaehler /= sk;
                                aktuellePerson.Ergebnis.AnteilNenner /= sk;
                            }
                        }
                    }

                    neuePerson.Ergebnis.VerwandschaftsverhaeltnisDetail = aktuellePerson.Ergebnis.VerwandschaftsverhaeltnisDetail;

                    // The ...ZuKunde label is copied only in runs where the Kunde is the decedent.
                    if ( Eingaben.ErblasserID == 1 )
                        neuePerson.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = aktuellePerson.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde;

                    neuePerson.Ergebnis.Erbordnung = aktuellePerson.Ergebnis.Erbordnung;
                    neuePerson.Ergebnis.AnteilZaehler = aktuellePerson.Ergebnis.AnteilZaehler;
                    neuePerson.Ergebnis.AnteilNenner = aktuellePerson.Ergebnis.AnteilNenner;
                    neuePerson.Ergebnis.PathToErblasser = aktuellePerson.Ergebnis.PathToErblasser;
                    neuePerson.Ergebnis.Generation = aktuellePerson.Ergebnis.Generation;

                    // Y is the generation offset to the Kunde with the sign flipped: a parent of
                    // the Kunde gets 1, a child -1. This replaces the Y BerechneKoordinaten wrote.
                    aktuellePerson.Ergebnis.Y = (neuePerson.Ergebnis.Generation - getPersonByID(1).Ergebnis.Generation) * -1;
                    neuePerson.Ergebnis.Y = (neuePerson.Ergebnis.Generation - getPersonByID(1).Ergebnis.Generation) * -1;
                    neuePerson.Ergebnis.X = aktuellePerson.Ergebnis.X;
                    neuePerson.Ergebnis.IsSchwiegerVerhaeltnisZuKunde = aktuellePerson.Ergebnis.IsSchwiegerVerhaeltnisZuKunde;

                    // Missing relation lists become empty ones before copying, so KopiereListe
                    // always has a source.
                    if ( aktuellePerson.Eltern == null ) aktuellePerson.Eltern = new List<int>();
                    if ( aktuellePerson.Kinder == null ) aktuellePerson.Kinder = new List<int>();
                    if ( aktuellePerson.Ehepartner == null ) aktuellePerson.Ehepartner = new List<int>();
                    if ( aktuellePerson.EingetrageneLebenspartner == null ) aktuellePerson.EingetrageneLebenspartner = new List<int>();
                    if ( aktuellePerson.NichtEingetrageneLebenspartner == null ) aktuellePerson.NichtEingetrageneLebenspartner = new List<int>();
                    // The Eingaben person's lists are replaced with the pruned, rebuilt links.
                    KopiereListe(aktuellePerson.Eltern, neuePerson.Eltern);
                    KopiereListe(aktuellePerson.Kinder, neuePerson.Kinder);
                    KopiereListe(aktuellePerson.Ehepartner, neuePerson.Ehepartner);
                    KopiereListe(aktuellePerson.EingetrageneLebenspartner, neuePerson.EingetrageneLebenspartner);
                    KopiereListe(aktuellePerson.NichtEingetrageneLebenspartner, neuePerson.NichtEingetrageneLebenspartner);

                    this.ErgebnisListe.Add(neuePerson);

                    this.Chartmodel = new ErbfolgeModel(this);
                }

                // make erblasser pretty
                Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.Y = (Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.Generation - getPersonByID(1).Ergebnis.Generation) * -1;
                // The decedent has no pfade entry, so its row, X, empty chain and relation lists
                // are copied separately.
                getPersonByID(Eingaben.ErblasserID).Ergebnis.Y = (Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.Generation - getPersonByID(1).Ergebnis.Generation) * -1;
                Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.X = getPersonByID(Eingaben.ErblasserID).Ergebnis.X;
                Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.PathToErblasser = new List<eStammbaumHelper>();

                // erblasser
                StammbaumPerson erblasserInEingaben = Eingaben.getPersonByID(Eingaben.ErblasserID);
                {
                    StammbaumPerson I = getPersonByID(Eingaben.ErblasserID);
                    if ( I.Eltern == null ) I.Eltern = new List<int>();
                    if ( I.Kinder == null ) I.Kinder = new List<int>();
                    if ( I.Ehepartner == null ) I.Ehepartner = new List<int>();
                    if ( I.EingetrageneLebenspartner == null ) I.EingetrageneLebenspartner = new List<int>();
                    if ( I.NichtEingetrageneLebenspartner == null ) I.NichtEingetrageneLebenspartner = new List<int>();
                    KopiereListe(I.Eltern, erblasserInEingaben.Eltern);
                    KopiereListe(I.Kinder, erblasserInEingaben.Kinder);
                    KopiereListe(I.Ehepartner, erblasserInEingaben.Ehepartner);
                    KopiereListe(I.EingetrageneLebenspartner, erblasserInEingaben.EingetrageneLebenspartner);
                    KopiereListe(I.NichtEingetrageneLebenspartner, erblasserInEingaben.NichtEingetrageneLebenspartner);
                }

                // Logs the final X and Y of every input person when logging is on.
                foreach ( StammbaumPerson neuePerson in Eingaben.Personen )
                {
                    Log("X / Y: " + neuePerson.Ergebnis.X + "  " + neuePerson.Ergebnis.Y + " <-- " + neuePerson.Ergebnis.VollerName);
                }

                // Ausgabe erbteil
                foreach ( StammbaumPersonBeziehung beziehung in Eingaben.Beziehungen )
                {
                    // A relationship counts as both ends inheriting when each end has a nonzero
                    // numerator and denominator or is the decedent.
                    StammbaumPerson personA = Eingaben.getPersonByID(beziehung.ID1);
                    StammbaumPerson personB = Eingaben.getPersonByID(beziehung.ID2);

                    bool personAErbt = personA.Ergebnis.AnteilNenner != 0 && personA.Ergebnis.AnteilZaehler != 0;
                    if ( personA.ID == erblasserInEingaben.ID )
                        personAErbt = true;
                    bool personBErbt;
                    if ( personB.Ergebnis.AnteilNenner == 0 || personB.Ergebnis.AnteilZaehler == 0 )
                        personBErbt = personB.ID == erblasserInEingaben.ID;
                    else
                        personBErbt = true;

                    if ( personAErbt && personBErbt )
                    {
                        beziehung.Ergebnis.BeideErbenOderErblasser = true;
                    }
                    else
                    {
                        beziehung.Ergebnis.BeideErbenOderErblasser = false;
                    }
                }

                // aktualisiere erbschaftsteuer
                foreach ( StammbaumPerson person in Eingaben.Personen )
                {
                    // eingabedaten
                    var rechnerErbschaftssteuer = new Finanzplaner.Rechner.Erbschaftsrechner();

                    // Maps the detailed label to the coarser relation category of the tax
                    // calculator; labels not listed fall to Sonstige. A new Erbschaftsrechner is
                    // created per person, so no input carries over.
                    switch ( person.Ergebnis.VerwandschaftsverhaeltnisDetail )
                    {
                        case eVerwandschaftsverhaeltnisDetail.Bruder:
                        case eVerwandschaftsverhaeltnisDetail.Schwester:
                        case eVerwandschaftsverhaeltnisDetail.HalbBruder:
                        case eVerwandschaftsverhaeltnisDetail.HalbSchwester:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Geschwister;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Ehemann:
                        case eVerwandschaftsverhaeltnisDetail.Ehefrau:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Ehegatte;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Eingetragener_Lebenspartner:
                        case eVerwandschaftsverhaeltnisDetail.Eingetragene_Lebenspartnerin:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Eingetragener_Lebenspartner;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Sohn:
                        case eVerwandschaftsverhaeltnisDetail.Tochter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Kind;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Enkelsohn:
                        case eVerwandschaftsverhaeltnisDetail.Enkeltochter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Enkel;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.UrEnkelsohn:
                        case eVerwandschaftsverhaeltnisDetail.UrEnkeltochter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Urenkel;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Vater:
                        case eVerwandschaftsverhaeltnisDetail.Mutter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Eltern;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Großvater:
                        case eVerwandschaftsverhaeltnisDetail.Großmutter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Großeltern;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Neffe:
                        case eVerwandschaftsverhaeltnisDetail.Nichte:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Nichte_Neffe;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.SchwiegerVater:
                        case eVerwandschaftsverhaeltnisDetail.SchwiegerMutter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Schwiegereltern;
                            break;
                        case eVerwandschaftsverhaeltnisDetail.Schwieger_Sohn:
                        case eVerwandschaftsverhaeltnisDetail.Schwieger_Tochter:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Schwiegerkind;
                            break;
                        default:
                            rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Sonstige;
                            break;
                    }

                    // A grandchild whose parent is a child of the decedent and is dead gets the
                    // category for grandchildren with a dead parent; any one such parent is
                    // enough.
                    if ( person.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Enkelsohn || person.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Enkeltochter )
                    {
                        foreach ( int elternID in person.Eltern )
                        {
                            var elternteil = Eingaben.getPersonByID(elternID);
                            if ( elternteil.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Sohn || elternteil.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Tochter )
                            {
                                if ( elternteil.Verstorben )
                                    rechnerErbschaftssteuer.Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.EnkelElternVerstorben;
                            }
                        }
                    }

                    // Age at the forecast date: the year difference, minus one when the birthday
                    // has not yet come round in the forecast year. Born in June, with a forecast
                    // date in January thirty years later, gives 30 and then 29.
                    int alter = fall.Prognosedatum.Year -  person.Geburtsdatum.Year;
                    if ( person.Geburtsdatum > fall.Prognosedatum.AddYears(-alter) )
                    {
                        alter--;
                    }
                    // er kann eigtl. gar nichts erben somit ist es egal
                    // Ebenso duerfen wir aufgrund von eventuell nicht vorhandenen Berechnungen grunsätzlich nicht die Befugnis haben, hier einen Wert größer 99 zu verwenden!
                    if ( alter > 99 )
                        alter = 25;

                    // The category and the age are the only inputs set; tax class and allowances
                    // are read back onto the person.
                    rechnerErbschaftssteuer.Eingaben.Alter = alter;
                    rechnerErbschaftssteuer.Berechnen();
                    person.Ergebnis.Steuerklasse = rechnerErbschaftssteuer.Ergebnisse.Steuerklasse;
                    person.Ergebnis.Freibetrag = rechnerErbschaftssteuer.Ergebnisse.Freibetrag;
                    person.Ergebnis.Versorgungsfreibetrag = rechnerErbschaftssteuer.Ergebnisse.Versorgungsfreibetrag;
                }

            }

            // Relevant relationships get blue when the longer of the two ends' chains has one
            // step, otherwise green: a decedent (empty chain) to child ([Kind]) link is blue, a
            // child to grandchild ([Kind, Kind]) link green.
            foreach ( StammbaumPersonBeziehung I in Eingaben.Beziehungen )
            {
                if ( I.Ergebnis.Erbfolgerelevant )
                {
                    var aktuellePerson = Eingaben.getPersonByID(I.ID1);
                    var neuePerson = Eingaben.getPersonByID(I.ID2);

                    if ( Math.Max(aktuellePerson.Ergebnis.PathToErblasser.Count, neuePerson.Ergebnis.PathToErblasser.Count) == 1 )
                    {
                        I.Ergebnis.Linienfarbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue;
                    }
                    else
                    {
                        I.Ergebnis.Linienfarbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green;
                    }
                }
            }

            // The decedent is black, dead persons dark grey, decliners red; everyone else is
            // coloured either by order, with spouses overriding to green, or by distance of Y from
            // 0.
            foreach ( StammbaumPerson I in Eingaben.Personen )
            {
                if ( I.ID == Eingaben.ErblasserID )
                {
                    I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black;
                }
                else if ( I.Verstorben )
                {
                    I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.DarkGray;
                }
                else if ( I.ErbeAusgeschlagen )
                {
                    I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Red;
                }
                else
                {
                    if ( Eingaben.ChooseColorBasedOnErbordnung )
                    {
                        switch ( I.Ergebnis.Erbordnung )
                        {
                            case 1: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue; break;
                            case 2: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Orange; break;
                            case 3: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.SeaGreen; break;
                            case 4: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.YellowGreen; break;
                            default: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.HotPink; break;
                        }

                        // A spouse's order is 0, which the order colours above map to the default
                        // colour; the spouse label replaces that with green.
                        if ( I.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Ehefrau || I.Ergebnis.VerwandschaftsverhaeltnisDetail == eVerwandschaftsverhaeltnisDetail.Ehemann )
                        {
                            I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green;
                        }
                    }
                    else
                    {
                        // Generation colours use only the absolute Y, so rows 1 and -1 share a
                        // colour.
                        switch ( Math.Abs(I.Ergebnis.Y) )
                        {
                            case 0: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue; break;
                            case 1: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Orange; break;
                            case 2: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green; break;
                            default: I.Ergebnis.BackgroundColor = FinanzplanerWPF.Common.Hilfsklassen.fpColors.HotPink; break;
                        }
                    }
                }
            }

            // halbgeschwister
            StammbaumPerson erblasserEingabe = Eingaben.getPersonByID(Eingaben.ErblasserID);
            // With two parents, each child of one parent whose parent list lacks the other parent
            // is labelled a half-sibling of the decedent by sex.
            if ( erblasserEingabe.Eltern.Count == 2 )
            {
                var erstesElternteil = Eingaben.getPersonByID(erblasserEingabe.Eltern[0]);
                var zweitesElternteil = Eingaben.getPersonByID(erblasserEingabe.Eltern[1]);

                foreach ( int kindID in erstesElternteil.Kinder )
                {
                    var neu = Eingaben.getPersonByID(kindID);
                    if ( !neu.Eltern.Contains(zweitesElternteil.ID) )
                    {
                        if ( neu.Geschlecht == eGeschlecht.Maennlich )
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }

                foreach ( int kindID in zweitesElternteil.Kinder )
                {
                    var neu = Eingaben.getPersonByID(kindID);
                    if ( !neu.Eltern.Contains(erstesElternteil.ID) )
                    {
                        if ( neu.Geschlecht == eGeschlecht.Maennlich )
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }
            else if ( erblasserEingabe.Eltern.Count == 1 )       // stiefgeschwister
            {
                // With one parent, that parent's single spouse or registered partner is labelled
                // step-parent, and each of that person's children is labelled a half-sibling.
                var elternteil = Eingaben.getPersonByID(erblasserEingabe.Eltern[0]);

                if ( elternteil.Ehepartner.Count == 1 || elternteil.EingetrageneLebenspartner.Count == 1 )
                {
                    StammbaumPerson stiefelternteil = null;
                    if ( elternteil.Ehepartner.Count == 1 )
                        stiefelternteil = Eingaben.getPersonByID(elternteil.Ehepartner[0]);
                    else
                        stiefelternteil = Eingaben.getPersonByID(elternteil.EingetrageneLebenspartner[0]);

                    if ( stiefelternteil.Geschlecht == eGeschlecht.Maennlich )
                        stiefelternteil.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.Stiefvater;
                    else
                        stiefelternteil.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.Stiefmutter;

                    foreach ( int kindID in stiefelternteil.Kinder )
                    {
                        var kind = Eingaben.getPersonByID(kindID);
                        if ( kind.Geschlecht == eGeschlecht.Maennlich )
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }

            // Children of the decedent's single spouse or registered partner who are not children
            // of person 1 get the half-sibling labels.
            if ( erblasserEingabe.Ehepartner.Count == 1 || erblasserEingabe.EingetrageneLebenspartner.Count == 1 )       // halbgeschwister
            {
                int Partner;

                if ( erblasserEingabe.Ehepartner.Count == 1 )
                    Partner = erblasserEingabe.Ehepartner[0];
                else
                    Partner = erblasserEingabe.EingetrageneLebenspartner[0];

                var partnerPerson = Eingaben.getPersonByID(Partner);
                foreach ( int kindID in partnerPerson.Kinder )
                {
                    var neu = getPersonByID(kindID);
                    if ( !neu.Eltern.Contains(1) )
                    {
                        if ( neu.Geschlecht == eGeschlecht.Maennlich )
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetail = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }

            // The same sibling checks repeated for the Kunde, writing the ...ZuKunde labels
            // instead.
            StammbaumPerson kunde = Eingaben.getPersonByID(1);
            if ( kunde.Eltern.Count == 2 )
            {
                var erstesElternteil = Eingaben.getPersonByID(kunde.Eltern[0]);
                var zweitesElternteil = Eingaben.getPersonByID(kunde.Eltern[1]);

                foreach ( int kindID in erstesElternteil.Kinder )
                {
                    var neu = Eingaben.getPersonByID(kindID);
                    if ( !neu.Eltern.Contains(zweitesElternteil.ID) )
                    {
                        if ( neu.Geschlecht == eGeschlecht.Maennlich )
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }

                foreach ( int kindID in zweitesElternteil.Kinder )
                {
                    var neu = Eingaben.getPersonByID(kindID);
                    if ( !neu.Eltern.Contains(erstesElternteil.ID) )
                    {
                        if ( neu.Geschlecht == eGeschlecht.Maennlich )
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            neu.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }
            else if ( kunde.Eltern.Count == 1 )
            {
                var elternteil = Eingaben.getPersonByID(kunde.Eltern[0]);

                if ( elternteil.Ehepartner.Count == 1 || elternteil.EingetrageneLebenspartner.Count == 1 )
                {
                    StammbaumPerson stiefelternteil = null;

                    if ( elternteil.Ehepartner.Count == 1 )
                        stiefelternteil = Eingaben.getPersonByID(elternteil.Ehepartner[0]);
                    else
                        stiefelternteil = Eingaben.getPersonByID(elternteil.EingetrageneLebenspartner[0]);

                    if ( stiefelternteil.Geschlecht == eGeschlecht.Maennlich )
                        stiefelternteil.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.Stiefvater;
                    else
                        stiefelternteil.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.Stiefmutter;

                    foreach ( int kindID in stiefelternteil.Kinder )
                    {
                        var kind = Eingaben.getPersonByID(kindID);
                        if ( kind.Geschlecht == eGeschlecht.Maennlich )
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }

            // halbgeschwister
            if ( kunde.Ehepartner.Count == 1 || kunde.EingetrageneLebenspartner.Count == 1 )
            {
                // Children of the Kunde's single spouse or registered partner who are not the
                // Kunde's own children get the half-sibling labels towards the Kunde.
                int partnerID;

                if ( kunde.Ehepartner.Count == 1 )
                    partnerID = kunde.Ehepartner[0];
                else if ( kunde.EingetrageneLebenspartner.Count > 0 )
                    partnerID = kunde.EingetrageneLebenspartner[0];
                else return;

                foreach ( int kindID in Eingaben.getPersonByID(partnerID).Kinder )
                {
                    var kind = getPersonByID(kindID);
                    if ( !kind.Eltern.Contains(1) )
                    {
                        if ( kind.Geschlecht == eGeschlecht.Maennlich )
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbBruder;
                        else
                            kind.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde = eVerwandschaftsverhaeltnisDetail.HalbSchwester;
                    }
                }
            }

            // Largest denominator among all input persons, found by sorting on the negated value.
            int groessterNenner = Eingaben.Personen.OrderBy(l => l.Ergebnis.AnteilNenner * -1).ToList()[0].Ergebnis.AnteilNenner;

            foreach ( StammbaumPerson person in Eingaben.Personen )
            {
                // Shares other than zero and exactly 1/1 are expanded to that denominator by the
                // whole-number quotient: with 1/2 and 1/8 present, 1/2 becomes 4/8.
                if ( person.Ergebnis.AnteilNenner != 0 && person.Ergebnis.AnteilZaehler != 0 && ( person.Ergebnis.AnteilNenner != 1 || person.Ergebnis.AnteilZaehler != 1 ) )
                {
                    int f = groessterNenner / person.Ergebnis.AnteilNenner;

                    person.Ergebnis.AnteilNenner *= f;
                    person.Ergebnis.AnteilZaehler *= f;
                }
            }

            // Status flags for display derive from the dead and declined marks; a dead person that
            // also declined counts as dead.
            foreach ( StammbaumPerson person in Eingaben.Personen )
            {
                if ( person.Verstorben || person.ErbeAusgeschlagen )
                {
                    person.Ergebnis.IsTotOderAusschlagend = true;
                }
                else
                {
                    person.Ergebnis.IsTotOderAusschlagend = false;
                }
            }

            foreach ( StammbaumPerson person in Eingaben.Personen )
            {
                if ( person.Verstorben )
                {
                    person.Ergebnis.IsTot = true;
                }
                else
                {
                    person.Ergebnis.IsTot = false;
                }

                if ( person.ErbeAusgeschlagen )
                {
                    person.Ergebnis.IsAusschlagend = true;
                }
                else
                {
                    person.Ergebnis.IsAusschlagend = false;
                }
            }

            foreach ( StammbaumPerson person in Eingaben.Personen )
            {
                if ( person.Verstorben )
                    person.Ergebnis.Zustand = eStammbaumPersonZustand.tot;
                else if ( person.ErbeAusgeschlagen )
                    person.Ergebnis.Zustand = eStammbaumPersonZustand.ausschlagend;
                else
                    person.Ergebnis.Zustand = eStammbaumPersonZustand.normal;
            }

            // verheiratet
            foreach ( StammbaumPerson L in Eingaben.Personen )
            {
                // A person is marked married when any spouse or partner relationship of the three
                // kinds names it on either side.
                var personA = L;
                var personsFrau = Eingaben.Beziehungen.Where(A => A.ID1 == personA.ID && (A.Beziehungverhaeltnis == eStammbaumHelper.Ehepartner || A.Beziehungverhaeltnis == eStammbaumHelper.EingetragenerLebenspartner || A.Beziehungverhaeltnis == eStammbaumHelper.NichtEingetragenerLebenspartner)   ).ToList();
                var personsMann = Eingaben.Beziehungen.Where(A => A.ID2 == personA.ID && (A.Beziehungverhaeltnis == eStammbaumHelper.Ehepartner || A.Beziehungverhaeltnis == eStammbaumHelper.EingetragenerLebenspartner || A.Beziehungverhaeltnis == eStammbaumHelper.NichtEingetragenerLebenspartner)   ).ToList();

                L.Ergebnis.IsVerheiratet = personsFrau.Count > 0 || personsMann.Count > 0;
            }

            // nun die ehepartner zusammenfuegen
            var doppelteBeziehungen = new List<StammbaumPersonBeziehung>();
            // Only neighbouring relationships are compared: two in a row with swapped IDs count as
            // one pair, whatever their kind.
            for ( int i = 0; i < Eingaben.Beziehungen.Count - 1; i++ )
            {
                var currentBeziehung = Eingaben.Beziehungen[i];
                var nextBeziehung = Eingaben.Beziehungen[i + 1];

                // The entry with the decedent as ID1 is kept and the other removed; without the
                // decedent at ID1 in either, the second entry is removed.
                if ( currentBeziehung.ID1 == nextBeziehung.ID2 && currentBeziehung.ID2 == nextBeziehung.ID1 )
                {
                    if ( currentBeziehung.ID1 == Eingaben.ErblasserID )
                        doppelteBeziehungen.Add(nextBeziehung);
                    else if ( nextBeziehung.ID1 == Eingaben.ErblasserID )
                        doppelteBeziehungen.Add(currentBeziehung);
                    else
                        doppelteBeziehungen.Add(nextBeziehung);
                }
            }

            foreach ( StammbaumPersonBeziehung beziehung in doppelteBeziehungen )
            {
                Eingaben.Beziehungen.Remove(beziehung);
            }

            // The Eingaben decedent gets the parent label by sex, and its dead mark returns to the
            // value from before the run.
            Eingaben.getPersonByID(Eingaben.ErblasserID).Ergebnis.VerwandschaftsverhaeltnisDetail = (Eingaben.getPersonByID(Eingaben.ErblasserID).Geschlecht == eGeschlecht.Maennlich) ? eVerwandschaftsverhaeltnisDetail.Vater : eVerwandschaftsverhaeltnisDetail.Mutter;
            Eingaben.getPersonByID(Eingaben.ErblasserID)._Verstorben = erblasserWarVerstorben;

            // ergebnis
            Ergebnisse.ErgebnisListeKompakt.Clear();
            // Both result lists are filled with deep copies, so later changes to the input persons
            // do not reach them.
            Ergebnisse.ErgebnisListeVollstaendig.Clear();
            for ( int i = 0 ; i < ErgebnisListe.Count ; i++ )
            {
                var kopie = ErgebnisListe[i].DeepCopy();

                Ergebnisse.ErgebnisListeVollstaendig.Add(kopie);

                // The compact list takes persons whose share text differs from "--" and who are
                // neither dead nor declining.
                if ( kopie.Ergebnis.AnteilString != "--" && !kopie.Verstorben && !kopie.ErbeAusgeschlagen )
                {
                    Ergebnisse.ErgebnisListeKompakt.Add(kopie);
                }
                else
                {
                    if ( berlinerTestament )
                    {
                        // die beiden annahmen koennen wir aber nur machen wenn berlinertestament auch wirklich true ist!!!
                        // aus der eingabetechnik ergibt sich klar, dass fuer ehepartner E ( nur ehepartner, nicht der lebenspartner, logisch ) E.Verstorben == E.ErbeAusgeschlagen == false ist,
                        // sonst waere die vorbedingung nicht true und wir waeren hier nicht drin ( X ).

                        // erbordnung 1
                        if ( ErgebnisListe.Any(a => a.Ergebnis.Erbordnung == 1 && !a.Verstorben && !a.ErbeAusgeschlagen) )
                        {
                            // Among the remaining persons, the compact list also takes living,
                            // non-declining order-1 persons with a nonzero numerator, which under
                            // this regime marks a share they would have had, flagged with
                            // PflichtteilObwohlBerlinerTestament.
                            if ( kopie.Ergebnis.Erbordnung == 1 && !kopie.Verstorben && !kopie.ErbeAusgeschlagen )
                            {
                                if ( kopie.Ergebnis.AnteilZaehler != 0 )
                                {
                                    kopie.Ergebnis.PflichtteilObwohlBerlinerTestament = true;
                                    Ergebnisse.ErgebnisListeKompakt.Add(kopie);
                                }
                            }
                        }
                        // ergebnisse sind erbordnung2erbsystem, d.h. niemand aus der oberen erbordnung lebt und derjenige ist auch nicht ausschlagend
                        else if ( ErgebnisListe.Any(U => U.Ergebnis.Erbordnung == 2 && !U.Verstorben && !U.ErbeAusgeschlagen && kopie.Ergebnis.AnteilZaehler != 0) )
                        {
                            // When no living order-1 person exists, living order-2 persons are
                            // added the same way.
                            if ( kopie.Ergebnis.Erbordnung == 2 )
                            {
                                if ( !kopie.Verstorben && !kopie.ErbeAusgeschlagen )
                                {
                                    kopie.Ergebnis.PflichtteilObwohlBerlinerTestament = true;
                                    Ergebnisse.ErgebnisListeKompakt.Add(kopie);
                                }
                            }
                        }
                    }
                }
            }
            // Sorting on the negated ratio puts the largest share first.
            Ergebnisse.ErgebnisListeKompakt = Ergebnisse.ErgebnisListeKompakt.OrderBy(A => (double)A.Ergebnis.AnteilZaehler / (double)A.Ergebnis.AnteilNenner * -1).ToList();
            Ergebnisse.ErgebnisListeVollstaendig = Ergebnisse.ErgebnisListeVollstaendig.OrderBy(A => (double)A.Ergebnis.AnteilZaehler / (double)A.Ergebnis.AnteilNenner * -1).ToList();
            // Under the BerlinerTestament flag both lists are reversed after sorting.
            if ( berlinerTestament )
            {
                Ergebnisse.ErgebnisListeKompakt.Reverse();
                Ergebnisse.ErgebnisListeVollstaendig.Reverse();
            }

            ErstelleLegende();
        }

        /// <summary>
        /// Rebuilds the legend: the decedent entry is always added, since the decedent is not in
        /// ErgebnisListe, and every other entry appears only when some listed person has that
        /// colour.
        /// </summary>
        private void ErstelleLegende()
        {
            Ergebnisse.Legende.Clear();
            //  *erblasser
            Ergebnisse.Legende.Add(new ErbfolgergebnisseLegende()
            {
                Beschriftung = "Erblasser",
                Farbe = FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black
            });
            FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.DarkGray, "(vor) verstorben");
            FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Red, "Erbe ausgeschlagen");
            if ( Eingaben.ChooseColorBasedOnErbordnung )
            {
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green, "Ehepartner");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue, "Erbordnung 1");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Orange, "Erbordnung 2");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.SeaGreen, "Erbordnung 3");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.YellowGreen, "Erbordnung 4");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.HotPink, "Sonstige");
            }
            else
            {
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue, "Generation 0");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Orange, "Generation -1 ,1");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green, "Generation -2 ,2");
                FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColors.HotPink, "Generation -3 ,3");
            }
        }

        /// <summary>
        /// Walks down the child links depth first: true as soon as one child is neither dead nor
        /// declined, or has such a descendant further down. A living child who declined does not
        /// count itself, but its descendants do; no children gives false. A dead child with a
        /// living grandchild below it makes the result true.
        /// </summary>
        private bool HatLebendeNachkommen(StammbaumPerson person)
        {
            foreach ( int kindID in person.Kinder )
            {
                var I = getPersonByID(kindID);

                // 2.1	Kind ist am Leben
                if ( !I.Verstorben &&
                     !I.ErbeAusgeschlagen
                         )
                    return true;

                // 2.2	Kinder der Kinder
                if ( this.HatLebendeNachkommen(I) )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True when some parent is not marked dead while the person whose parents are checked has
        /// not declined, or when the same holds further up the parent links; no parents gives
        /// false.
        /// </summary>
        private bool HatLebendeVorfahren(StammbaumPerson person)
        {
            foreach ( int elternID in person.Eltern )
            {
                var I = getPersonByID(elternID);

                // Elternteil ist am Leben
                if ( !I.Verstorben &&
                     !person.ErbeAusgeschlagen
                         )
                    return true;

                // Eltern der Eltern
                if ( HatLebendeVorfahren(I) )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Appends one line to a log file only when the debug switch tested here is on, otherwise
        /// returns at once; the file is opened and closed on each call.
        /// </summary>
        private static void Log(string text)
        {
            if ( !Registrierung.IsFipoCalmeTiaDebug("max.beispiel") )
                return;

            using ( var writer = new FPStreamWriter(@"c:\del\fp.log", true) )
            {
                writer.WriteLine(text);
            }
        }

        /// <summary>
        /// Splits the share that reached person among the heirs directly below or above it. faktor
        /// is the denominator of that share: 1 for the decedent, and each split multiplies it by
        /// the number of heirs sharing. When living descendants exist, only the children's side is
        /// used; otherwise the share goes to the parents, and dead or declining heirs pass their
        /// part on by recursion. Each heir reached is marked relevant, together with the
        /// relationship that led to it.
        /// </summary>
        private void BerechneAnteile(int faktor, StammbaumPerson person, int gen)
        {
            // Depth goes up here and back down when the call runs to its end; relationships marked
            // in this call carry the current depth.
            kettennummer++;
            if ( besuchtePfade.Contains(aktuellerPfad) )
            {
                Erbfolge.Log("Skipping Berechne Anteile for " + person.Vorname + " gen: " + gen.ToString());
            }

            Erbfolge.Log("Berechne Anteile for " + person.Vorname + " gen: " + gen.ToString() + VerwandschaftsverhaeltnisDetailConverter.Convert(person.Ergebnis.VerwandschaftsverhaeltnisDetailZuKunde));

            // The shared path list is recorded before this person's ID is appended; a repeated
            // entry only changes the log output.
            besuchtePfade.Add(aktuellerPfad);
            aktuellerPfad.Add(person.ID);

            Func<List<int>, List<StammbaumPerson>> holePersonen = T => GetPersonen(T);

            // Descendants exclude parents: if any living, non-declining descendant exists, the
            // share goes down and the call returns without touching the parents.
            if ( this.HatLebendeNachkommen(person) )
            {
                var kinder = holePersonen(person.Kinder);
                // Children who are dead or declined with no living descendant drop out before
                // counting, so the share is split only among lines that still have an heir.
                kinder.RemoveAll(Q => IstKindWeggefallen(Q));

                foreach ( StammbaumPerson I in kinder )
                {
                    // Marks the child and the relationship between child and person as relevant,
                    // with the current depth.
                    I.Ergebnis.Erbfolgerelevant = true;

                    foreach ( StammbaumPersonBeziehung Struktur in Eingaben.Beziehungen )
                    {
                        if ( Struktur.ID1 == I.ID && Struktur.ID2 == person.ID
                             ||
                             Struktur.ID2 == I.ID && Struktur.ID1 == person.ID )
                        {
                            Struktur.Ergebnis.Erbfolgerelevant = true;
                            Struktur.Ergebnis.ErbfolgerelevantsKettennummer = kettennummer;
                        }
                    }

                    // A child whose Erbpfad already contains the current path list gets no share
                    // from this call.
                    if ( !I.Erbpfad.Contains(aktuellerPfad) )
                    {
                        // Each remaining child gets 1/(faktor x children): three children of the
                        // decedent get 1/3 each, and two children of one of them, if that one is
                        // dead, get 1/(3 x 2) = 1/6 each.
                        int zaehler = 1;
                        int nenner = faktor;
                        nenner *= kinder.Count;

                        if ( I.Ergebnis.AnteilNenner == 0 )
                        {
                            I.Ergebnis.AnteilZaehler = zaehler;
                            I.Ergebnis.AnteilNenner = nenner;
                        }
                        else
                        {
                            // A child reached again adds the new share: 1/6 plus 1/6 gives (1 x 6
                            // + 1 x 6)/36 = 12/36, which the reduction in Berechnen turns into
                            // 1/3.
                            int neuerNenner = nenner * I.Ergebnis.AnteilNenner;
                            int neuerZaehler = zaehler * I.Ergebnis.AnteilNenner + I.Ergebnis.AnteilZaehler * nenner;
                            I.Ergebnis.AnteilNenner = neuerNenner;
                            I.Ergebnis.AnteilZaehler = neuerZaehler;
                        }

                        // Records person as one of the child's predecessors in the split.
                        I.Erblasser.Add(person);

                        // A dead or declining child passes its share on to its own children with
                        // the combined factor; it still keeps its own fraction, which the later
                        // tests ignore through its dead or declined mark.
                        if ( I.Verstorben || I.ErbeAusgeschlagen )
                        {
                            BerechneAnteile(kinder.Count * faktor, I, gen - 1);
                        }
                    }
                }
                return;
            }

            // No living descendants: the share goes to the parents; with no parents the call ends
            // without giving anything.
            var eltern = holePersonen(person.Eltern);

            if ( eltern.Count == 0 )
                return;

            foreach ( StammbaumPerson I in eltern )
            {
                I.Ergebnis.Erbfolgerelevant = true;

                // A dead or declining parent with neither living ancestors nor living descendants
                // has its link left unmarked, though the parent itself is marked relevant.
                if ( ( I.Verstorben || I.ErbeAusgeschlagen ) && !HatLebendeVorfahren(I) && !this.HatLebendeNachkommen(I) )
                    continue;

                foreach ( StammbaumPersonBeziehung Struktur in Eingaben.Beziehungen )
                {
                    if ( Struktur.ID1 == I.ID && Struktur.ID2 == person.ID
                         ||
                         Struktur.ID2 == I.ID && Struktur.ID1 == person.ID )
                    {
                        Struktur.Ergebnis.Erbfolgerelevant = true;
                        Struktur.Ergebnis.ErbfolgerelevantsKettennummer = kettennummer;
                    }
                }
            }

            // Parents who are dead or declined with no living descendant drop out, the same rule
            // as for children.
            eltern.RemoveAll(Q => IstElternteilWeggefallen(Q));

            // When every parent has dropped out, the search continues above them.
            if ( eltern.Count == 0 )
            {
                eltern = holePersonen(person.Eltern);
                // A single parent gets the whole share passed on with an unchanged factor, and the
                // split continues from it.
                if ( eltern.Count == 1 )
                {
                    foreach ( StammbaumPerson elternteil in eltern )
                    {
                        BerechneAnteile(eltern.Count * faktor, elternteil, gen + 1);
                    }
                }
                else if ( eltern.Count == 2 )
                {
                    int erbordnungErstes = 99,
                        erbordnungZweites = 99;

                    {
                        int niedrigsteErbordnung = 99;
                        // Declared as null first so the lambda can call itself; it walks from a
                        // person through all its ancestors and keeps the lowest
                        // Ergebnis.Erbordnung among those alive or with living descendants.
                        Action<int> sucheNiedrigsteErbordnung = null; sucheNiedrigsteErbordnung = (testID) =>
                        {
                            StammbaumPerson testPerson = getPersonByID(testID);
                            // Persons count when not dead or when they have living descendants; a
                            // decline alone does not exclude them here.
                            if ( !testPerson.Verstorben || HatLebendeNachkommen(testPerson) )
                            {
                                if ( testPerson.Ergebnis.Erbordnung < niedrigsteErbordnung )
                                {
                                    niedrigsteErbordnung = testPerson.Ergebnis.Erbordnung;
                                }
                            }

                            // jump to parent from current node
                            foreach ( int j in testPerson.Eltern )
                            {
                                sucheNiedrigsteErbordnung(j);
                            }
                        };

                        // search for lowest erbordnung which is alive
                        sucheNiedrigsteErbordnung(eltern[0].ID); erbordnungErstes = niedrigsteErbordnung;
                        // The running minimum is reset so the second parent's side is measured on
                        // its own.
                        niedrigsteErbordnung = 99;

                        sucheNiedrigsteErbordnung(eltern[1].ID); erbordnungZweites = niedrigsteErbordnung;
                    }

                    // both dead or no "Erbordnung", return
                    if ( erbordnungErstes == 99 && erbordnungZweites == 99 )
                        return;

                    // The side with the lower order found gets the whole share with the factor
                    // unchanged; the other side gets nothing.
                    if ( erbordnungErstes < erbordnungZweites )
                    {
                        foreach ( StammbaumPerson elternteil in eltern )
                        {
                            if ( elternteil.ID == eltern[0].ID )
                            {
                                BerechneAnteile(faktor, elternteil, gen + 1);
                                break;
                            }
                        }
                    }
                    else if ( erbordnungErstes > erbordnungZweites )
                    {
                        foreach ( StammbaumPerson elternteil in eltern )
                        {
                            if ( elternteil.ID == eltern[1].ID )
                            {
                                BerechneAnteile(faktor, elternteil, gen + 1);
                                break;
                            }
                        }
                    }
                    else if ( erbordnungErstes == erbordnungZweites )
                    {
                        // Equal orders split the share between both parents' sides, each with the
                        // factor doubled.
                        foreach ( StammbaumPerson elternteil in eltern )
                        {
                            BerechneAnteile(eltern.Count * faktor, elternteil, gen + 1);
                        }
                    }
                    else throw new System.Exception("Grober Schnitzer in der Logik");
                }
                else throw new Exception("Denkfehler!");
            }
            else
            {
                // Remaining parents share the part equally: two living parents with factor 1 get
                // 1/2 each, and when one parent has dropped out the other gets 1/1.
                foreach ( StammbaumPerson I in eltern )
                {
                    I.Ergebnis.Erbfolgerelevant = true;

                    foreach ( StammbaumPersonBeziehung Struktur in Eingaben.Beziehungen )
                    {
                        if ( Struktur.ID1 == I.ID && Struktur.ID2 == person.ID
                             ||
                             Struktur.ID2 == I.ID && Struktur.ID1 == person.ID
                           )
                        {

                            Struktur.Ergebnis.Erbfolgerelevant = true;
                            Struktur.Ergebnis.ErbfolgerelevantsKettennummer = kettennummer;
                        }
                    }

                    int anzahlEltern = eltern.Count;
                    // A parent already holding person among its predecessors gets nothing more
                    // from this call; otherwise its numerator goes up by one and its denominator
                    // is set to parents x factor.
                    if ( !I.Erblasser.Contains(person) )
                    {
                        I.Erblasser.Add(person);
                        I.Ergebnis.AnteilZaehler++;
                        I.Ergebnis.AnteilNenner = anzahlEltern * faktor;
                    }

                    // A dead or declining parent that stayed in the split passes its part down:
                    // with the mother alive and the father dead but with another living child,
                    // each parent gets 1/2, the father's call goes to his children, the decedent
                    // drops out as dead without descendants, and the sibling gets 1/(2 x 1) = 1/2.
                    if ( I.Verstorben || I.ErbeAusgeschlagen )
                    {
                        BerechneAnteile(anzahlEltern * faktor, I, gen + 1);
                    }
                }
            }

            // Leaving the call undoes the depth and path entry made on entry.
            kettennummer--;
            aktuellerPfad.Remove(person.ID);
        }

        /// <summary>
        /// Empties stammbaum and fills it with just the given adult as person 1, the ID the rest of
        /// the class treats as the Kunde. Its relation lists start empty; later Add calls link
        /// others to it.
        /// </summary>
        public StammbaumPerson AddKunde(Kundenverwaltung.Erwachsener kunde)
        {
            this.stammbaum.Clear();
            this.stammbaum.Clear();

            var kundePerson = new StammbaumPerson() {Vorname = kunde.Vorname, Nachname = kunde.Nachname, Geschlecht = kunde.Ergebnisse.Geschlecht, Geburtsdatum = kunde.Geburtsdatum, ID = 1};
            this.stammbaum.Add(kundePerson);

            return kundePerson;
        }

        /// <summary>
        /// Links person to referenz according to typ, writing both directions, and gives either one
        /// an ID and a place in stammbaum when its ID is 0. The Contains guards add an ID to a list
        /// at most once, so repeating a call changes nothing. With Elternteil person becomes a
        /// parent of referenz, with Kind a child of referenz; partner and sibling links are
        /// symmetric, and any other typ only assigns IDs.
        /// </summary>
        public StammbaumPerson AddStammbaumPerson(StammbaumPerson referenz, StammbaumPerson person, eStammbaumHelper typ)
        {
            Action<List<int>> fuegePersonHinzu = liste =>
            {
                if ( !liste.Contains(person.ID) )
                    liste.Add(person.ID);
            };

            Action<List<int>> fuegeReferenzHinzu = liste =>
            {
                if ( !liste.Contains(referenz.ID) )
                    liste.Add(referenz.ID);
            };

            // New IDs are the list count plus one: with three persons listed a new one gets 4. A
            // new person is added before a new referenz, so the referenz gets the following
            // number.
            if ( person.ID == 0 )
            {
                person.ID = stammbaum.Count + 1;
                stammbaum.Add(person);
            }

            if ( referenz.ID == 0 )
            {
                referenz.ID = stammbaum.Count + 1;
                stammbaum.Add(referenz);
            }

            if ( typ == eStammbaumHelper.Elternteil )
            {
                fuegePersonHinzu(referenz.Eltern);
                fuegeReferenzHinzu(person.Kinder);
            }
            else if ( typ == eStammbaumHelper.Ehepartner )
            {
                fuegePersonHinzu(referenz.Ehepartner);
                fuegeReferenzHinzu(person.Ehepartner);
            }
            else if ( typ == eStammbaumHelper.EingetragenerLebenspartner )
            {
                fuegePersonHinzu(referenz.EingetrageneLebenspartner);
                fuegeReferenzHinzu(person.EingetrageneLebenspartner);
            }
            else if ( typ == eStammbaumHelper.NichtEingetragenerLebenspartner )
            {
                fuegePersonHinzu(referenz.NichtEingetrageneLebenspartner);
                fuegeReferenzHinzu(person.NichtEingetrageneLebenspartner);
            }
            else if ( typ == eStammbaumHelper.Geschwister )
            {
                fuegePersonHinzu(referenz.VollGeschwister);
                fuegeReferenzHinzu(person.VollGeschwister);

                foreach ( int geschwisterID in referenz.VollGeschwister )
                {
                    fuegePersonHinzu(referenz.VollGeschwister);
                    fuegeReferenzHinzu(person.VollGeschwister);
                }
            }
            else if ( typ == eStammbaumHelper.Kind )
            {
                fuegePersonHinzu(referenz.Kinder);
                fuegeReferenzHinzu(person.Eltern);
            }

            return person;
        }

        /// <summary>
        /// Both given persons become parents of referenz; no partner link between them is written.
        /// </summary>
        public void AddEltern(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson AnderesElternteilDesKindes)
        {
            AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Elternteil);
            AddStammbaumPerson(referenz, AnderesElternteilDesKindes, eStammbaumHelper.Elternteil);
        }

        /// <summary>
        /// Adds one parent to referenz and returns it.
        /// </summary>
        public StammbaumPerson AddElternteil(StammbaumPerson referenz, StammbaumPerson sbp, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Elternteil);
        }

        public StammbaumPerson AddEhepartner(StammbaumPerson referenz, StammbaumPerson sbp)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Ehepartner);
        }

        public StammbaumPerson AddEingetragenerLebenspartner(StammbaumPerson referenz, StammbaumPerson sbp)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.EingetragenerLebenspartner);
        }

        public StammbaumPerson AddNichtEingetragenerLebenspartner(StammbaumPerson referenz, StammbaumPerson sbp)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.NichtEingetragenerLebenspartner);
        }

        /// <summary>
        /// sbp becomes a child of referenz and of anderesElternteilDesKindes, so both end up in its
        /// parent list.
        /// </summary>
        public StammbaumPerson AddKind(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson anderesElternteilDesKindes)
        {
            AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Kind);
            AddStammbaumPerson(anderesElternteilDesKindes, sbp, eStammbaumHelper.Kind);

            return sbp;
        }

        /// <summary>
        /// sbp becomes a child of referenz alone.
        /// </summary>
        public StammbaumPerson AddKind(StammbaumPerson referenz, StammbaumPerson sbp, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Kind);
        }
        public StammbaumPerson AddGeschwister(StammbaumPerson referenz, StammbaumPerson sbp)
        {
            return AddStammbaumPerson(referenz, sbp, eStammbaumHelper.Geschwister);
        }
        /// <summary>
        /// Links sbp as a full sibling of GeschwisterVonTanteOnkel; its relation to referenz
        /// follows only through that person's links.
        /// </summary>
        public StammbaumPerson AddTanteOnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson GeschwisterVonTanteOnkel)
        {
            return AddStammbaumPerson(GeschwisterVonTanteOnkel, sbp, eStammbaumHelper.Geschwister);
        }
        /// <summary>
        /// sbp becomes a parent of KindVonGrosselternteil.
        /// </summary>
        public StammbaumPerson AddGroßelternteil(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindVonGrosselternteil)
        {
            return AddStammbaumPerson(KindVonGrosselternteil, sbp, eStammbaumHelper.Elternteil);
        }
        /// <summary>
        /// sbp becomes a parent of KindVonUrGrosselternteil.
        /// </summary>
        public StammbaumPerson AddUrGroßelternteil(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindVonUrGrosselternteil)
        {
            return AddStammbaumPerson(KindVonUrGrosselternteil, sbp, eStammbaumHelper.Elternteil);
        }
        /// <summary>
        /// sbp becomes a child of both KindWelchesKindHat and MutterDesKindes.
        /// </summary>
        public StammbaumPerson AddEnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindWelchesKindHat, StammbaumPerson MutterDesKindes)
        {
            AddStammbaumPerson(KindWelchesKindHat, sbp, eStammbaumHelper.Kind);
            AddStammbaumPerson(MutterDesKindes, sbp, eStammbaumHelper.Kind);

            return sbp;
        }

        /// <summary>
        /// sbp becomes a child of KindWelchesKindHat alone.
        /// </summary>
        public StammbaumPerson AddEnkel(StammbaumPerson referenz, StammbaumPerson sbp, StammbaumPerson KindWelchesKindHat, bool mirIstBewusstDassIchHierEinKindMitNurEinemElternteilErzeuge)
        {
            AddStammbaumPerson(KindWelchesKindHat, sbp, eStammbaumHelper.Kind);

            return sbp;
        }

        /// <summary>
        /// Adds a legend entry only when some person in ErgebnisListe has exactly that background
        /// colour, so the legend lists only colours actually in use.
        /// </summary>
        private void FuegeLegendeHinzu(FinanzplanerWPF.Common.Hilfsklassen.fpColor farbe, string beschriftung)
        {
            bool vorhanden = false;
            for ( int i = 0 ; i < ErgebnisListe.Count ; i++ )
            {
                if ( ErgebnisListe[i].Ergebnis.BackgroundColor == farbe )
                {
                    vorhanden = true;
                    break;
                }
            }

            if ( vorhanden )
                Ergebnisse.Legende.Add(new ErbfolgergebnisseLegende() { Beschriftung = beschriftung, Farbe = farbe });
        }

        /// <summary>
        /// Maps IDs to stammbaum persons in list order; an unknown ID yields a fresh unlinked
        /// person instead of null, so it still counts in the list length.
        /// </summary>
        private List<StammbaumPerson> GetPersonen(List<int> ids)
        {
            var liste = new List<StammbaumPerson>();
            foreach ( int id in ids )
            {
                liste.Add(getPersonByID(id));
            }

            return liste;
        }

        /// <summary>
        /// A child drops out of a split only when it is dead or declined and has no living,
        /// non-declining descendant to step in; a child that is alive and has not declined always
        /// stays.
        /// </summary>
        private bool IstKindWeggefallen(StammbaumPerson person)
        {
            if ( person.Verstorben || person.ErbeAusgeschlagen )
                return !this.HatLebendeNachkommen(person);

            return false;
        }

        /// <summary>
        /// Same rule for parents: a dead parent with other living descendants stays in the split,
        /// so its part can pass down to them.
        /// </summary>
        private bool IstElternteilWeggefallen(StammbaumPerson person)
        {
            if ( person.Verstorben || person.ErbeAusgeschlagen )
                return !this.HatLebendeNachkommen(person);

            return false;
        }
        #endregion
        #endregion
    }
}
