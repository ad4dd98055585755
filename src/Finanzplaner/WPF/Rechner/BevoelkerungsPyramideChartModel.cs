using System.Collections.Generic;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// What the population pyramid control draws for one year: the people per single age 0..99 in
	/// thousands for men and women, the fixed comparison year's values, the two age bounds and
	/// which of the optional layers are shown. Built by the Bevoelkerungspyramide engine.
	/// </summary>
	public sealed class BevoelkerungsPyramideChartModel
	{
		public BevoelkerungsPyramideChartModel()
		{
			WerteMänner = new List<double>();
			WerteFrauen = new List<double>();
			WerteMännerFixiert = new List<double>();
			WerteFrauenFixiert = new List<double>();
		}

		/// <summary>
		/// The year shown; the control derives the birth year of an age from it.
		/// </summary>
		public int Jahr { get; set; }

		public List<double> WerteMänner { get; set; }
		public List<double> WerteFrauen { get; set; }
		public List<double> WerteMännerFixiert { get; set; }
		public List<double> WerteFrauenFixiert { get; set; }

		/// <summary>
		/// Draws the fixed comparison outline (WerteMännerFixiert, WerteFrauenFixiert).
		/// </summary>
		public bool FixierteWerteDarstellen { get; set; }

		/// <summary>
		/// Marks the surplus of women or men per age.
		/// </summary>
		public bool ÜberschussDarstellen { get; set; }

		/// <summary>
		/// Draws the two age bounds AltersGrenzlinieA and AltersGrenzlinieB.
		/// </summary>
		public bool AltersGrenzlinien { get; set; }
		public int AltersGrenzlinieA { get; set; }
		public int AltersGrenzlinieB { get; set; }
	}
}
