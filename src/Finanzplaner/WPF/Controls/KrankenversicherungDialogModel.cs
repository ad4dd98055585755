using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
	/// <summary>
	/// View model for the health insurance dialog of one person. The flags choose which of the
	/// person's insurances the dialog edits and which sections it shows; the dialog edits that
	/// insurance directly, and every change recalculates the calculator that opened it.
	/// </summary>
	internal sealed class KrankenversicherungDialogModel : ViewModelBaseGUI
	{
		/// <param name="person">The person whose insurance is shown.</param>
		/// <param name="vm">The calculator that opened the dialog; it is recalculated on every change.</param>
		/// <param name="ruhestand">Edits the insurance in retirement.</param>
		/// <param name="gehaltsrechner">Edits the insurance after a change of insurer (bAV data); takes priority over ruhestand.</param>
		/// <param name="zeigeArbeitgeberanteil">Shows the employer's share (subsidy, tax-free share).</param>
		/// <param name="zeigeBeitraegeImRuhestand">Shows the premiums in retirement beside the current ones.</param>
		/// <param name="nachBU">Edits the insurance after an occupational disability; takes priority over the others.</param>
		internal KrankenversicherungDialogModel(Erwachsener person, ViewModelBaseGUI vm, bool ruhestand = false, bool gehaltsrechner = false,
			bool zeigeArbeitgeberanteil = true, bool zeigeBeitraegeImRuhestand = false, bool nachBU = false)
		{
			Person = person;
			ParentViewModel = vm;
			Ruhestand = ruhestand;
			Gehaltsrechner = gehaltsrechner;
			ZeigeArbeitgeberanteil = zeigeArbeitgeberanteil;
			ZeigeBeitraegeImRuhestand = zeigeBeitraegeImRuhestand;
			NachBU = nachBU;

			if (nachBU)
				Krankenversicherung = person.SVAngaben.KrankenversicherungBeiBU;
			else if (gehaltsrechner)
				Krankenversicherung = person.bAVAngaben.Krankenversicherung;
			else if (ruhestand)
				Krankenversicherung = person.KrankenversicherungImRuhestand;
			else
				Krankenversicherung = person.Krankenversicherung;

			AddEventHandler(Krankenversicherung);
		}

		public Erwachsener Person { get; private set; }

		/// <summary>
		/// The insurance the dialog edits, chosen by the constructor's flags.
		/// </summary>
		public KV Krankenversicherung { get; private set; }

		public ViewModelBaseGUI ParentViewModel { get; private set; }

		public bool Ruhestand { get; private set; }

		public bool Gehaltsrechner { get; private set; }

		public bool ZeigeArbeitgeberanteil { get; private set; }

		public bool ZeigeBeitraegeImRuhestand { get; private set; }

		public bool NachBU { get; private set; }

		/// <summary>
		/// A change of the insurance recalculates the calculator behind the dialog.
		/// </summary>
		protected override void Calculate()
		{
			if (ParentViewModel != null)
				ParentViewModel.DoCalculate();
		}
	}
}
