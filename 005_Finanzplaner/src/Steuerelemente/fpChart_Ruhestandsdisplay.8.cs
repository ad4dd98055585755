using System.CodeDom;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Markup;
using Finanzplaner.WPF.Rechner;
using Evtatia;

using Finanzplaner.PDFGenerator;
using Finanzplaner.Export;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.Tally;
using Finanzplaner.FiUser;
using Finanzplaner.Rechner.PreiseBeitraege;
using Finanzplaner.Versicherungen;
using Finanzplaner.Stammdaten;
using Finanzplaner.Bilanz;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.FaseLoggin;
using Finanzplaner.eEvents;
using Finanzplaner.DatenImExport;
using Finanzplaner.DiagrammBuilding2;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using Finanzplaner.Rechner.ContractorOMatic;
using Steuerelemente.Graphics;
using Finanzplaner.MandantenDB;
using System.IO.Compression;
using Finanzplaner.DatenexportZSR;
using Finanzplaner.WPF.Module.PDFExport;
using Finanzplaner.Berater;
using Finanzplaner.FipoDebug;
#if VEx
using Finanzplaner.EndKundenAnsicht;
#endif
using Finanzplaner.DatenexportOlSys;
using FiPo.Kern.Datenexport.SE4Lite;

#if EADBS2
using FiPo.AdapterDBSoft;
#endif

namespace Steuerelemente {
	internal sealed partial class fpChart_Ruhestandsdisplay : System.Windows.Controls.Control {
		public enum PfeilType {
			Beide,
			Kunde,
			Partner
		}
	}
}
