/*
 * A WPF DatePicker whose template text box is expected to be an fpDatumBox, and which forwards its
 * ToolTipText to that box. A value set before the template exists is kept only in the dependency
 * property and copied over in OnApplyTemplate; later changes are pushed by the change callback.
 * MinValue, MaxValue, Required and HidePicker are only stored by this class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Steuerelemente 
{
	internal sealed class fpDatePicker : DatePicker
	{
		#region Datenfelder und Eigenschaften
			/// <summary>
			/// Null until OnApplyTemplate finds PART_TextBox; stays null if that part is missing or
			/// is not an fpDatumBox.
			/// </summary>
			private fpDatumBox box;

			public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register("ToolTipText", typeof(string), typeof(fpDatePicker), new PropertyMetadata(new PropertyChangedCallback(ToolTipTextPropertyChanged)));
			/// <summary>
			/// The default is DateTime.MinValue as a long-date string in the culture current when
			/// the type is initialized, and likewise for MaxValue.
			/// </summary>
			public static readonly DependencyProperty MinValueProperty	 = DependencyProperty.Register("MinValue", typeof(string), typeof(fpDatePicker), new PropertyMetadata(DateTime.MinValue.ToLongDateString()));
			public static readonly DependencyProperty MaxValueProperty	 = DependencyProperty.Register("MaxValue", typeof(string), typeof(fpDatePicker), new PropertyMetadata(DateTime.MaxValue.ToLongDateString()));
			public static readonly DependencyProperty RequiredProperty	 = DependencyProperty.Register("Required", typeof(bool), typeof(fpDatePicker), new PropertyMetadata(false));
			public static readonly DependencyProperty HidePickerProperty = DependencyProperty.Register("HidePicker", typeof(bool), typeof(fpDatePicker), new PropertyMetadata(false));
		#endregion

		#region Konstruktor
			public fpDatePicker()
			{
				// Makes WPF look up the style keyed to fpDatePicker instead of the DatePicker
				// default.
				DefaultStyleKey = typeof(fpDatePicker);
				// WPF's default Language is en-US, so this makes date text follow the user's
				// culture.
				Language        = XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
			}
		#endregion
	
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// auf 'Heute' setzen, wenn der Standardwert noch nicht gesetzt war
			if (DisplayDate.Year == 1) DisplayDate = DateTime.Now;
		
			box = GetTemplateChild("PART_TextBox") as fpDatumBox;
			if (box != null)
			{
				// Covers a value set before the template was applied, when the callback had no box
				// to update.
				if (ToolTipText != null) box.ToolTipText = ToolTipText;
			}
		}
	
		public string ToolTipText
		{
			get { return (string)GetValue(ToolTipTextProperty); }
			set { SetValue(ToolTipTextProperty, value); }
		}
	
		/// <summary>
		/// Before the template is applied, box is null and nothing happens here.
		/// </summary>
		private static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
		{
			fpDatePicker dp = dependencyObject as fpDatePicker;
			if (dp.box != null) dp.box.ToolTipText = prop.NewValue as string;
		}
	
		public string MinValue
		{
			get { return (string)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}
	
		public string MaxValue
		{
			get { return (string)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}
		
		public bool Required
		{
			get { return (bool)GetValue(RequiredProperty); }
			set { SetValue(RequiredProperty, value); }
		}
		
		public bool HidePicker
		{
			get { return (bool)GetValue(HidePickerProperty); }
			set { SetValue(HidePickerProperty, value); }
		}
	}
}
