/*
 * Serves fixed lookup tables of care statistics: head counts by year, split by type of care, by
 * Pflegestufe or by Pflegegrad, plus care rates and dementia rates in percent by age group and
 * sex. Each lookup starts from a zero-filled array, replaces it with the hard-coded row for a
 * matching year or sex, then picks one element by the requested enum value. Callers that start
 * from a list position convert it with Altersgruppe or DemenzAltersgruppe and take the label from
 * AltersgruppeText or DemenzAltersgruppeText. The enums, index converters, labels and rate arrays
 * therefore all share one position order. A year or sex without a row yields 0.0 rather than an
 * error.
 */
namespace Finanzplaner.Pflegerechner
{
	/// <summary>
	/// Has only static members and stores no state; every call rebuilds its arrays, so no instance
	/// or setup is needed before a lookup.
	/// </summary>
	internal sealed class PflegeStatistik
	{
		/// <summary>
		/// Indexes the nine dementia rates of Demenzquote. DemenzAltersgruppeText gives the label
		/// for the same position.
		/// </summary>
		internal enum eDemenzAltersgruppe
		{
			Gruppe1,
			Gruppe2,
			Gruppe3,
			Gruppe4,
			Gruppe5,
			Gruppe6,
			Gruppe7,
			Gruppe8,
			Gruppe9
		}

		/// <summary>
		/// Type of care for the Anzahl overload by year. NurAngehoerige,
		/// AmbulantenPflegedienstOderZusamenMitAngehoerigen and Vollstationaer each map to one
		/// stored column, while GesamtZuHause has no column of its own and is computed as the sum
		/// of the first two.
		/// </summary>
		internal enum eVersorgung
		{
			NurAngehoerige,
			AmbulantenPflegedienstOderZusamenMitAngehoerigen,
			GesamtZuHause,
			Vollstationaer
		}

		/// <summary>
		/// Indexes the nine rates of Pflegequote. AltersgruppeText gives the label for the same
		/// position.
		/// </summary>
		internal enum eAltersgruppe
		{
			Stufe1,
			Stufe2,
			Stufe3,
			Stufe4,
			Stufe5,
			Stufe6,
			Stufe7,
			Stufe8,
			Stufe9
		}

		/// <summary>
		/// Maps a list position to eAltersgruppe by testing 0 to 7 in turn, and every other value,
		/// including negatives or 9 and above, falls through to Stufe9; for example, -1 and 12 both
		/// return Stufe9.
		/// </summary>
		public static PflegeStatistik.eAltersgruppe Altersgruppe(int index)
		{
			if (index == 0)
			{
				return PflegeStatistik.eAltersgruppe.Stufe1;
			}
			if (index == 1)
			{
				return PflegeStatistik.eAltersgruppe.Stufe2;
			}
			if (index == 2)
			{
				return PflegeStatistik.eAltersgruppe.Stufe3;
			}
			if (index == 3)
			{
				return PflegeStatistik.eAltersgruppe.Stufe4;
			}
			if (index == 4)
			{
				return PflegeStatistik.eAltersgruppe.Stufe5;
			}
			if (index == 5)
			{
				return PflegeStatistik.eAltersgruppe.Stufe6;
			}
			if (index == 6)
			{
				return PflegeStatistik.eAltersgruppe.Stufe7;
			}
			if (index == 7)
			{
				return PflegeStatistik.eAltersgruppe.Stufe8;
			}
			return PflegeStatistik.eAltersgruppe.Stufe9;
		}

		/// <summary>
		/// Label for the positions Altersgruppe uses. Any index outside 0 to 7 yields the top
		/// label.
		/// </summary>
		public static string AltersgruppeText(int index)
		{
			if (index == 0)
			{
				return "< 15 Jahre";
			}
			if (index == 1)
			{
				return "15 - 60 Jahre";
			}
			if (index == 2)
			{
				return "60 - 65 Jahre";
			}
			if (index == 3)
			{
				return "65 - 70 Jahre";
			}
			if (index == 4)
			{
				return "70 - 75 Jahre";
			}
			if (index == 5)
			{
				return "75 - 80 Jahre";
			}
			if (index == 6)
			{
				return "80 - 85 Jahre";
			}
			if (index == 7)
			{
				return "85 - 90 Jahre";
			}
			return "> 90 Jahre";
		}

