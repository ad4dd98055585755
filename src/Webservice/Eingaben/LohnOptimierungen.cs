/*
 * Converts the whole set of tax-favoured pay components between this serializable transfer object
 * and the core Finanzplaner.Kundenverwaltung.LohnOptimierungen. toFinanzplanerKern writes six
 * scalars by comparing each with the reference snapshot kopie. It then hands each of the seventeen
 * named components to LohnOptimierung.toFinanzplanerKern and finally rebuilds the core's list of
 * further components from scratch. fromFinanzplanerKern runs the other way and overwrites
 * everything here without any comparison. The field list, init and both conversion methods name
 * every component explicitly, so adding or renaming one means editing all four places.
 */
using Finanzplaner;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Transfer copy of the tax-favoured pay components: scalar settings, one LohnOptimierung per
    /// named component, and a free list of further components.
    /// </summary>
    [Serializable()]
    public class LohnOptimierungen
    {
        /// <summary>
        /// These six scalars map one to one onto the same-named core members. init does not set
        /// them, so a new instance holds the language defaults false, 0.0 and DateTime.MinValue.
        /// </summary>
        public bool onTopAktiv;

        public bool AusBruttoMoeglich;

        /// <summary>
        /// Nothing in this class ties ausBruttoAktiv to AusBruttoMoeglich. Each is copied on its
        /// own, so a true ausBruttoAktiv with AusBruttoMoeglich false passes through unchanged.
        /// </summary>
        public bool ausBruttoAktiv;

        public bool VertraglicheEntgeltoptimierungAusweisen;

        public double HonorarKostenAG;

        /// <summary>
        /// toFinanzplanerKern compares this with !=, which for DateTime checks ticks only. Two
        /// values with equal ticks but a different Kind therefore count as unchanged and are not
        /// written.
        /// </summary>
        public DateTime BeginnDerOptimierung;

        /// <summary>
        /// Each named component is converted into the core member of the same name. The pairing
        /// exists only in the explicit code of the conversion methods, with no lookup by name at
        /// run time.
        /// </summary>
        public LohnOptimierung Sachzuwendung37b;
        public LohnOptimierung Fehlgeldentschaedigungen;
        public LohnOptimierung bKV;

        public LohnOptimierung WarenUndBezingutschein;
        public LohnOptimierung GaragenGeld;

        public LohnOptimierung Erholungsbeihilfe;
        public LohnOptimierung Handykostenzuschuss;
        public LohnOptimierung Arbeitskleidung;
        public LohnOptimierung Werkzeuggeld;

        /// <summary>
        /// The two Verpflegungsmehraufwand entries are separate components with no link between
        /// them here, so both can be active at once as far as this class is concerned.
        /// </summary>
        public LohnOptimierung VerpflegungsmehraufwandSteuerfrei;
        public LohnOptimierung VerpflegungsmehraufwandPauschalSteuer;

        public LohnOptimierung Werbeflaechenmietvertrag;
        public LohnOptimierung Gesundheitsfuersorge;
        public LohnOptimierung Internetpauschale;
        public LohnOptimierung Kinderbetreuungszuschuss;
        public LohnOptimierung Essensgutscheine;
        public LohnOptimierung Fahrtkostenzuschuss;
        /// <summary>
        /// Order matters: both directions copy entries by position, so index i here becomes index i
        /// in the core list and vice versa.
        /// </summary>
        public List<LohnOptimierung> WeitereOptimierungen;

        public LohnOptimierungen()
        {
            init();
        }

        /// <summary>
        /// Gives every component an instance and the list an empty instance, so a constructed
        /// object has no null member. The copy methods below still handle members that were set to
        /// null later.
        /// </summary>
        public void init()
        {
            // Calling init on a used object resets every component and the list to empty
            // instances. The scalars keep their current values because init does not touch them.
            this.Sachzuwendung37b = new LohnOptimierung();
            this.Fehlgeldentschaedigungen = new LohnOptimierung();
            this.bKV = new LohnOptimierung();
            this.WarenUndBezingutschein = new LohnOptimierung();
            this.GaragenGeld = new LohnOptimierung();
            this.Erholungsbeihilfe = new LohnOptimierung();
            this.Handykostenzuschuss = new LohnOptimierung();
            this.Arbeitskleidung = new LohnOptimierung();
            this.Werkzeuggeld = new LohnOptimierung();
            this.VerpflegungsmehraufwandSteuerfrei = new LohnOptimierung();
            this.VerpflegungsmehraufwandPauschalSteuer = new LohnOptimierung();
            this.Werbeflaechenmietvertrag = new LohnOptimierung();
            this.Gesundheitsfuersorge = new LohnOptimierung();
            this.Internetpauschale = new LohnOptimierung();
            this.Kinderbetreuungszuschuss = new LohnOptimierung();
            this.Essensgutscheine = new LohnOptimierung();
            this.Fahrtkostenzuschuss = new LohnOptimierung();
            this.WeitereOptimierungen = new List<LohnOptimierung>();
        }

        /// <summary>
        /// Scalars follow the reference-copy rule. kopie is dereferenced for every component
        /// regardless of force_overwrite, so here kopie must be non-null even when forcing.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.LohnOptimierungen f, Finanzplaner.Kundenverwaltung.LohnOptimierungen kopie, bool force_overwrite)
        {
            // force_overwrite short-circuits each comparison, so kopie's scalars are read only
            // when it is false. Example: kopie.onTopAktiv false, this true and f false gives f
            // true. With this false and f true, f keeps true because nothing differs from kopie.
            if(force_overwrite || kopie.onTopAktiv != onTopAktiv) { f.onTopAktiv = onTopAktiv; }

            if (force_overwrite || kopie.AusBruttoMoeglich != AusBruttoMoeglich) { f.AusBruttoMoeglich = AusBruttoMoeglich; }

            if (force_overwrite || kopie.ausBruttoAktiv != ausBruttoAktiv) { f.ausBruttoAktiv = ausBruttoAktiv; }

            if (force_overwrite || kopie.VertraglicheEntgeltoptimierungAusweisen != VertraglicheEntgeltoptimierungAusweisen) { f.VertraglicheEntgeltoptimierungAusweisen = VertraglicheEntgeltoptimierungAusweisen; }

            // The comparison is exact, so 250.0 against 250.0000001 counts as a change and is
            // written.
            if (force_overwrite || kopie.HonorarKostenAG != HonorarKostenAG) { f.HonorarKostenAG = HonorarKostenAG; }

            if (force_overwrite || kopie.BeginnDerOptimierung != BeginnDerOptimierung) { f.BeginnDerOptimierung = BeginnDerOptimierung; }

            // Creating the target slot first means the nested call always receives a non-null
            // target.
            if (f.Sachzuwendung37b == null) { f.Sachzuwendung37b = new Finanzplaner.Rechner.LohnOptimierung(); }

            // The nested call always passes false. force_overwrite therefore never reaches the
            // components: they are compared against kopie's components even on a forced write.
            if (Sachzuwendung37b != null)
            {
                // The nested call reads kopie.Sachzuwendung37b without a null check, so each
                // component of kopie must be non-null too. A NullReferenceException here leaves f
                // with the scalars already written and the later components untouched.
                Sachzuwendung37b.toFinanzplanerKern(f.Sachzuwendung37b, kopie.Sachzuwendung37b, false);
            }
            else
            {
                // A null source component replaces f's component with a fresh default instance.
                // Everything f held there is discarded, not only what differed from kopie.
                f.Sachzuwendung37b = new Finanzplaner.Rechner.LohnOptimierung();
            }

            // Every further block repeats the same guard, delegate and reset steps for one
            // component. The blocks do not depend on each other, so their order only decides which
            // components are already updated in f when one of them throws.
            if (f.Fehlgeldentschaedigungen == null) { f.Fehlgeldentschaedigungen = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Fehlgeldentschaedigungen != null)
            {
                Fehlgeldentschaedigungen.toFinanzplanerKern(f.Fehlgeldentschaedigungen, kopie.Fehlgeldentschaedigungen, false);
            }
            else
            {
                f.Fehlgeldentschaedigungen = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.bKV == null) { f.bKV = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (bKV != null)
            {
                bKV.toFinanzplanerKern(f.bKV, kopie.bKV, false);
            }
            else
            {
                f.bKV = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.WarenUndBezingutschein == null) { f.WarenUndBezingutschein = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (WarenUndBezingutschein != null)
            {
                WarenUndBezingutschein.toFinanzplanerKern(f.WarenUndBezingutschein, kopie.WarenUndBezingutschein, false);
            }
            else
            {
                f.WarenUndBezingutschein = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.GaragenGeld == null) { f.GaragenGeld = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (GaragenGeld != null)
            {
                GaragenGeld.toFinanzplanerKern(f.GaragenGeld, kopie.GaragenGeld, false);
            }
            else
            {
                f.GaragenGeld = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Erholungsbeihilfe == null) { f.Erholungsbeihilfe = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Erholungsbeihilfe != null)
            {
                Erholungsbeihilfe.toFinanzplanerKern(f.Erholungsbeihilfe, kopie.Erholungsbeihilfe, false);
            }
            else
            {
                f.Erholungsbeihilfe = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Handykostenzuschuss == null) { f.Handykostenzuschuss = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Handykostenzuschuss != null)
            {
                Handykostenzuschuss.toFinanzplanerKern(f.Handykostenzuschuss, kopie.Handykostenzuschuss, false);
            }
            else
            {
                f.Handykostenzuschuss = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Arbeitskleidung == null) { f.Arbeitskleidung = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Arbeitskleidung != null)
            {
                Arbeitskleidung.toFinanzplanerKern(f.Arbeitskleidung, kopie.Arbeitskleidung, false);
            }
            else
            {
                f.Arbeitskleidung = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Werkzeuggeld == null) { f.Werkzeuggeld = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Werkzeuggeld != null)
            {
                Werkzeuggeld.toFinanzplanerKern(f.Werkzeuggeld, kopie.Werkzeuggeld, false);
            }
            else
            {
                f.Werkzeuggeld = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.VerpflegungsmehraufwandSteuerfrei == null) { f.VerpflegungsmehraufwandSteuerfrei = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (VerpflegungsmehraufwandSteuerfrei != null)
            {
                VerpflegungsmehraufwandSteuerfrei.toFinanzplanerKern(f.VerpflegungsmehraufwandSteuerfrei, kopie.VerpflegungsmehraufwandSteuerfrei, false);
            }
            else
            {
                f.VerpflegungsmehraufwandSteuerfrei = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.VerpflegungsmehraufwandPauschalSteuer == null) { f.VerpflegungsmehraufwandPauschalSteuer = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (VerpflegungsmehraufwandPauschalSteuer != null)
            {
                VerpflegungsmehraufwandPauschalSteuer.toFinanzplanerKern(f.VerpflegungsmehraufwandPauschalSteuer, kopie.VerpflegungsmehraufwandPauschalSteuer, false);
            }
            else
            {
                f.VerpflegungsmehraufwandPauschalSteuer = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Werbeflaechenmietvertrag == null) { f.Werbeflaechenmietvertrag = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Werbeflaechenmietvertrag != null)
            {
                Werbeflaechenmietvertrag.toFinanzplanerKern(f.Werbeflaechenmietvertrag, kopie.Werbeflaechenmietvertrag, false);
            }
            else
            {
                f.Werbeflaechenmietvertrag = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Gesundheitsfuersorge == null) { f.Gesundheitsfuersorge = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Gesundheitsfuersorge != null)
            {
                Gesundheitsfuersorge.toFinanzplanerKern(f.Gesundheitsfuersorge, kopie.Gesundheitsfuersorge, false);
            }
            else
            {
                f.Gesundheitsfuersorge = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Internetpauschale == null) { f.Internetpauschale = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Internetpauschale != null)
            {
                Internetpauschale.toFinanzplanerKern(f.Internetpauschale, kopie.Internetpauschale, false);
            }
            else
            {
                f.Internetpauschale = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Kinderbetreuungszuschuss == null) { f.Kinderbetreuungszuschuss = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Kinderbetreuungszuschuss != null)
            {
                Kinderbetreuungszuschuss.toFinanzplanerKern(f.Kinderbetreuungszuschuss, kopie.Kinderbetreuungszuschuss, false);
            }
            else
            {
                f.Kinderbetreuungszuschuss = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Essensgutscheine == null) { f.Essensgutscheine = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Essensgutscheine != null)
            {
                Essensgutscheine.toFinanzplanerKern(f.Essensgutscheine, kopie.Essensgutscheine, false);
            }
            else
            {
                f.Essensgutscheine = new Finanzplaner.Rechner.LohnOptimierung();
            }

            if (f.Fahrtkostenzuschuss == null) { f.Fahrtkostenzuschuss = new Finanzplaner.Rechner.LohnOptimierung(); }

            if (Fahrtkostenzuschuss != null)
            {
                Fahrtkostenzuschuss.toFinanzplanerKern(f.Fahrtkostenzuschuss, kopie.Fahrtkostenzuschuss, false);
            }
            else
            {
                f.Fahrtkostenzuschuss = new Finanzplaner.Rechner.LohnOptimierung();
            }

            // The target list is ensured and then emptied, so further components are rebuilt
            // wholesale on every call instead of being compared with kopie. An entry removed here
            // also disappears from f.
            if (f.WeitereOptimierungen == null) { f.WeitereOptimierungen = new FpList<Finanzplaner.Rechner.LohnOptimierung>(); }

            // The clear runs before the source list is checked, so a null WeitereOptimierungen
            // leaves the core with an empty list. Example: f holds three entries and the source is
            // null, giving zero entries afterwards.
            f.WeitereOptimierungen.Clear();

            if (WeitereOptimierungen != null)
            {
                // An empty source list also ends with an empty core list.
                // kopie.WeitereOptimierungen is never read, so nothing is merged with the
                // snapshot.
                for (int i = 0; i < WeitereOptimierungen.Count; i++)
                {
                    // A fresh core object receives only the fourteen transfer fields. Any core
                    // member outside those fourteen that the previous core entries carried is not
                    // taken over and starts at the default of a new
                    // Finanzplaner.Rechner.LohnOptimierung.
                    Finanzplaner.Rechner.LohnOptimierung optimierung = new Finanzplaner.Rechner.LohnOptimierung();
                    // The fresh object is both target and reference, and force is true, so every
                    // value of the entry is written. Entries must be non-null: a null entry throws
                    // with f's list already cleared and only partly refilled.
                    WeitereOptimierungen[i].toFinanzplanerKern(optimierung, optimierung, true);
                    f.WeitereOptimierungen.Add(optimierung);
                }
            }
        }

        /// <summary>
        /// Overwrites all scalars and every component from f without comparison. f and
        /// f.WeitereOptimierungen must be non-null, since the list is enumerated unchecked.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LohnOptimierungen f)
        {
            // Scalars are taken as they are, with no kopie and no force flag, so a value changed
            // locally since the last read is replaced by the core's value.
            this.onTopAktiv = f.onTopAktiv;
            this.AusBruttoMoeglich = f.AusBruttoMoeglich;
            this.ausBruttoAktiv = f.ausBruttoAktiv;
            this.VertraglicheEntgeltoptimierungAusweisen = f.VertraglicheEntgeltoptimierungAusweisen;
            this.HonorarKostenAG = f.HonorarKostenAG;
            // Assignment copies the whole DateTime, so its Kind comes along with the ticks.
            this.BeginnDerOptimierung = f.BeginnDerOptimierung;

            // A missing local component is created before filling, so a member left null does not
            // throw here.
            if (Sachzuwendung37b == null) { Sachzuwendung37b = new LohnOptimierung(); }
            // f.Sachzuwendung37b and every other core component must be non-null, since the nested
            // call reads its fields directly. A null one throws with the earlier components
            // already refreshed.
            this.Sachzuwendung37b.fromFinanzplanerKern(f.Sachzuwendung37b);
            if (Fehlgeldentschaedigungen == null) { Fehlgeldentschaedigungen = new LohnOptimierung(); }
            this.Fehlgeldentschaedigungen.fromFinanzplanerKern(f.Fehlgeldentschaedigungen);
            // In toFinanzplanerKern a null local component resets the core member. Here a null
            // local component is simply recreated and filled, so a completed call leaves no named
            // component null.
            if (bKV == null) { bKV = new LohnOptimierung(); }
            this.bKV.fromFinanzplanerKern(f.bKV);
            if (WarenUndBezingutschein == null) { WarenUndBezingutschein = new LohnOptimierung(); }
            this.WarenUndBezingutschein.fromFinanzplanerKern(f.WarenUndBezingutschein);
            if (GaragenGeld == null) { GaragenGeld = new LohnOptimierung(); }
            this.GaragenGeld.fromFinanzplanerKern(f.GaragenGeld);
            if (Erholungsbeihilfe == null) { Erholungsbeihilfe = new LohnOptimierung(); }
            this.Erholungsbeihilfe.fromFinanzplanerKern(f.Erholungsbeihilfe);
            if (Handykostenzuschuss == null) { Handykostenzuschuss = new LohnOptimierung(); }
            this.Handykostenzuschuss.fromFinanzplanerKern(f.Handykostenzuschuss);
            if (Arbeitskleidung == null) { Arbeitskleidung = new LohnOptimierung(); }
            this.Arbeitskleidung.fromFinanzplanerKern(f.Arbeitskleidung);
            if (Werkzeuggeld == null) { Werkzeuggeld = new LohnOptimierung(); }
            this.Werkzeuggeld.fromFinanzplanerKern(f.Werkzeuggeld);
            if (VerpflegungsmehraufwandSteuerfrei == null) { VerpflegungsmehraufwandSteuerfrei = new LohnOptimierung(); }
            this.VerpflegungsmehraufwandSteuerfrei.fromFinanzplanerKern(f.VerpflegungsmehraufwandSteuerfrei);
            if (VerpflegungsmehraufwandPauschalSteuer == null) { VerpflegungsmehraufwandPauschalSteuer = new LohnOptimierung(); }
            this.VerpflegungsmehraufwandPauschalSteuer.fromFinanzplanerKern(f.VerpflegungsmehraufwandPauschalSteuer);
            if (Werbeflaechenmietvertrag == null) { Werbeflaechenmietvertrag = new LohnOptimierung(); }
            this.Werbeflaechenmietvertrag.fromFinanzplanerKern(f.Werbeflaechenmietvertrag);
            if (Gesundheitsfuersorge == null) { Gesundheitsfuersorge = new LohnOptimierung(); }
            this.Gesundheitsfuersorge.fromFinanzplanerKern(f.Gesundheitsfuersorge);
            if (Internetpauschale == null) { Internetpauschale = new LohnOptimierung(); }
            this.Internetpauschale.fromFinanzplanerKern(f.Internetpauschale);
            if (Kinderbetreuungszuschuss == null) { Kinderbetreuungszuschuss = new LohnOptimierung(); }
            this.Kinderbetreuungszuschuss.fromFinanzplanerKern(f.Kinderbetreuungszuschuss);
            if (Essensgutscheine == null) { Essensgutscheine = new LohnOptimierung(); }
            this.Essensgutscheine.fromFinanzplanerKern(f.Essensgutscheine);
            if (Fahrtkostenzuschuss == null) { Fahrtkostenzuschuss = new LohnOptimierung(); }
            this.Fahrtkostenzuschuss.fromFinanzplanerKern(f.Fahrtkostenzuschuss);
            // The list is emptied and rebuilt from f's entries. It then holds only new transfer
            // objects, never f's own entries, and its previous content is lost.
            if (WeitereOptimierungen == null) { WeitereOptimierungen = new List<LohnOptimierung>(); }
            // The list is emptied before f.WeitereOptimierungen is read, so if that list is null
            // the exception leaves this list empty rather than holding its old entries.
            this.WeitereOptimierungen.Clear();

            foreach (Finanzplaner.Rechner.LohnOptimierung w in f.WeitereOptimierungen)
            {
                LohnOptimierung neue = new LohnOptimierung();
                // Round-trip example: a core list with two entries yields two new transfer objects
                // here in the same order. Pushing them back with toFinanzplanerKern then creates
                // two fresh core entries rather than updating the old ones.
                neue.fromFinanzplanerKern(w);
                WeitereOptimierungen.Add(neue);
            }

        }
    }
}
