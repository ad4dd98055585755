/*
 * Code-behind for one labelled input row: a header, a descriptive text and a value editor chosen
 * at runtime. Setting Type builds the editor for the given ColumnType, binds it two-way through
 * ValueBinding and puts it into the txtWert element, replacing any earlier editor. The Type setter
 * reads ValueBinding, so ValueBinding must be assigned first, as the four-argument constructor
 * does.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Steuerelemente;

namespace Finanzplaner.WPF.Controls
{
	/// <summary>
	/// Interaction logic for childInputBox.xaml
	/// </summary>
	internal partial class childInputBox : UserControl
	{
		public childInputBox()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The binding string becomes the property path of a new Binding, resolved against the
		/// DataContext the editor inherits.
		/// </summary>
		public childInputBox(ColumnType type, string titel, string text, string binding)
		{
			InitializeComponent();
			Titel = titel;
			Text = text;
			ValueBinding = new Binding(binding);
			Type = type;
		}

		#region Interface
		/// <summary>
		/// Header der eine Zeile beschreibt
		/// </summary>
		public string Titel
		{
			set { txtHeader.Text = value; }
			get { return txtHeader.Text; }
		}
		/// <summary>
		/// Text der eine Zeile beschreibt
		/// </summary>
		public string Text
		{
			set { txtText.Text = value; }
			get { return txtText.Text; }
		}
		/// <summary>
		/// Steth die Detentypen zur Verfügung 
		/// </summary>
		public ColumnType Type
		{
			set
			{
				// A ColumnType not matched below leaves this plain fpTextBoxBase in place with no
				// binding attached.
				fpTextBoxBase txtWert = new fpTextBoxBase();
				if (value == ColumnType.Double)
				{
					txtWert = new fpDoubleEuroBox();
					ValueBinding.Mode = BindingMode.TwoWay;
					txtWert.SetBinding(fpDoubleBox.ValueProperty, ValueBinding);
				}
				else if (value == ColumnType.Text)
				{
					txtWert = new fpTextBox();
					ValueBinding.Mode = BindingMode.TwoWay;
					txtWert.TextAlignment = TextAlignment.Left;
					txtWert.SetBinding(TextBox.TextProperty, ValueBinding);
				}
				else if (value == ColumnType.Date)
				{
					txtWert = new fpDatumBox();
					ValueBinding.Mode = BindingMode.TwoWay;
					txtWert.SetBinding(fpDatumBox.ValueProperty, ValueBinding);
				}
				else if (value == ColumnType.Zeitpunkt)
				{
					txtWert = new fpAlterBox();
					ValueBinding.Mode = BindingMode.TwoWay;
					txtWert.SetBinding(fpAlterBox.ValueProperty, ValueBinding);
				}
				else if (value == ColumnType.Monate)
				{
					txtWert = new fpDoubleBox();
					// Monate uses the same numeric box as plain numbers, but with the Monat_lang
					// display format.
					txtWert.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Monat_lang;
					ValueBinding.Mode = BindingMode.TwoWay;
					txtWert.SetBinding(fpDoubleBox.ValueProperty, ValueBinding);
				}

				txtWert.Height = 24;
				txtWert.Width = 275;
				txtWert.HorizontalAlignment = HorizontalAlignment.Left;
				txtWert.ForceFocus = true;
				// The local txtWert shadows the XAML element of the same name; "this." reaches the
				// element, whose content becomes the new editor.
				this.txtWert.Content = txtWert;
			}
		}
		public Binding ValueBinding { set; get; }
		#endregion
	}
}
