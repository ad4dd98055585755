/*
 * Holds the optimization input as a list of pairings, each linking an FP24IDBestand value to an
 * FP24IDVorschlag value under its own generated ID.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Finanzplaner.ABVVertragsoptimierung
{
	public class VertragsoptimierungEingaben
	{
		public VertragsoptimierungEingaben()
		{
			// Starts as an empty list so pairings can be added without a null check.
			Zuordnungen = new List<VertragsoptimierungEingabenZuordnung>();
		}

		[XMLParser(0, 1, "")]
		public List<VertragsoptimierungEingabenZuordnung> Zuordnungen { get; set; }

		public VertragsoptimierungEingaben DeepCopy()
		{
			// The copy gets a new list, but its pairing objects are shared with the original, and
			// a null list stays null.
			VertragsoptimierungEingaben _instance = new VertragsoptimierungEingaben
			{
				Zuordnungen = this.Zuordnungen == null ? null : new List<VertragsoptimierungEingabenZuordnung>(this.Zuordnungen)
			};
			return _instance;
		}
	}

	public class VertragsoptimierungEingabenZuordnung
	{
		public VertragsoptimierungEingabenZuordnung()
		{
			// Each pairing gets a fresh GUID string, and since the property has no setter, this is
			// its only assignment.
			FP24ID = System.Guid.NewGuid().ToString();
		}

		[XMLParser(0, 1, "")]
		public string FP24ID { get; }
		[XMLParser(0, 1, "")]
		public string FP24IDBestand { get; set; }
		[XMLParser(0, 1, "")]
		public string FP24IDVorschlag { get; set; }
	}
}
