using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen
{
	/// <summary>
	/// Inputs of the sustainability preference questionnaire: one question per step, Frage0 to
	/// Frage7, each built for its own question type so that text and answer sets are in place.
	/// </summary>
	public class NachhaltigkeitspraeferenzenEingaben : ViewModelBase
	{
		public NachhaltigkeitspraeferenzenEingaben()
		{
			Frage0 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage0Einstieg);
			Frage1 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage1NachhaltigkeitBeruecksichtigen);
			Frage2 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage2Schwerpunkte);
			Frage3 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage3EinzelthemenFavorisieren);
			Frage4 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage4Intensivitaet);
			Frage5 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage5Anteile);
			Frage6 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage6Unternehmenauswahl);
			Frage7 = new NachhaltigkeitspraeferenzenFrage(eNachhaltigkeitspraeferenzenFrage.Frage7Ausschluss);
		}

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage0 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage1 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage2 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage3 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage4 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage5 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage6 { get; set; }

		[XMLParser(0, 1)]
		public NachhaltigkeitspraeferenzenFrage Frage7 { get; set; }

		/// <summary>
		/// Every question is copied on its own, so answers given in the copy leave the original
		/// untouched.
		/// </summary>
		public NachhaltigkeitspraeferenzenEingaben DeepCopy()
		{
			return new NachhaltigkeitspraeferenzenEingaben
			{
				Frage0 = Frage0.DeepCopy(),
				Frage1 = Frage1.DeepCopy(),
				Frage2 = Frage2.DeepCopy(),
				Frage3 = Frage3.DeepCopy(),
				Frage4 = Frage4.DeepCopy(),
				Frage5 = Frage5.DeepCopy(),
				Frage6 = Frage6.DeepCopy(),
				Frage7 = Frage7.DeepCopy()
			};
		}
	}
}
