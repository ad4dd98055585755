using Finanzplaner.Allgemein;
using Finanzplaner.Data;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Speichert die bAV-Angaben der berechneten Person als Vorlage (*.fpbAV, XML mit dem
		/// Wurzelknoten bAVVorgaben), so dass sie für andere Personen oder Fälle geladen werden kann.
		/// </summary>
		public void Save(string datei) {
			var writer = new MyXmlWriter("bAVVorgaben");
			new XMlWriterReader().WriteProperties(writer, this.person.bAVAngaben, "/bAVVorgaben", true);
			writer.SetBasePath("/");
			writer.write();
			MyXmlReader.string_to_file(writer.get_xml_string(), datei);
		}

		/// <summary>
		/// Lädt eine mit Save gespeicherte Vorlage in die bAV-Angaben der berechneten Person; was
		/// die Datei nicht enthält, bleibt wie es ist. Nicht lesbare Werte werden übersprungen.
		/// </summary>
		public void Load(string datei) {
			var reader = new MyXmlReader(MyXmlReader.file_to_string(datei));
			new XMlWriterReader().ReadProperties(reader, this.person.bAVAngaben, "/bAVVorgaben", true);
		}
	}
}
