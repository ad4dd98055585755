/*
 * Builds the DAX chart control, gives it its own view model, and paints six canvases with one
 * background picture loaded from a resource assembly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Steuerelemente;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF;

namespace Finanzplaner.WPF.Rechner
{	
	internal sealed partial class DAXChartView : UserControl	{
		public DAXChartView()
		{
			InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new DAXChartViewModel();

			// If the resource assembly or the picture isn't found, the canvases keep the
			// background set in markup, and no error is raised.
			System.Reflection.Assembly assembly = ResourceHelper.GetAssemblyByName("Finanzplaner.Ressourcen");
			if (assembly != null)
            {
				var bmpImg = BitmapResourcenHelper.GetBitmapImageFromResource(assembly, "Finanzplaner.Ressourcen.Bilder.DAX.background_bright.jpg");
				if (bmpImg != null)
				{
					// One brush serves all six canvases, so the picture is loaded only once.
					var imgbrush = new ImageBrush(bmpImg);
					canvas1.SetValue(Canvas.BackgroundProperty, imgbrush);
					canvas2.SetValue(Canvas.BackgroundProperty, imgbrush);
					canvas3.SetValue(Canvas.BackgroundProperty, imgbrush);
					canvas4.SetValue(Canvas.BackgroundProperty, imgbrush);
					canvas5.SetValue(Canvas.BackgroundProperty, imgbrush);
					canvas5v.SetValue(Canvas.BackgroundProperty, imgbrush);
				}
			}
		}		
	}
}
