/*
 * Builds the design options page entirely in code: a theme combo box followed by one row per theme
 * colour, each with a text box and a colour swatch. Every row is recorded as a Farbe that holds
 * the resource key and delegates to read and write its option, so Load, LoadCustom and Save just
 * loop over that list. Load must run before the page is shown or saved, since it fills the combo
 * box and the text boxes from the current options. Save writes back only colours that parse and
 * pushes them to the matching application brushes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Finanzplaner.Common;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF.Common.Design
{
    /// <summary>
    /// The design page of the options: the colour theme (StyleManager's styles) and the colours of
    /// the user-defined theme as hex values (#rrggbb). Load fills it from the options, LoadCustom
    /// reloads only the colours (after an options import), Save writes theme and valid colours
    /// back to the options and applies the colours to the program's brushes.
    /// </summary>
    internal sealed class Designer : UserControl
    {
        private readonly ComboBox styleBox = new ComboBox { Width = 200, HorizontalAlignment = HorizontalAlignment.Left };
        /// <summary>
        /// Filled only by NeueFarbe, in the order of the rows on screen.
        /// </summary>
        private readonly List<Farbe> farben = new List<Farbe>();

        public Designer()
        {
            StackPanel inhalt = new StackPanel { Margin = new Thickness(5) };
            StackPanel styleZeile = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 10) };
            styleZeile.Children.Add(new TextBlock { Text = "Farbschema:", Width = 180, VerticalAlignment = VerticalAlignment.Center });
            styleZeile.Children.Add(styleBox);
            inhalt.Children.Add(styleZeile);

            // The second argument is the key of the brush in the application resources that Save
            // recolours. The two lambdas map the row to its property on the options.
            NeueFarbe(inhalt, "Hintergrund Hauptfenster", "MainBackgroundBrush", o => o.MainBackgroundColor, (o, w) => o.MainBackgroundColor = w);
            NeueFarbe(inhalt, "Hintergrund", "BackgroundBrush", o => o.BackgroundColor, (o, w) => o.BackgroundColor = w);
            NeueFarbe(inhalt, "Rahmen", "BorderBrush", o => o.BorderColor, (o, w) => o.BorderColor = w);
            NeueFarbe(inhalt, "Schrift", "ForegroundBrush", o => o.ForegroundColor, (o, w) => o.ForegroundColor = w);
            NeueFarbe(inhalt, "Eingabefelder Hintergrund", "UiBackgroundBrush", o => o.UiBackgroundColor, (o, w) => o.UiBackgroundColor = w);
            NeueFarbe(inhalt, "Eingabefelder Schrift", "UiForegroundBrush", o => o.UiForegroundColor, (o, w) => o.UiForegroundColor = w);
            NeueFarbe(inhalt, "Eingabefelder Maus darüber", "UiHoverBrush", o => o.UiHoverColor, (o, w) => o.UiHoverColor = w);
            NeueFarbe(inhalt, "Eingabefelder Fokus", "UiFocusBrush", o => o.UiFocusColor, (o, w) => o.UiFocusColor = w);
            NeueFarbe(inhalt, "Eingabefelder Rahmen", "UiBorderBrush", o => o.UiBorderColor, (o, w) => o.UiBorderColor = w);
            Content = inhalt;
        }

        /// <summary>
        /// Looked up on every access, so a replaced settings object is picked up without rebuilding
        /// the page.
        /// </summary>
        private static Data.Options Optionen
        {
            get { return XmlDataWPF.Instance.Einstellungen.Optionen; }
        }

        public void Load()
        {
            // The styles are set up before GetStyles is read for the list. An empty or missing
            // SelectedStyle selects "Standard".
            StyleManager.SetupStyles();
            styleBox.ItemsSource = StyleManager.GetStyles;
            styleBox.SelectedItem = string.IsNullOrEmpty(Optionen.SelectedStyle) ? "Standard" : Optionen.SelectedStyle;
            LoadCustom();
        }

        public void LoadCustom()
        {
            // A colour missing from the options shows as an empty box, which Save then skips.
            foreach (Farbe farbe in farben)
                farbe.Box.Text = farbe.Lesen(Optionen) ?? "";
        }

        public void Save()
        {
            // The theme stays unchanged when nothing is selected.
            if (styleBox.SelectedItem is string style)
                Optionen.SelectedStyle = style;

            foreach (Farbe farbe in farben)
            {
                // Rows whose text does not parse are skipped, leaving both the option and the
                // brush as they were; e.g. an emptied box keeps the old value.
                Color? color = Parse(farbe.Box.Text);
                if (color == null)
                    continue;
                // The trimmed text is stored, so " #FF0000 " is saved as "#FF0000".
                farbe.Schreiben(Optionen, farbe.Box.Text.Trim());
                // Brushes are recoloured only when an application is running and already defines
                // that resource key.
                if (Application.Current != null && Application.Current.Resources.Contains(farbe.Resource))
                    StyleManager.ChangeResourceColor(color.Value, farbe.Resource);
            }
        }

        private void NeueFarbe(Panel inhalt, string text, string resource, Func<Data.Options, string> lesen, Action<Data.Options, string> schreiben)
        {
            Farbe farbe = new Farbe { Resource = resource, Lesen = lesen, Schreiben = schreiben, Box = new TextBox { Width = 100 } };
            Border muster = new Border { Width = 20, Height = 16, Margin = new Thickness(5, 0, 0, 0), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1) };
            // Live preview: the swatch follows each edit and is cleared while the text is not a
            // valid colour.
            farbe.Box.TextChanged += delegate
            {
                Color? color = Parse(farbe.Box.Text);
                muster.Background = color == null ? null : new SolidColorBrush(color.Value);
            };
            farben.Add(farbe);

            StackPanel zeile = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 2, 0, 2) };
            zeile.Children.Add(new TextBlock { Text = text, Width = 180, VerticalAlignment = VerticalAlignment.Center });
            zeile.Children.Add(farbe.Box);
            zeile.Children.Add(muster);
            inhalt.Children.Add(zeile);
        }

        /// <summary>
        /// The colour of a "#rrggbb" or "#aarrggbb" text; null for anything else.
        /// </summary>
        private static Color? Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            try
            {
                // ColorConverter also accepts WPF's other colour notations, such as the short form
                // "#f00" or a name like "Red". Unknown text throws FormatException, which is
                // caught below.
                return (Color)ColorConverter.ConvertFromString(text.Trim());
            }
            catch (FormatException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// One colour row: the resource key that Save recolours, the option getter and setter, and
        /// the row's text box.
        /// </summary>
        private sealed class Farbe
        {
            public string Resource;
            public Func<Data.Options, string> Lesen;
            public Action<Data.Options, string> Schreiben;
            public TextBox Box;
        }
    }
}
