/*
 * Checks two notification mechanisms by driving them and recording what they report. The first is
 * the PropertyChanged event and the ObservePropertyChange callbacks of a KinderErgebnisse. The
 * second is the CollectionChanged event and the DeepCopy of an FpList.
 * ViewModelBase.DisablePropertyChanged is static, so the first test turns it on only inside
 * try/finally.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Xunit;

namespace Finanzplaner.Tests
{
    public class ViewModelBaseTests
    {
        [Fact]
        public void ChangesAreReportedUnlessDisabledAndObserversSeeOnlyRealChanges()
        {
            var ergebnisse = new KinderErgebnisse();
            var gemeldet = new List<string>();
            ergebnisse.PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);
            int beobachtet = 0;
            // The callback is tied to Kinderanzahl alone, and beobachtet counts how often it
            // fires.
            ergebnisse.ObservePropertyChange(() => ergebnisse.Kinderanzahl, () => beobachtet++);

            ergebnisse.Kinderanzahl = 2;
            Assert.Equal(new[] { "Kinderanzahl" }, gemeldet);
            Assert.Equal(1, beobachtet);

            // A change to another property must not reach the Kinderanzahl observer, so the count
            // stays at 1.
            ergebnisse.ZeigeHinweisSteuerklasse4 = eVisibility.Visible;
            Assert.Equal(1, beobachtet);

            // The flag is static, and the finally block turns it back off so a failing step cannot
            // leave events disabled for later tests.
            ViewModelBase.DisablePropertyChanged = true;
            try
            {
                ergebnisse.Kinderanzahl = 3;
            }
            finally
            {
                ViewModelBase.DisablePropertyChanged = false;
            }
            // No event was recorded while the flag was on, yet the value 3 was still stored.
            Assert.Equal(2, gemeldet.Count);
            Assert.Equal(3, ergebnisse.Kinderanzahl);

            // After RemoveEventHandlers the observer stays silent, but the PropertyChanged
            // subscription still reports and adds a third entry.
            ergebnisse.RemoveEventHandlers();
            ergebnisse.Kinderanzahl = 4;
            Assert.Equal(1, beobachtet);
            Assert.Equal(3, gemeldet.Count);
        }

        [Fact]
        public void FpListReportsEveryChangeAndDeepCopiesItsItems()
        {
            var liste = new FpList<KinderErgebnisse>();
            var aktionen = new List<NotifyCollectionChangedAction>();
            liste.CollectionChanged += (s, e) => aktionen.Add(e.Action);

            var erstes = new KinderErgebnisse { Kinderanzahl = 1 };
            liste.Add(erstes);
            ((IList)liste).Add(new KinderErgebnisse { Kinderanzahl = 2 });
            ((ICollection<KinderErgebnisse>)liste).Add(new KinderErgebnisse { Kinderanzahl = 3 });
            // RemoveAll drops the items holding 2 and 3 and raises one Remove per item, not one
            // event for the batch.
            Assert.Equal(2, liste.RemoveAll(k => k.Kinderanzahl > 1));
            Assert.Equal("Add Add Add Remove Remove", string.Join(" ", aktionen));

            FpList<KinderErgebnisse> kopie = liste.DeepCopy();
            Assert.Single(kopie);
            Assert.NotSame(erstes, kopie[0]);
            Assert.Equal(1, kopie[0].Kinderanzahl);
            // The copy holds a new object, so changing it to 5 leaves erstes at 1.
            kopie[0].Kinderanzahl = 5;
            Assert.Equal(1, erstes.Kinderanzahl);

            // Clear reports Reset, and the earlier copy keeps its own single item.
            liste.Clear();
            Assert.Equal(NotifyCollectionChangedAction.Reset, aktionen[aktionen.Count - 1]);
            Assert.Single(kopie);
        }
    }
}
