/*
 * Keeps the list of Immobilie objects for one case (Fall), along with operations that work across
 * the whole list. These include adding items with a fresh FP24ID, removing items by ID, counting
 * active buildings and plots, reporting a combined active state, and building labels. Removing
 * items also clears links to them from the case's loans, provisions and assets, then has the case
 * refresh its insured risks; this link work happens only when a case is attached.
 * UpdateImmobilieHausrat carries each apartment's contents-insurance answer over to the matching
 * insured-risk entries of the case's other insurances. DeepCopy duplicates the list but leaves the
 * case detached.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner
{
    public sealed class Immobilien : ViewModelBase, Finanzplaner.Common.Interfaces.IListObject<Immobilie>
    {
        public Immobilien()
        {
            
        }

        /// <summary>
        /// Attaches the case. AddItem, the removal methods, OnFallChanged and
        /// UpdateImmobilieHausrat reach it through mFall.
        /// </summary>
        public Immobilien(Kundenverwaltung.Fall fall)
        {
            mFall = fall;
        }

        /// <summary>
        /// An empty list returns false. Otherwise every item is tallied as active or inactive, and
        /// the result is true if all are active, false if none are, and null for a mix. For
        /// example, three items with two active and one inactive give 2 and 1, which matches
        /// neither rule, so the result is null.
        /// </summary>
        public bool? GetAktivStatus()
        {
            if (Liste.Count == 0) return false;
            int iAllActive = 0;
            int iAllInactive = 0;

            for (int i = 0; i < Liste.Count; i++)
            {
                if (Liste[i].Aktiv)
                    iAllActive++;
                else
                    iAllInactive++;              
            }

            if (iAllActive > 0 && iAllInactive == 0) return true;
            if (iAllInactive > 0 && iAllActive == 0) return false;

            return null;
        }

        public void SetAktiv(bool value)
        {
            // Every item except the last is switched while StopCalculation is true. A one-item
            // list goes straight to the else branch, and an empty list skips the loop entirely.
            ViewModelBase.StopCalculation = true;
            for (int i = 0; i < Liste.Count; i++)
            {
                if (i < Liste.Count - 1)
                {
                    Liste[i].Aktiv = value;
                }
                else
                {
                    // The flag is cleared before the last item, so only the last item's
                    // assignments run with StopCalculation false. Assigning !value and then value
                    // makes the final assignment differ from the one before it, even when the item
                    // already held value.
                    ViewModelBase.StopCalculation = false;
                    Liste[i].Aktiv = !value;
                    Liste[i].Aktiv = value;
                }
            }            
            // Cleared here as well, so that a list too short to reach the else branch still ends
            // with StopCalculation false.
            ViewModelBase.StopCalculation = false;
        }

        private Kundenverwaltung.Fall mFall;
        /// <summary>
        /// JsonIgnore keeps Json.NET from serializing the case reference.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Kundenverwaltung.Fall Fall
        {
            get
            {
                return mFall;
            }
            set
            {
                mFall = value;
            }
        }

        /// <summary>
        /// In dieser Methode wird der Haustrat mit Daten der ggf. in der Immobilie vorhandenen Wohnungen aktualisiert.
        /// Wenn die Haushaltsversicherung einer Wohnung gelöscht wird, muss dies auch im Bezug auf den Haustrat geschehen.
        /// </summary>
        /// <param name="immo"></param>
        public void UpdateImmobilieHausrat(Immobilie immo)
        {           
            // Work happens only for an active building with at least one apartment and a non-zero
            // owner-use share. mFall must be set, because its SonstigeVersicherungen list is read
            // below.
            if (immo.Wohnungen == null || immo.Wohnungen.Count == 0 || !immo.Aktiv || !immo.isGebaeude() ||
                immo.AnteilEigennutzung == 0) return;
            
            foreach (Wohnung wohnung in immo.Wohnungen)
            {
                Wohnung w = wohnung;
                List<Kundenverwaltung.SonstigeVersicherung> srvs = mFall.SonstigeVersicherungen.Liste;
                // Every insurance of the case is scanned for every apartment, so the cost grows
                // with apartments × insurances × insured objects.
                foreach (Kundenverwaltung.SonstigeVersicherung srv in srvs)
                {
                    foreach (VersicherteRisikoEintrag vr in srv.Leistungen.VersichertesRisiko.Objekte)
                    {
                        // An insured-risk entry belongs to the apartment when its ObjectFP24ID
                        // equals the apartment's FP24ID.
                        if (w.FP24ID == vr.ObjectFP24ID)
                        {
                            if (w.AbsichgerungHausrat == eJaNeinUnbekannt.Ja)
                            {
                                vr.Aktiv = true;
                                break;
                            }
                            else if (w.AbsichgerungHausrat == eJaNeinUnbekannt.Nein || w.AbsichgerungHausrat == eJaNeinUnbekannt.keineAngabe)
                            {
                                vr.Aktiv = false;
                                break;
                            }
                            // Any other answer leaves the entry as it is. In every matching case
                            // the break ends the scan of this insurance's objects, so only the
                            // first matching entry per insurance is updated, and the outer loop
                            // moves on to the next insurance.
                            break;
                        }
                    }
                }               
            }           
        }   

        public IEnumerable<Immobilie> Liquide
        {
            get
            {
                // Evaluated lazily, reading Liste live on each enumeration. It yields active items
                // that are not plots, in list order.
                for (int i = 0; i < Liste.Count; i++)
                {
                    if (Liste[i].Aktiv && Liste[i].isGrundstueck() == false)
                        yield return Liste[i];
                    else
                        continue;
                }
                yield break;
            }
        }

        /// <summary>
        /// Die ID der Immobilie, die in der Oberfläche ausgewählt wurde.
        /// </summary>
        private int mSelectedImmobilieId = 0;
        /// <summary>
        /// The guard only skips writing an equal value; no change notification is raised.
        /// </summary>
        public int SelectedImmobilieId
        {
            get
            {
                return mSelectedImmobilieId;
            }
            set
            {
                if (value != mSelectedImmobilieId)
                {
                    mSelectedImmobilieId = value;
                }
            }
        }


        public void OnFallChanged()
        {
            // Copies the case's forecast date onto every item; without a case the items are left
            // unchanged.
            if (mFall != null)
            {
                foreach (Immobilie immobilie in Liste)
                {
                    immobilie.Prognosedatum = mFall.Prognosedatum;
                }
            }
        } 

        private Immobilie mSelectedImmobilie;
        public Immobilie SelectedImmobilie
        {
            get
            {
                // Never returns null: a missing selection is replaced by a new, empty Immobilie,
                // and the setter ignores null.
                if (mSelectedImmobilie == null)
                    mSelectedImmobilie = new Immobilie();
                return mSelectedImmobilie;
            }
            set
            {
                if (value != null)
                    mSelectedImmobilie = value;
             }
        }

        public string Beschriftung
        {
            get
            {
                // Only a count of exactly 1 takes the singular form. Zero gives "Immobilien (0
                // Einträge)" and three gives "Immobilien (3 Einträge)".
                return Liste.Count == 1 ? "Immobilien (1 Eintrag)" : "Immobilien (" + Liste.Count.ToString("0") + " Einträge)";
            }
        }



        public string BeschriftungShort
        {
            get
            {
                return Liste.Count == 1 ? "Immobilien (1)" : "Immobilien (" + Liste.Count.ToString("0") + ")";
            }
        }

        private FpList<Immobilie> mListe = new FpList<Immobilie>(30);
        /// <summary>
        /// Liste aller Immobilien.
        /// </summary>
        [XMLParser(0, 1)]
        public FpList<Immobilie> Liste
        {
            get
            {
                return mListe;
            }
            set
            {
                if (value != mListe)
                {                    
                    mListe = value;
                    OnPropertyChanged("Liste");
                }
            }
        }

        /// <summary>
        /// Methode, um eine neue Immobilie zu der <code>Liste</code> hinzuzufügen.
        /// </summary>
        /// <param name="item">Die neue Immobilie.</param>
        public Immobilie AddItem(Immobilie item = null)
        {
            Immobilie newItem = item;
            // With no argument, a new item with Objektart keineAngabe is created.
            if (newItem == null)
                newItem = new Immobilie() { Objektart = eImmobilieObjektart.keineAngabe};

            // A new GUID is assigned even to an item that was passed in, replacing any FP24ID it
            // had.
            newItem.FP24ID = System.Guid.NewGuid().ToString();
            newItem.Ergebnisse.FehlerListe = newItem.CheckImmobilieFehler();
            if (mFall != null)
            {
                // Adding a property switches the case's ImmobilienBeruecksichtigen to Ja, and the
                // new item takes over the case's Anonymous setting.
                if (mFall.ImmobilienBeruecksichtigen != eJaNeinUnbekannt.Ja)
                {
                    mFall.ImmobilienBeruecksichtigen = eJaNeinUnbekannt.Ja;
                }

                newItem.Anonymous = mFall.Anonymous;
            }
            // The item is added to the field directly, so the Liste setter's OnPropertyChanged
            // does not fire.
            mListe.Add(newItem);
            return newItem;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            // Returns true if at least one item was removed; items that share the ID are all
            // removed.
            int iRemoved = RemoveItemsByIDs(new List<string>() { fp24Id });
            return iRemoved > 0;
        }

        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            // The count tells how many items matched. Loan and risk links are detached only when
            // something was actually removed.
            int iRemoved = mListe.RemoveAll(n => listOfIds.Contains(n.FP24ID));
            if (iRemoved > 0)
            {
                DetachConnectedImmobilienDarlehen(listOfIds);
                DetachConnectedVersicherteRisiken(listOfIds);                
            }
            
            if (mFall != null)
            {
                // This refresh runs whenever a case is attached, even if nothing was removed.
                mFall.UpdateVersicherteRisiken();
            }
            return iRemoved;
        }

        public int DetachConnectedImmobilienDarlehen(List<string> listOfIds)
        {
            if (mFall == null) return 0;
            // Select is lazy, so Count() is what forces the projection, and with it the
            // assignment, to run for every loan. The returned number is therefore the total loan
            // count of the case, not the number of loans detached. Only loans of type
            // ImmobilienDarlehen have their link cleared, and it is set to null.
            return mFall.Darlehen.Liste.Select(n =>
            {
                if (listOfIds.Contains(n.Eingaben.ImmobilienFP24ID))
                {
                    if(n.Eingaben.DarlehenTyp == eDarlehenTyp.ImmobilienDarlehen)
                        n.Eingaben.ImmobilienFP24ID = null;
                }
                return n;
            }).Count();
        }

        public void DetachConnectedVersicherteRisiken(List<string> listOfIds)
        {
            if (mFall == null) return;
            // The same forced-Select pattern is used for provisions and then assets. Their
            // matching links are set to string.Empty, whereas loan links are set to null.
            mFall.Vorsorgen.Liste.Select(n =>
            {
                if (listOfIds.Contains(n.FinanzAnalyseNormZuordnung.ImmobilienFP24ID))
                {
                    n.FinanzAnalyseNormZuordnung.ImmobilienFP24ID = string.Empty;
                }
                return n;
            }).Count();
            mFall.Vermoegenswerte.Liste.Select(n =>
            {
                if (listOfIds.Contains(n.FinanzAnalyseNormZuordnung.ImmobilienFP24ID))
                {
                    n.FinanzAnalyseNormZuordnung.ImmobilienFP24ID = string.Empty;
                }
                return n;
            }).Count();
        }

        /// <summary>
        /// Gibt die Anzahl der Immobilien zurück.
        /// </summary>
        public int GetAnzahlImmobilien()
        {
            int result = 0;
            // Counts only items that are active and return true from isGebaeude; inactive items
            // are skipped first.
            for (int i = 0; i < mListe.Count; i++)
            {
                if (mListe[i].Aktiv == false)
                    continue;

                if (mListe[i].isGebaeude())
                {
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Gibt die Anzahl der Grundstücke zurück.
        /// </summary>
        public int GetAnzahlGrundstuecke()
        {
            int result = 0;
            // The same pattern as the building count, but it counts active items for which
            // isGrundstueck is true.
            foreach (Immobilie immo in mListe)
            {
                if (immo.Aktiv == false)
                    continue;
                if (immo.isGrundstueck())
                {
                    result++;
                }
            }
            return result;
        }



        /// <summary>
        /// Erstellt einen "tiefen" Kopie eines <code>Immobilien</code>-Objektes und aller darin enthaltenen anderen <code>Immobilie</code>- Objekte.
        /// </summary>
        public Immobilien DeepCopy()
        {      
            // Only the list is copied, through FpList.DeepCopy. Because the copy has no case,
            // AddItem, RemoveItemsByIDs and OnFallChanged skip their case work on it, and
            // UpdateNachFallGeladen needs Fall assigned first. SelectedImmobilieId stays 0, and
            // SelectedImmobilie is recreated empty the first time it is read.
            Immobilien copy = new Immobilien();
            copy.mListe = mListe.DeepCopy();
            copy.mFall = null;
            copy.mSelectedImmobilie = null;

            return copy;
        }

        public void UpdateNachFallGeladen()
        {
            foreach (Immobilie i in Liste)
            {
                // The forecast date is assigned before each item's own update, so that update runs
                // with the case's date already in place.
                i.Prognosedatum = Fall.Prognosedatum;
                i.UpdateNachFallGeladen();
            }
        }
    }
}
