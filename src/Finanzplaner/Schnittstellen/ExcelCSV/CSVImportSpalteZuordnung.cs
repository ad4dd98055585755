namespace Finanzplaner.Schnittstellen.ExcelCSV
{
	/// <summary>
	/// Eine Spalte der Importdatei und das Feld des Falls, in das sie eingelesen wird.
	/// </summary>
	public sealed class CSVImportSpalteZuordnung
	{
		public CSVImportSpalteZuordnung(string spaltenName, eFeldzuordnung zuordnung)
		{
			SpaltenName = spaltenName;
			Zuordnung = zuordnung;
		}

		public string SpaltenName { get; }

		public eFeldzuordnung Zuordnung { get; set; }
	}
}
