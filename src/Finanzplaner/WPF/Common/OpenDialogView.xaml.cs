/*
 * Lets the user pick a customer file to open from a recent-file list, a file browser, a GF list or
 * the system open-file dialog. Every route ends by passing a path to the OpenDialogViewModel in
 * DataContext through LoadFall_BackgroundWorker, so that view model must be set before any handler
 * runs. The shared field ausgewaehlteDatei carries the browser's current pick from
 * Browser_onItemSelected to BtnBrowserOK_Click. Selecting a browser item only builds a preview and
 * marks unreadable files as "def", while clicking an item loads it at once.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Steuerelemente;
using System.IO;
using System.Windows.Forms;
using Finanzplaner.Data;
using Settings;
using System.Runtime.Remoting;
using System.Windows.Threading;
using System.IO.Pipes;
using System.Security.Cryptography;
using Evtatia;
using File = System.IO.File;
using Application = System.Windows.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using Button = System.Windows.Controls.Button;
using Grid = System.Windows.Controls.Grid;
using RadioButton = System.Windows.Controls.RadioButton;
using TextBox = Steuerelemente.fpTextBox;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using DrawingWrapper;
using System.Windows.Input;
using System.Diagnostics.Eventing;

namespace Finanzplaner.WPF.Common
{
	/// <summary>
	/// Interaction Logic for OpenDialogView.xaml
	/// </summary>
	internal partial class OpenDialogView : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Win32 shell lookup of the program associated with a file; FindExe wraps it.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "FindExecutable")]
		public static extern long FindExecutableA(string lpFile, string
												lpDirectory, System.Text.StringBuilder lpResult);

		public OpenDialogView()
		{
			this.InitializeComponent();

			btnBrowserOK.Click += BtnBrowserOK_Click;
			btnListOK.Click += BtnListOK_Click;
			btnListDelete.Click += BtnListDelete;
			btnBrowserOKGF.Click += BtnBrowserOKGF_Click;

			browser.isFileOpenMode = true;

			// The standard directory is shown for editing; BtnStandardPath_Click writes an edited
			// value back to the settings.
			string standvl = XMlWriterReader.GetStandardVerzeichnis();
			txtStandardPath.Value = standvl;
			btnStandardPath.Click += BtnStandardPath_Click;

			btnlnk.Click += Btnlnk_Click;

			// The second tab's help tooltip is a shorter, 110-high variant with its text part
			// hidden.
			OpenDialogFileInfos tabHinweise2 = new OpenDialogFileInfos();
			tabHinweise2.Height = 110;
			tabHinweise2.text.Visibility = Visibility.Collapsed;
			imageHelp_tab2.fpToolTip = tabHinweise2;
			
			OpenDialogFileInfos tabHinweise1 = new OpenDialogFileInfos();
			imageHelp_tab1.fpToolTip = tabHinweise1;

			// Clicking a browser item loads it immediately, while selection (below) only produces
			// a preview.
			browser.onItemClicked += (value) =>
			{
				(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker(value, true);
			};
			browser.onItemSelected += Browser_onItemSelected;

		}

		private void Btnlnk_Click(object sender, RoutedEventArgs e)
		{
		}

		private void BtnStandardPath_Click(object sender, RoutedEventArgs e)
		{
			// The error text and an empty value are both ignored, so neither is stored as the
			// standard directory.
			if (txtStandardPath.Value != "Verzeichnis kann nicht ausgelesen werden!")
			{
				if (txtStandardPath.Value != "")
				{
					XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis = txtStandardPath.Value;
				}
			}
		}
		private void TestButton_Click(object sender, RoutedEventArgs e)
		{
			string path = FindExe(@"C:\Program Files (x86)\Finanzportal24\Finanzplaner\Finanzplaner.exe");

		}
		/// <summary>
		/// Fills a 1024-character buffer through FindExecutable; a result of 32 or more returns the
		/// buffer, any other result returns an empty string.
		/// </summary>
		public static string FindExe(string Path)
		{

			StringBuilder sb = new StringBuilder(1024);
			long result = FindExecutableA(Path, "", sb);
			if (result >= 32)
				return sb.ToString();
			else
				return "";
		}

		/// <summary>
		/// Path of the file chosen last; "def" marks a browser pick that is neither a readable fppx
		/// nor an old fpk file.
		/// </summary>
		string ausgewaehlteDatei;

		void BtnBrowserOKGF_Click(object sender, RoutedEventArgs e)
		{
			// The GF list exposes its path as Dateipfad, while the recent list below uses Datei.
			ausgewaehlteDatei = (this.DataContext as OpenDialogViewModel).SelItemGF.Dateipfad;
			(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker(ausgewaehlteDatei, true);
		}
		void BtnListOK_Click(object sender, RoutedEventArgs e)
		{
			ausgewaehlteDatei = (this.DataContext as OpenDialogViewModel).SelItem.Datei;
			 (this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker(ausgewaehlteDatei, true);
		}
		void BtnListDelete(object sender, RoutedEventArgs e)
		{
			ausgewaehlteDatei = (this.DataContext as OpenDialogViewModel).SelItem.Datei;
			(this.DataContext as OpenDialogViewModel).DeleteFall_BackgroundWorker(ausgewaehlteDatei, true);
		}
		void BtnBrowserOK_Click(object sender, RoutedEventArgs e)
		{
			// Skips loading when Browser_onItemSelected marked the pick as "def".
			if (ausgewaehlteDatei != "def")
			{
				(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker(ausgewaehlteDatei, true);
			}
		}
		public void ActivateGF()
		{
			tabGF.IsSelected = true;
		}




		/// <summary>
		/// The item type comes from the DataContext of the element actually clicked. GeladenerFall
		/// entries are checked for existence and warn instead of loading, whereas OpenData entries
		/// are loaded without that check.
		/// </summary>
		private void fpListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			var eintrag = (e.OriginalSource as FrameworkElement).DataContext;
			if (eintrag == null)
			{
				return;
			}

			if (eintrag is GeladenerFall)
			{
				if (!File.Exists((eintrag as GeladenerFall).Dateipfad))
				{
					MessageBoxHelper.Warning("Die gewählte Datei kann nicht gefunden werden.", "Datei nicht gefunden");
					return;
				}

				(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker((eintrag as GeladenerFall).Dateipfad, true);

			}

			if (eintrag is OpenData)
			{
				(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker((eintrag as OpenData).Datei, true);
			}
		}


		private void fpButton_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			// The first filter combines all five extensions; the three version-specific filters
			// come from VersionHelper.
			dialog.Filter = "Finanzplaner (*.fpkx, *.fppx, *.fpsx, *.fpbx und *.fpk)|*.fpkx;*.fppx;*.fpsx;*.fpbx;*.fpk|Finanzplaner Klassisch (*.fpkx)|*.fpkx|"+ VersionHelper.FPProFilter + "|"+ VersionHelper.FPStdFilter + "|" + VersionHelper.FPBasicFilter + "|Finanzplaner Klassisch (alt) (*.fpk)|*.fpk";
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string filename = dialog.FileName;
				(this.DataContext as OpenDialogViewModel).LoadFall_BackgroundWorker(filename, true);
				return;
			}
		}



		private void std_Click(object sender, RoutedEventArgs e)
		{
			browser.SetStadardPath();
		}

		/// <summary>
		/// Returns the preview shown by the browser: first name, last name, birth date (dd.MM.yyyy)
		/// and description joined with "~", with each empty field replaced by "Keine Angaben". For
		/// example, a file with an empty first name yields a preview starting "Keine Angaben~".
		/// </summary>
		private string Browser_onItemSelected(string value)
		{
			string vorschau = "";
			ausgewaehlteDatei = value;
			btnBrowserOK.Visibility = Visibility.Visible;
			try
			{
				XmlData daten = new XmlData();
				// Binary fppx files are parsed from their bytes and other files from their text,
				// both through ReadFppxFileFromString.
				if (Finanzplaner.Rechner.Data.Verwaltung.BinaryFppxWriterReader.IsBinaryFppx(value))
				{
					var bytes = File.ReadAllBytes(value);
					daten.ReadFppxFileFromString(null, null, bytes, false);
				}
				else
				{
					var content = MyXmlReader.file_to_string(value);
					daten.ReadFppxFileFromString(null, null, content, false);
				}
				var vorname = daten.Eingaben.Fall.Kunde.Vorname;
				var nachname = daten.Eingaben.Fall.Kunde.Nachname;
				var geburtsdatum = daten.Eingaben.Fall.Kunde.Geburtsdatum.ToString("dd.MM.yyyy");
				var beschreibung = daten.Eingaben.Fall.Beschreibung;

				vorschau += vorname != "" ? vorname : "Keine Angaben";
				vorschau += "~";
				vorschau += nachname != "" ? nachname : "Keine Angaben";
				vorschau += "~";
				vorschau += geburtsdatum != "" ? geburtsdatum : "Keine Angaben";
				vorschau += "~";
				vorschau += beschreibung != "" ? beschreibung : "Keine Angaben";
			}
			catch
			{
				try
				{
					// Fallback when parsing throws: a first line of "[Main]" or "[General]" marks
					// an old fpk file ("fpk"). Any other content, an empty file (zeilen[0] throws)
					// or a read error gives "def".
					string[] zeilen = System.IO.File.ReadAllLines(ausgewaehlteDatei);
					if (zeilen[0] == "[Main]" || zeilen[0] == "[General]")
					{
						ausgewaehlteDatei = value;
						vorschau = "fpk";
					}
					else
					{
						ausgewaehlteDatei = "def";
						vorschau = "def";
					}
				}
				catch
				{
					ausgewaehlteDatei = "def";
					vorschau = "def";
				}
			}
			// Reset from the view model on every selection, whatever the file's outcome.
			browser.SelectedImagePath = (this.DataContext as OpenDialogViewModel).Standardverzeichnis;
			return vorschau;
		}
		private void fpTextBox_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
            // Enter runs the view model's Search command with the box's current text.
            if (e.Key == System.Windows.Input.Key.Return)
            {
				(this.DataContext as OpenDialogViewModel).Search.Execute((e.Source as fpTextBox).Text);
			}
		}
	}
}