		/// <summary>
		/// Same fall-through as Altersgruppe: only 0 to 7 are tested, and everything else becomes
		/// Gruppe9.
		/// </summary>
		public static PflegeStatistik.eDemenzAltersgruppe DemenzAltersgruppe(int index)
		{
			if (index == 0)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe1;
			}
			if (index == 1)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe2;
			}
			if (index == 2)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe3;
			}
			if (index == 3)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe4;
			}
			if (index == 4)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe5;
			}
			if (index == 5)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe6;
			}
			if (index == 6)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe7;
			}
			if (index == 7)
			{
				return PflegeStatistik.eDemenzAltersgruppe.Gruppe8;
			}
			return PflegeStatistik.eDemenzAltersgruppe.Gruppe9;
		}

		/// <summary>
		/// Label for the positions DemenzAltersgruppe uses. Any index outside 0 to 7 returns the top
		/// label.
		/// </summary>
		public static string DemenzAltersgruppeText(int index)
		{
			if (index == 0)
			{
				return "30 - 59 Jahre";
			}
			if (index == 1)
			{
				return "60 - 64 Jahre";
			}
			if (index == 2)
			{
				return "65 - 69 Jahre";
			}
			if (index == 3)
			{
				return "70 - 74 Jahre";
			}
			if (index == 4)
			{
				return "75 - 79 Jahre";
			}
			if (index == 5)
			{
				return "80 - 84 Jahre";
			}
			if (index == 6)
			{
				return "85 - 89 Jahre";
			}
			if (index == 7)
			{
				return "90 - 94 Jahre";
			}
			return "> 95 Jahre";
		}

		/// <summary>
		/// Head count by type of care for the odd years 1999 to 2021, each row holding three
		/// columns read below as relatives only, ambulant service, and fully inpatient.
		/// </summary>
		public static double Anzahl(int jahr, PflegeStatistik.eVersorgung art)
		{
			// Stays all zeros when jahr matches no row, so Anzahl(2000, NurAngehoerige) returns
			// 0.0 rather than failing; even years and years after 2021 behave the same way.
			double[] array = new double[3];
			if (jahr == 1999)
			{
				array = new double[]
				{
					1027591.0,
					415289.0,
					562762.0
				};
			}
			else if (jahr == 2001)
			{
				array = new double[]
				{
					1000736.0,
					434679.0,
					591901.0
				};
			}
			else if (jahr == 2003)
			{
				array = new double[]
				{
					986529.0,
					450126.0,
					612183.0
				};
			}
			else if (jahr == 2005)
			{
				array = new double[]
				{
					980425.0,
					471543.0,
					657516.0
				};
			}
			else if (jahr == 2007)
			{
				array = new double[]
				{
					1033286.0,
					504232.0,
					686082.0
				};
			}
			else if (jahr == 2009)
			{
				array = new double[]
				{
					1065564.0,
					555198.0,
					717490.0
				};
			}
			else if (jahr == 2011)
			{
				array = new double[]
				{
					1182057.0,
					576264.0,
					743120.0
				};
			}
			else if (jahr == 2013)
			{
				array = new double[]
				{
					1245929.0,
					615846.0,
					764431.0
				};
			}
			else if (jahr == 2015)
			{
				array = new double[]
				{
					1384604.0,
					692273.0,
					783416.0
				};
			}
			else if (jahr == 2017)
			{
				array = new double[]
				{
					1764904.0,
					829958.0,
					818289.0
				};
			}
			else if (jahr == 2019)
			{
				array = new double[]
				{
					2116451.0,
					982604.0,
					818317.0
				};
			}
			else if (jahr == 2021)
			{
				array = new double[]
				{
					2553921.0,
					1046798.0,
					793461.0
				};
			}
			// Columns are read by fixed position, so every stored row must keep the order these
			// tests assume: element 0, then 1, then 2.
			if (art == PflegeStatistik.eVersorgung.NurAngehoerige)
			{
				return array[0];
			}
			if (art == PflegeStatistik.eVersorgung.AmbulantenPflegedienstOderZusamenMitAngehoerigen)
			{
				return array[1];
			}
			// Derived total at home, for example for 2019: 2116451 + 982604 = 3099055.
			if (art == PflegeStatistik.eVersorgung.GesamtZuHause)
			{
				return array[0] + array[1];
			}
			if (art == PflegeStatistik.eVersorgung.Vollstationaer)
			{
				return array[2];
			}
			// Reached only for a value outside the four enum members, such as an integer cast to
			// eVersorgung.
			return 0.0;
		}

		/// <summary>
		/// Head count by Pflegestufe for the odd years 1999 to 2015, with three columns for
		/// Pflegestufe1 to Pflegestufe3. Years from 2017 on have no row here and return 0.0, while
		/// the ePflegegrad overload has rows only for 2017 to 2021, so a series spanning both
		/// periods needs both overloads to get non-zero values.
		/// </summary>
		public static double Anzahl(int jahr, Finanzplaner.ePflegeStufe pflegeStufe)
		{
			double[] array = new double[3];
			if (jahr == 1999)
			{
				array = new double[]
				{
					926476.0,
					784824.0,
					285264.0
				};
			}
			else if (jahr == 2001)
			{
				array = new double[]
				{
					980621.0,
					772397.0,
					276420.0
				};
			}
			else if (jahr == 2003)
			{
				array = new double[]
				{
					1029078.0,
					764077.0,
					276126.0
				};
			}
			else if (jahr == 2005)
			{
				array = new double[]
				{
					1068943.0,
					768093.0,
					280693.0
				};
			}
			else if (jahr == 2007)
			{
				array = new double[]
				{
					1156779.0,
					787465.0,
					291752.0
				};
			}
			else if (jahr == 2009)
			{
				array = new double[]
				{
					1247564.0,
					787018.0,
					293096.0
				};
			}
			else if (jahr == 2011)
			{
				array = new double[]
				{
					1370017.0,
					818190.0,
					304736.0
				};
			}
			else if (jahr == 2013)
			{
				array = new double[]
				{
					1465372.0,
					836650.0,
					310746.0
				};
			}
			else if (jahr == 2015)
			{
				array = new double[]
				{
					1637386.0,
					890252.0,
					323961.0
				};
			}
			if (pflegeStufe == Finanzplaner.ePflegeStufe.Pflegestufe1)
			{
				return array[0];
			}
			if (pflegeStufe == Finanzplaner.ePflegeStufe.Pflegestufe2)
			{
				return array[1];
			}
			if (pflegeStufe == Finanzplaner.ePflegeStufe.Pflegestufe3)
			{
				return array[2];
			}
			// Any ePflegeStufe value other than the three tested ones returns 0.0 for every year.
			return 0.0;
		}

		/// <summary>
		/// Head count by Pflegegrad for 2017, 2019 and 2021, one column per grade 1 to 5; for
		/// example Anzahl(2021, PflegeGrad2) returns 2022875, and any other year keeps the five
		/// zeros.
		/// </summary>
		public static double Anzahl(int jahr, Finanzplaner.ePflegegrad pflegegrad)
		{
			double[] array = new double[5];
			if (jahr == 2017)
			{
				array = new double[]
				{
					46126.0,
					1566689.0,
					1022450.0,
					549375.0,
					224176.0
				};
			}
			else if (jahr == 2019)
			{
				array = new double[]
				{
					298117.0,
					1796006.0,
					1215758.0,
					573145.0,
					241643.0
				};
			}
			else if (jahr == 2021)
			{
				array = new double[]
				{
					667044.0,
					2022875.0,
					1415552.0,
					611160.0,
					241708.0
				};
			}
			if (pflegegrad == Finanzplaner.ePflegegrad.PflegeGrad1)
			{
				return array[0];
			}
			if (pflegegrad == Finanzplaner.ePflegegrad.PflegeGrad2)
			{
				return array[1];
			}
			if (pflegegrad == Finanzplaner.ePflegegrad.PflegeGrad3)
			{
				return array[2];
			}
			if (pflegegrad == Finanzplaner.ePflegegrad.PflegeGrad4)
			{
				return array[3];
			}
			if (pflegegrad == Finanzplaner.ePflegegrad.PflegeGrad5)
			{
				return array[4];
			}
			return 0.0;
		}

		/// <summary>
		/// Care rate in percent by age group and sex for 2013, 2015, 2019 and 2021. Any other year, or a sex other
		/// than the two listed, keeps the zero array and returns 0.0.
		/// </summary>
		public static double Pflegequote(int jahr, PflegeStatistik.eAltersgruppe altersstufe, Finanzplaner.eGeschlecht geschlecht)
		{
			// Nine slots, one per eAltersgruppe member. For example jahr 2019, Stufe9 and Weiblich
			// select the 2019 female row and return its element 8, 80.9.
			double[] array = new double[9];
			if (jahr == 2013)
			{
				if (geschlecht == Finanzplaner.eGeschlecht.Maennlich)
				{
					array = new double[]
					{
						0.8,
						0.6,
						2.0,
						3.2,
						5.1,
						8.9,
						17.4,
						29.6,
						51.8
					};
				}
				else if (geschlecht == Finanzplaner.eGeschlecht.Weiblich)
				{
					array = new double[]
					{
						0.6,
						0.6,
						1.8,
						2.8,
						5.0,
						10.4,
						23.4,
						42.2,
						67.9
					};
				}
			}
			else if (jahr == 2015)
			{
				if (geschlecht == Finanzplaner.eGeschlecht.Maennlich)
				{
					array = new double[]
					{
						0.9,
						0.6,
						2.1,
						3.3,
						5.4,
						9.1,
						17.5,
						31.3,
						53.5
					};
				}
				else if (geschlecht == Finanzplaner.eGeschlecht.Weiblich)
				{
					array = new double[]
					{
						0.6,
						0.6,
						1.9,
						3.0,
						5.4,
						10.5,
						23.6,
						44.0,
						69.9
					};
				}
			}
			else if (jahr == 2019)
			{
				if (geschlecht == Finanzplaner.eGeschlecht.Maennlich)
				{
					array = new double[]
					{
						1.8,
						1.0,
						3.0,
						4.8,
						7.4,
						12.2,
						21.7,
						39.6,
						63.9
					};
				}
				else if (geschlecht == Finanzplaner.eGeschlecht.Weiblich)
				{
					array = new double[]
					{
						1.0,
						1.0,
						2.9,
						4.5,
						7.8,
						15.0,
						29.7,
						55.1,
						80.9
					};
				}
			}
			else if (jahr == 2021)
			{
				if (geschlecht == Finanzplaner.eGeschlecht.Maennlich)
				{
					array = new double[]
					{
						2.3,
						1.3,
						3.7,
						5.7,
						8.9,
						14.5,
						24.6,
						43.2,
						69.6
					};
				}
				else if (geschlecht == Finanzplaner.eGeschlecht.Weiblich)
				{
					array = new double[]
					{
						1.3,
						1.3,
						3.7,
						5.7,
						9.7,
						18.5,
						34.6,
						60.6,
						86.0,
						4.0
					};
				}
			}
			// Array position follows the eAltersgruppe order, so Stufe1 reads element 0 and Stufe9
			// reads element 8.
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe1)
			{
				return array[0];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe2)
			{
				return array[1];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe3)
			{
				return array[2];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe4)
			{
				return array[3];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe5)
			{
				return array[4];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe6)
			{
				return array[5];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe7)
			{
				return array[6];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe8)
			{
				return array[7];
			}
			if (altersstufe == PflegeStatistik.eAltersgruppe.Stufe9)
			{
				return array[8];
			}
			// Reached only for a value outside the nine eAltersgruppe members; unlike Demenzquote,
			// Stufe9 is tested explicitly here, so such a value gives 0.0.
			return 0.0;
		}

		/// <summary>
		/// Year-independent dementia rates in percent by age group and sex. A sex other than the two listed keeps the
		/// zeros, so every group then returns 0.0.
		/// </summary>
		public static double Demenzquote(PflegeStatistik.eDemenzAltersgruppe altersgruppe, Finanzplaner.eGeschlecht geschlecht)
		{
			// For example, Gruppe6 and Maennlich select the male row and return its element 5,
			// 12.12.
			double[] array = new double[9];
			if (geschlecht == Finanzplaner.eGeschlecht.Maennlich)
			{
				array = new double[]
				{
					0.16,
					1.58,
					2.17,
					4.61,
					5.04,
					12.12,
					18.45,
					31.1,
					31.58
				};
			}
			// A separate if rather than else if; the two sexes are distinct values, so at most one
			// of the two rows is assigned.
			if (geschlecht == Finanzplaner.eGeschlecht.Weiblich)
			{
				array = new double[]
				{
					0.09,
					0.47,
					1.1,
					3.86,
					6.67,
					13.5,
					22.76,
					32.25,
					36.0
				};
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe1)
			{
				return array[0];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe2)
			{
				return array[1];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe3)
			{
				return array[2];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe4)
			{
				return array[3];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe5)
			{
				return array[4];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe6)
			{
				return array[5];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe7)
			{
				return array[6];
			}
			if (altersgruppe == PflegeStatistik.eDemenzAltersgruppe.Gruppe8)
			{
				return array[7];
			}
			// There is no test for Gruppe9: it and any value outside the enum, such as an integer
			// cast to eDemenzAltersgruppe, read element 8.
			return array[8];
		}
	}
}
