using System.Linq;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The advice manager as its view model runs it: topics with tasks, Update lists the tasks of
    /// all topics by the topics' priority.
    /// </summary>
    public class BeratungsmanagerTests
    {
        [Fact]
        public void AufgabenStehenNachPrioritaetDerThemen()
        {
            var manager = new Beratungsmanager();
            manager.SetzeBeispiel();
            var spaet = new BeratungsmanagerThema { ID = 2, Prio = 2, Beschreibung = "Kfz" };
            manager.Eingaben.Themen.Insert(0, new BeratungsmanagerThema { ID = 3, Prio = 5, Beschreibung = "Reise" });
            manager.Eingaben.Themen.Insert(0, spaet);
            spaet.AddAufgabe("Fahrzeugschein kopieren", manager.Eingaben);

            manager.Update();

            // Versorgungsstatus (Prio 1, four tasks), Kfz (2, one), Hausrat (3, three); Reise has none.
            Assert.Equal(8, manager.Ergebnisse.Aufgaben.Count);
            Assert.Equal(new[] { "Versorgungsstatus", "Versorgungsstatus", "Versorgungsstatus", "Versorgungsstatus", "Kfz", "Hausrat", "Hausrat", "Hausrat" },
                manager.Ergebnisse.Aufgaben.Select(a => a.Thema));
            // The new task takes the next id above those of all topics (the sample's are 0 and 1).
            Assert.Equal(2, spaet.ThemaAufgaben.Single().ID);
        }

        [Fact]
        public void GespeicherteThemenLadenMitIhrenAufgabenWieder()
        {
            // The screen's Speichern and Laden buttons: Save writes the inputs to a file, Load
            // reads them into a cleared manager and lists the tasks again.
            var manager = new Beratungsmanager();
            manager.SetzeBeispiel();
            manager.Eingaben.Themen[1].ThemaAufgaben[0].Bemerkungen = "Police liegt vor";
            string datei = System.IO.Path.GetTempFileName();
            try
            {
                manager.Save(datei);
                var geladen = new Beratungsmanager();
                geladen.Load(datei);

                Assert.Equal(new[] { "Versorgungsstatus", "Hausrat" }, geladen.Eingaben.Themen.Select(t => t.Beschreibung));
                Assert.Equal(new[] { 1, 3 }, geladen.Eingaben.Themen.Select(t => t.Prio));
                Assert.Equal(7, geladen.Ergebnisse.Aufgaben.Count);
                Assert.Equal("Police liegt vor", geladen.Eingaben.Themen[1].ThemaAufgaben[0].Bemerkungen);
            }
            finally
            {
                System.IO.File.Delete(datei);
            }
        }
    }
}
