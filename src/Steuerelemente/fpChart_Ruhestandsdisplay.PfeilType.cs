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
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.InvestitionsRechner;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using Steuerelemente.Graphics;
using System.IO.Compression;
#if VEx
using Finanzplaner.EndKundenAnsicht;
#endif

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
