/*
 * Shows a modal yes/no/cancel-style prompt before loading a customer file, creating a new customer
 * or quitting, and reports the user's choice through CloseMode. The constructor fills the window
 * title, button and label texts by mode. The click handler turns the clicked button's Content text
 * into a close mode, asking a second confirmation before discarding. Window_Closing turns a close
 * with no button click into a cancel, so callers read CloseMode after the dialog has closed.
 */
using System.Windows;
using System.Windows.Controls;
using Steuerelemente;

namespace Finanzplaner.WPF.Common
{
	/// <summary>
	/// Interaction logic for AbfrageDialog.xaml
	/// </summary>
	internal partial class AbfrageDialog : Window
	{
		/// <summary>
		/// Modes other than Laden, Neu and NeuKV, including GF, fall into the quit branch of the
		/// constructor and get the quit texts.
		/// </summary>
		public enum eMode { Laden, Neu, NeuKV, Beenden ,GF};
		public enum eCloseMode { Speichern, Fortsetzen, Abbrechen,Window }
		
		private eCloseMode closeMode;
		private eMode _current_mode;

		public AbfrageDialog( eMode mode)
		{
			_current_mode = mode;

			this.InitializeComponent();

			// Window is the marker for "no button has chosen an outcome yet"; Window_Closing
			// relies on it.
			closeMode = eCloseMode.Window;

			if (mode == eMode.Laden)
			{
				btn_beenden_fortsetzen.Content = "Fortsetzen";

				lblInfo1.Text = "Wenn Sie eine Kundendatei laden, werden alle bestehenden Eingabefelder und alle Rechner überschrieben. Noch nicht gespeicherte Daten gehen verloren!";

				lblInfo2.Text = "";

				lblSpeichern.Text = "Aktuelle Kundendatei speichern und danach andere Kundendatei laden";
				lblForsetzen.Text = "Alle Rechner zurücksetzen und Kundendatei laden";

				Title = "Kundendatei laden?";

			}
			else if(mode == eMode.Neu|| mode == eMode.NeuKV)
			{
				btn_beenden_fortsetzen.Content = "Fortsetzen";

				lblInfo1.Text = "Es werden alle Eingabefelder und alle Rechner geleert oder auf Standardwerte gesetzt. Noch nicht gespeicherte Daten gehen dabei verloren.";

				lblInfo2.Text = "Ihre Standardeinstellungen bleiben erhalten.";

				lblSpeichern.Text = "Aktuelle Kundendatei speichern und danach neuen Kunden anlegen";
				lblForsetzen.Text = "Alle Rechner zurücksetzen und neuen Kunden anlegen";

				Title = "Neuen Kunden anlegen?";
			}
			else
			{
				btn_beenden_fortsetzen.Content = "Beenden";


				lblInfo1.Text = "Wollen Sie das Programm wirklich beenden?";
				
				lblInfo2.Text = ""; 

				lblSpeichern.Text = "Aktuelle Kundendatei speichern und danach beenden";
				lblForsetzen.Text = "Beenden ohne Speichern";

				Title = "Finanzplaner beenden?";
			}

			// Only the Neu/NeuKV branch fills lblInfo2, so for the other modes the empty label is
			// collapsed and takes no layout space.
			if(lblInfo2.Text=="")
			{
				lblInfo2.Visibility = Visibility.Collapsed;

			}

			lblAbbrechen.Text = "Vorgang abbrechen";

		}

		public eCloseMode CloseMode { get { return closeMode; } set { closeMode = value; } }

		/// <summary>
		/// The outcome is picked by comparing the button's Content text, so these literals must
		/// match the texts set in the constructor. A Content matching none of the four leaves
		/// closeMode unchanged, and the close then reads as Abbrechen.
		/// </summary>
		private void fpButton_Click(object sender, RoutedEventArgs e)
		{
			var value = (sender as fpButton).Content.ToString();

			if (value == "Beenden" || value == "Fortsetzen")
			{
				var result=false;
				if (_current_mode == eMode.Beenden) 
                {
					result = MessageBoxHelper.Question("Möchten Sie das Programm wirklich ohne zu Speichern beenden?", "Änderungen verwirklich verwerfen?");
				}
				else
                {
					result = MessageBoxHelper.Question("Sind Sie sicher, dass Sie ohne zu Speichern fortfahren möchten?", "Änderungen verwirklich verwerfen?");

				}
					
				// Confirming the discard continues without saving; declining falls back to
				// Speichern rather than to cancelling.
				if (result)
				{
					closeMode = eCloseMode.Fortsetzen;
				}
				else
				{
					closeMode = eCloseMode.Speichern;
				}

			}
            else if (value == "Speichern")
            {
				closeMode = eCloseMode.Speichern;
			}
            else if (value == "Abbrechen")
            {
				closeMode = eCloseMode.Abbrechen;
            }
			this.Close();
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (closeMode == eCloseMode.Window)
			{
				closeMode = eCloseMode.Abbrechen;
			}
		}
	}
}
