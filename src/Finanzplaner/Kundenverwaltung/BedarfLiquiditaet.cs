/*
 * Keeps a household's monthly expense lines in one list, offers the seventeen standard lines as
 * properties, and adds the lines up for today and for retirement. Every standard property goes
 * through Posten, which finds its line by a tag or else by its label and creates a zero line if
 * neither exists, so reading a property can make the list grow. SetzeBeispiel fills the list with
 * untagged sample lines, which the properties later find by label and then tag. Two further
 * incomes with labels are kept beside the list, and DeepCopy copies every line.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Linq;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The monthly liquidity need of a household, as a list of expenses today and in retirement
    /// (model of the liquidity-need calculator; the view of the same name is another class). The
    /// standard expense lines are reached by name; a line missing from the list is added on access.
    /// </summary>
    public sealed class BedarfLiquiditaet : ViewModelBase, IDeepCopy<BedarfLiquiditaet>
    {
        /// <summary>
        /// Starts as an empty list, so a new model has no lines until a standard property is read
        /// or SetzeBeispiel runs.
        /// </summary>
        private FpList<BedarfLiquiditaetZahlung> _zahlungen = new FpList<BedarfLiquiditaetZahlung>();

        public BedarfLiquiditaet()
        {
        }

        [XMLParser(0, 1, "")]
        public FpList<BedarfLiquiditaetZahlung> Zahlungen
        {
            get => this._zahlungen;
            set
            {
                // Assigning a different list raises PropertyChanged for Zahlungen, and from then
                // on the standard properties look only in the new list.
                if (Equals(value, this._zahlungen))
                    return;
                this._zahlungen = value;
                OnPropertyChanged(nameof(Zahlungen));
            }
        }

        /// <summary>
        /// The second argument matters only when the line has to be created, where it sets whether
        /// the line counts in retirement; an existing line keeps its own setting.
        /// </summary>
        public BedarfLiquiditaetZahlung Wohnen => Posten("Wohnen (Miete / Eigenheimfinanzierung)", true);

        public BedarfLiquiditaetZahlung Nebenkosten => Posten("Nebenkosten Wohnen", true);

        public BedarfLiquiditaetZahlung LebenshaltungskostenSelbst => Posten("Lebenshaltungskosten", true);

        public BedarfLiquiditaetZahlung LebenshaltungskostenKinder => Posten("Lebenshaltungskosten Kinder", false);

        public BedarfLiquiditaetZahlung Mobilitaet => Posten("Mobilität", true);

        public BedarfLiquiditaetZahlung Krankenversicherungskosten => Posten("Zusätzliche Krankenversicherungskosten", true);

        public BedarfLiquiditaetZahlung Urlaub => Posten("Urlaub", true);

        public BedarfLiquiditaetZahlung Hobbys => Posten("Hobbys", true);

        public BedarfLiquiditaetZahlung AnsparratenKurzMittelfristig => Posten("Ansparraten kurz- bis mittelfristig", false);

        public BedarfLiquiditaetZahlung AnsparratenAltersvorsorge => Posten("Ansparraten Altersvorsorge", false);

        public BedarfLiquiditaetZahlung Sachversicherungen => Posten("Sachversicherungen", true);

        public BedarfLiquiditaetZahlung Personenversicherungen => Posten("Personenversicherungen", true);

        public BedarfLiquiditaetZahlung Unterhaltsverpflichtungen => Posten("Unterhaltsverpflichtungen", false);

        public BedarfLiquiditaetZahlung DarlehenVerbindlichkeiten => Posten("Darlehen / Verbindlichkeiten", false);

        public BedarfLiquiditaetZahlung BewirtschaftungskostenFremdgenutzteImmobilie => Posten("Bewirtschaftungskosten fremdgenutzte Immobilie", true);

        public BedarfLiquiditaetZahlung SummeAusgabenKosum => Posten("Konsum", true);

        public BedarfLiquiditaetZahlung SonstigeAusgaben => Posten("Sonstige regelmäßige Ausgaben", true);

        private BedarfLiquiditaetZahlung Posten(string beschriftung, bool relevantImRuhestand)
        {
            // Two passes: first a line already tagged with this label, whatever its own label now
            // reads; then an untagged line whose label matches. The second pass skips tagged
            // lines, so a line tagged for another standard item is not taken over because of its
            // label.
            BedarfLiquiditaetZahlung zahlung = this._zahlungen.FirstOrDefault(z => z.Standardposten == beschriftung)
                ?? this._zahlungen.FirstOrDefault(z => z.Standardposten == null && z.Beschriftung == beschriftung);
            // No PropertyChanged is raised here when a missing line is created and added.
            if (zahlung == null)
            {
                zahlung = new BedarfLiquiditaetZahlung(beschriftung, 0, relevantImRuhestand);
                this._zahlungen.Add(zahlung);
            }
            // From now on the first pass finds this line, even after the user edits its label.
            // Example: after SetzeBeispiel the line "Urlaub" is untagged; the first read of Urlaub
            // finds it in the second pass and tags it.
            zahlung.Standardposten = beschriftung;
            return zahlung;
        }

        /// <summary>
        /// Lines with Aktiv false drop out of both sums; an empty list gives 0.
        /// </summary>
        public double SummeHeute => this._zahlungen.Where(z => z.Aktiv).Sum(z => z.BetragHeute);

        /// <summary>
        /// The retirement sum needs both flags, so a line not relevant in retirement, such as the
        /// children's costs in the sample, is left out even when it is active.
        /// </summary>
        public double SummeRuhestand => this._zahlungen.Where(z => z.Aktiv && z.RelevantImRuhestand).Sum(z => z.BetragRuhestand);

        /// <summary>
        /// The sample household: the standard lines with typical monthly amounts.
        /// </summary>
        public void SetzeBeispiel()
        {
            // The lines are replaced, not merged, so any lines of the user's own are gone
            // afterwards.
            this._zahlungen.Clear();
            // The sample amounts add up to 3390 a month, and the lines flagged as relevant in
            // retirement make up 2790 of that; what the sums return also depends on each line's
            // Aktiv flag and amount fields.
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Wohnen (Miete / Eigenheimfinanzierung)", 900, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Nebenkosten Wohnen", 250, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Lebenshaltungskosten", 600, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Lebenshaltungskosten Kinder", 300, false));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Mobilität", 350, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Zusätzliche Krankenversicherungskosten", 0, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Urlaub", 150, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Hobbys", 100, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Ansparraten kurz- bis mittelfristig", 100, false));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Ansparraten Altersvorsorge", 200, false));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Sachversicherungen", 60, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Personenversicherungen", 80, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Unterhaltsverpflichtungen", 0, false));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Darlehen / Verbindlichkeiten", 0, false));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Bewirtschaftungskosten fremdgenutzte Immobilie", 0, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Konsum", 200, true));
            this._zahlungen.Add(new BedarfLiquiditaetZahlung("Sonstige regelmäßige Ausgaben", 100, true));
            // The list object stays the same, so the change is reported by hand for views bound to
            // Zahlungen.
            OnPropertyChanged(nameof(Zahlungen));
        }

        /// <summary>
        /// Two further monthly net incomes of the household beside the expense lines, each with its
        /// label (the old case files carry them as WEITERE_EINNAHMEN_1 and _2).
        /// </summary>
        private double _weitereNettoEinnahmen1;

        [XMLParser(0, 1, "")]
        public double WeitereNettoEinnahmen1
        {
            get => this._weitereNettoEinnahmen1;
            set
            {
                if (Equals(value, this._weitereNettoEinnahmen1))
                    return;
                this._weitereNettoEinnahmen1 = value;
                OnPropertyChanged(nameof(WeitereNettoEinnahmen1));
            }
        }

        private string _weitereNettoEinnahmen1Beschreibung;

        [XMLParser(0, 1, "")]
        public string WeitereNettoEinnahmen1Beschreibung
        {
            get => this._weitereNettoEinnahmen1Beschreibung;
            set
            {
                if (Equals(value, this._weitereNettoEinnahmen1Beschreibung))
                    return;
                this._weitereNettoEinnahmen1Beschreibung = value;
                OnPropertyChanged(nameof(WeitereNettoEinnahmen1Beschreibung));
            }
        }

        private double _weitereNettoEinnahmen2;

        [XMLParser(0, 1, "")]
        public double WeitereNettoEinnahmen2
        {
            get => this._weitereNettoEinnahmen2;
            set
            {
                if (Equals(value, this._weitereNettoEinnahmen2))
                    return;
                this._weitereNettoEinnahmen2 = value;
                OnPropertyChanged(nameof(WeitereNettoEinnahmen2));
            }
        }

        private string _weitereNettoEinnahmen2Beschreibung;

        [XMLParser(0, 1, "")]
        public string WeitereNettoEinnahmen2Beschreibung
        {
            get => this._weitereNettoEinnahmen2Beschreibung;
            set
            {
                if (Equals(value, this._weitereNettoEinnahmen2Beschreibung))
                    return;
                this._weitereNettoEinnahmen2Beschreibung = value;
                OnPropertyChanged(nameof(WeitereNettoEinnahmen2Beschreibung));
            }
        }

        public BedarfLiquiditaet DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            BedarfLiquiditaet output = (BedarfLiquiditaet)this.MemberwiseClone();
            // A fresh list of copied lines, so changing an amount or flag in the copy leaves this
            // model's lines alone; the two incomes and their labels come over with
            // MemberwiseClone. The list is read without a null check, so it must be set.
            output._zahlungen = new FpList<BedarfLiquiditaetZahlung>();
            foreach (BedarfLiquiditaetZahlung z in this._zahlungen)
                output._zahlungen.Add(z.DeepCopy());
            return output;
        }
    }
}
