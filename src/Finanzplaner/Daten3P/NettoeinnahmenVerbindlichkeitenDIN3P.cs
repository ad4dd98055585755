using System;

namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// Holds monthly net incomes by source plus overdraft lines and a guarantee; every value is a
	/// nullable double, and null means "not entered" rather than zero, so sums over these fields
	/// have to decide how to treat null.
	/// </summary>
	public sealed class NettoeinnahmenVerbindlichkeitenDIN3P
	{
		/// <summary>
		/// All backing fields start as null so an untouched input screen stays distinguishable from
		/// an explicit 0.
		/// </summary>
		private double? nettoerwerbseinkommen = null;
		private double? nettorenteneinkommen = null;
		private double? nettovermoegenseinkommen = null;
		private double? nettoeinkommenVermietungVerpachtung = null;
		private double? nettoeinkommenVermietungVerpachtungImRuhestand = null;
		private double? nettovermoegenseinkommenBetrieb = null;
		private double? nettovermoegenseinkommenBetriebWegfall = null;
		private double? nettovermoegenseinkommenSonstige = null;
		private double? sonstigeNettoeinkommen = null;

		// Das Nettoerwerbseinkommen umfasst die aktuellen Bezüge aus selbstständiger und / oder nichtselbständiger Arbeit,
		//sowie Lohnersatzleistungen, die als Monats- oder Jahreswert im Durchschnitt dauerhaft erzielt werden können.
		[Fall3PProp(NameGUI = "Nettoerwerbs\u00ADein\u00ADkom\u00ADmen", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettoerwerbseinkommen umfasst die aktuellen Bezüge aus selbstständiger und/oder nichtselbstständiger Arbeit, sowie Lohnersatzleistungen (Arbeitslosengeld I, Elterngeld), die als Monats- oder Jahreswert, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.", DatenTyp = "Double (nullbar)")]
		public double? Nettoerwerbseinkommen
		{
			get { return nettoerwerbseinkommen; }
			set
			{
				nettoerwerbseinkommen = value;
			}
		}
		// Das Nettorenteneinkommen umfasst sämtliche aktuellen Zahlungen aus der Altersvorsorge, der Witwen- oder Waisenrente, sowie der Berufs-, Dienstunfähigkeits-  oder Erwerbsminderungsrente und weiterer dauerhaft zur Verfügung stehender Renten, z. B. Pflege-, Unfall- oder Haftpflichtrenten, als Monats- oder Jahreswert dauerhaft erzielt werden können. 
		[Fall3PProp(NameGUI = "Netto\u00ADrenten\u00ADeinkommen", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettorenteneinkommen umfasst alle aktuellen Zahlungen aus der Altersvorsorge, Witwen- oder Waisenrente und Berufs-, Dienstunfähigkeits- oder Erwerbsminderungsrente sowie weitere dauerhaft zur Verfügung stehende Renten z. B. Pflege-, Unfall- oder Haftpflichtrenten jeweils als Monats- oder Jahreswert nach Steuern und Sozialabgaben, die im Durchschnitt eines Jahres absehbar dauerhaft erzielt werden können.", DatenTyp = "Double (nullbar)")]
		public double? Nettorenteneinkommen
		{
			get { return nettorenteneinkommen; }
			set
			{
				nettorenteneinkommen = value;
			}
		}
		// Die Nettovermögenseinkommen umfassen die Erträge und/oder Entnahmen aus Barvermögen, Kapitalvermögen und anderen Vermögenswerten, nach Steuern.
		[Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus Kapital\u00ADanlagen", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Die Erträge und/oder Entnahmen aus Barvermögen, Kapitalanlagen und sonstigen Vermögenswerten aus den Zuflüssen abzüglich der Steuern.", DatenTyp = "Double (nullbar)")]
		public double? Nettovermoegenseinkommen
		{
			get { return nettovermoegenseinkommen; }
			set
			{
				nettovermoegenseinkommen = value;
			}
		}
		// Das Nettoeinkommen aus Vermietung und Verpachtung wird aus den gegenwärtigen Mieteinnahmen abzüglich Steuern, Bewirtschaftungskosten sowie Zins und Tilgung je Monat bzw. je Jahr abgeleitet. Somit ergibt sich ein Liquiditätsergebnis. 
		[Fall3PProp(NameGUI = "Liquiditäts\u00ADergebnis aus Vermietung und Verpachtung (heute)", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Liquiditätsergebnis aus Vermietung und Verpachtung wird aus den gegenwärtigen Mieteinnahmen abzüglich Steuern und Bewirtschaftungskosten sowie Zins- und Tilgungsleistungen ermittelt.", DatenTyp = "Double (nullbar)")]
		public double? NettoeinkommenVermietungVerpachtung
		{
			get { return nettoeinkommenVermietungVerpachtung; }
			set
			{
				nettoeinkommenVermietungVerpachtung = value;
			}
		}
		/// <summary>
		/// Same rule as the current rental result, but for the expected rent in retirement; both
		/// values are kept separately so the plan can switch between them.
		/// </summary>
		[Fall3PProp(NameGUI = "Liquiditäts\u00ADergebnis aus Vermietung und Verpachtung (im Ruhestand)", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Liquiditätsergebnis aus Vermietung und Verpachtung wird aus den Mieteinnahmen im Ruhestand abzüglich Steuern und Bewirtschaftungskosten sowie Zins- und Tilgungsleistungen ermittelt.", DatenTyp = "Double (nullbar)")]
		public double? NettoeinkommenVermietungVerpachtungImRuhestand
		{
			get { return nettoeinkommenVermietungVerpachtungImRuhestand; }
			set
			{
				nettoeinkommenVermietungVerpachtungImRuhestand = value;
			}
		}
		//Wie hoch sind Ihre Nettovermögenseinkommen aus eigenem Betrieb? 
		[Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus eigenem Betrieb", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Netto\u00ADvermögens\u00ADeinkommen aus eigenem Betrieb.", DatenTyp = "Double (nullbar)")]
		public double? NettovermoegenseinkommenBetrieb
		{
			get { return nettovermoegenseinkommenBetrieb; }
			set
			{
				nettovermoegenseinkommenBetrieb = value;
			}
		}
		// Wie hoch ist der Wert der Nettovermögenseinkommen aus eigenem Betrieb, der z. B. bei einem krankheitsbedingten Ausfall Ihrer Person wegfallen würde?
		[Fall3PProp(NameGUI = "In welcher Höhe würde das Nettovermögensinkommen aus eigenem Betrieb z .B. bei einem krankheitsbedingten Ausfall Ihrer Person wegfallen?", MinValue = "0", MaxValue = "100", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Der Betrag des Nettovermögenseinkommen aus eigenem Betrieb, der z. B. bei einem krankheitsbedingten Ausfall der Person wegfallen würde.", DatenTyp = "Double (nullbar)")]
		public double? NettovermoegenseinkommenBetriebWegfall
		{
			get { return nettovermoegenseinkommenBetriebWegfall; }
			set
			{
				nettovermoegenseinkommenBetriebWegfall = value;
			}
		}
		// Die Nettovermögenseinkommen aus weiteren möglichen Vermögenswerten (z. B. Einkommen aus passiven unternehmerischen Beteiligungen, gewährten Darlehen an Privatpersonen, …).
		[Fall3PProp(NameGUI = "Netto\u00ADvermögens\u00ADeinkommen aus weiteren sonstigen Vermögens\u00ADwerten", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das Nettovermögenseinkommen aus sonstigen weiteren Vermögenswerten (z. B. Einkommen aus passiven unternehmerischen Beteiligungen, gewährten Darlehen an Privatpersonen, ...).", DatenTyp = "Double (nullbar)")]
		public double? NettovermoegenseinkommenSonstige
		{
			get { return nettovermoegenseinkommenSonstige; }
			set
			{
				nettovermoegenseinkommenSonstige = value;
			}
		}
		// Sind sonstige Nettoeinkommen oder Nettoleistungen (z. B. Kindergeld, Arbeitslosengeld II) zu berücksichtigen?
		[Fall3PProp(NameGUI = "Sonstige Netto\u00ADeinkommen (z. B. Kindergeld, Arbeitslosengeld II)", MinValue = "0", MaxValue = "20.000.000", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Einnahmen (monatlich)", Kommentar = "Das sonstige Nettoeinkommen (z. B. Kindergeld, Arbeitslosengeld II).", DatenTyp = "Double (nullbar)")]
		public double? SonstigeNettoeinkommen
		{
			get { return sonstigeNettoeinkommen; }
			set
			{
				sonstigeNettoeinkommen = value;
			}
		}

		/// <summary>
		/// The liability fields below are capped at 2.000.000 and 10.000.000, lower than the income
		/// fields, and their path and explanation are still set to "???" placeholders in the
		/// attribute.
		/// </summary>
		private double? zugesagteDispositionskredite = null;
		[Fall3PProp(NameGUI = "Zugesagte Dispositionskredite", MinValue = "0", MaxValue = "2.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)")]
		public double? ZugesagteDispositionskredite
		{
			get { return zugesagteDispositionskredite; }
			set
			{
				zugesagteDispositionskredite = value;
			}
		}
		/// <summary>
		/// Nothing ties this value to the granted overdraft line; a drawn amount above
		/// ZugesagteDispositionskredite is accepted as stored.
		/// </summary>
		private double? inanspruchgenommeneDispositionskredite = null;
		[Fall3PProp(NameGUI = "In Anspruch genommene Dispositionskredite", MinValue = "0", MaxValue = "2.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)")]
		public double? InanspruchgenommeneDispositionskredite
		{
			get { return inanspruchgenommeneDispositionskredite; }
			set
			{
				inanspruchgenommeneDispositionskredite = value;
			}
		}
		private double? buergschaft = null;
		[Fall3PProp(NameGUI = "Bürgschaft", MinValue = "0", MaxValue = "10.000.000", PfadGUI = "???", Kommentar = "???", DatenTyp = "Double (nullbar)")]
		public double? Buergschaft
		{
			get { return buergschaft; }
			set
			{
				buergschaft = value;
			}
		}
	}
}
