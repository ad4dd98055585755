/*
 * Keeps a process-wide catalogue of named colour schemes and moves single colours into and out of
 * the application's resource dictionary. SetupStyles fills the static StyleList once, and takes
 * the custom scheme from the saved options when those select it. GetStyles then reports the scheme
 * Ids in list order. The other static methods work on Application.Current.Resources by key: one
 * overload stores a Color as a SolidColorBrush or as a bare Color, another stores a two-colour
 * LinearGradientBrush, and the readers return a resource as a brush or as a string. All state
 * lives in StyleList and the resource dictionary, and instances carry none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;


namespace Finanzplaner.Common
{
    public sealed class StyleManager
    {
        #region Members
        /// <summary>
        /// Shared by all callers and filled only by SetupStyles. As an ObservableCollection it
        /// raises change notifications for anything bound to it while schemes are added. It stays
        /// empty until SetupStyles runs.
        /// </summary>
        public static ObservableCollection<StyleHelper> StyleList = new ObservableCollection<StyleHelper>();
        #endregion Members

        #region CTOR
        public StyleManager()
        {
        }
        #endregion CTOR
        #region Methods
        /// <summary>
        /// Builds a fresh list of Ids in StyleList order on every read, so callers can change the
        /// result without touching StyleList. Before SetupStyles it returns an empty list; after
        /// it, the seven Ids from Standard to Beige Creme.
        /// </summary>
        public static List<string> GetStyles
        {
            get
            {
                List<string> list = new List<string>();
                foreach (StyleHelper style in StyleList)
                {
                    list.Add(style.Id);
                }
                return list;
            }
        }

        /// <summary>
        /// Festlegen der im Programm verfügbaren Styles
        /// </summary>
        public static void SetupStyles()
        {
            // The saved options are read on each call, but they only affect the result on the
            // first call that finds StyleList empty.
            var currentSettings = WPF.XmlDataWPF.Instance.Einstellungen.Optionen;

            // This makes setup a one-time step. A second call adds nothing, so no duplicates
            // appear. A later change of the selected style or of the custom colours in the options
            // does not reach StyleList.
            if (StyleList.Count < 1)
            {
                // Standard goes in first, so it is index 0 and the first Id in GetStyles. Its hex
                // strings are converted to Color values by ColorHelp.
                StyleList.Add(new StyleHelper()
                {
                    Id = "Standard",
                    WindowBackground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#cdcdcd"),
                    Background = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#fafafa"),
                    BackgroundRect = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#e6e6e6"),
                    Foreground = Colors.Black,
                    BorderColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#7f9db9"),
                    UiForeground = Colors.Black,
                    UiBackground = Colors.White,
                    UiHover = Colors.Orange,
                    UiFocus = Colors.Orange,
                    UiBorder = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#7f9db9"),
                    MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#3566A6"),
                    MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#eeeeee"),
                    MainColor = Colors.Black,
                    LogoBackground = Colors.White,
                    LogoBorder = Colors.Gray,
                    SelectedRowColor = Colors.LightBlue,
                    HoverRowColor = Colors.Orange
                });

                // The custom entry always exists under the Id Benutzerdefiniert. Only when the
                // saved SelectedStyle exactly equals that text, case-sensitively, are its colours
                // taken from the options. Otherwise a fixed orange-based set is stored under the
                // same Id.
                if (currentSettings.SelectedStyle == "Benutzerdefiniert")
                {
                    // Twelve properties are converted from option strings through ColorHelp, while
                    // MainColor, the logo colours and the row colours stay fixed as in the other
                    // schemes. How an empty or malformed option string ends up depends on
                    // ConvertStringToColor.
                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Benutzerdefiniert",
                        WindowBackground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.WindowBackgroundColor),
                        Background = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.BackgroundColor),
                        BackgroundRect = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.RectBackgroundColor),
                        Foreground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.ForegroundColor),
                        BorderColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.BorderColor),
                        UiForeground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.UiForegroundColor),
                        UiBackground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.UiBackgroundColor),
                        UiHover = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.UiHoverColor),
                        UiFocus = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.UiFocusColor),  
                        UiBorder = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.UiBorderColor),
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.MenuColor),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(currentSettings.MenuColor),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });
                }
                else
                {
                    // Fallback colours for the custom entry when another style is selected, so the
                    // list holds the same seven Ids whatever the options say.
                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Benutzerdefiniert",
                        Background = Colors.Orange,
                        BackgroundRect = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#ffffff"),
                        Foreground = Colors.Black,
                        BorderColor = Colors.White,
                        UiForeground = Colors.DarkOrange,
                        UiBackground = Colors.White,
                        WindowBackground = Colors.WhiteSmoke,
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.DarkOrange,
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#3566A6"),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#eeeeee"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });
                }
                    
                    // From here on the schemes are added regardless of the options, in the order
                    // that GetStyles reports them.
                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Finanzplaner PRO",
                        Background = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#e9e9e9"),
                        BackgroundRect = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#ffffff"),
                        Foreground = Colors.Black,
                        BorderColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#7f9db9"),
                        UiForeground = Colors.Black,
                        UiBackground = Colors.White,
                        WindowBackground = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#cacaca"),
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.DarkGray,
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#3566A6"),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#BEBEBE"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });

                    // Orange, Kontrast 2, Grün and Beige Creme leave BackgroundRect unset, so for
                    // them it keeps the Color struct's default value.
                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Orange",
                        Background = Colors.Orange,
                        Foreground = Colors.Black,
                        BorderColor = Colors.White,
                        UiForeground = Colors.DarkOrange,
                        UiBackground = Colors.White,
                        WindowBackground = Colors.WhiteSmoke,
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.White,
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#714c0b"),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#ffa500"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });

                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Kontrast 2",
                        Background = Colors.White,
                        Foreground = Colors.Black,
                        BorderColor = Colors.Black,
                        UiForeground = Colors.White,
                        UiBackground = Colors.Black,
                        WindowBackground = Colors.WhiteSmoke,
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.Black,
                        MenuColor = Colors.Gray,
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#eeeeee"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });
                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Grün",
                        Background = Colors.LightGreen,
                        Foreground = Colors.Black,
                        BorderColor = Colors.White,
                        UiForeground = Colors.Black,
                        UiBackground = Colors.White,
                        WindowBackground = Colors.WhiteSmoke,
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.Black,
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#0c590c"),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#42a642"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });

                    StyleList.Add(new StyleHelper()
                    {
                        Id = "Beige Creme",
                        Background = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#DEB87E"),
                        Foreground = Colors.Black,
                        BorderColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#653D01"),
                        UiForeground = Colors.Black,
                        UiBackground = Colors.White,
                        WindowBackground = Colors.WhiteSmoke,
                        UiHover = Colors.Orange,
                        UiFocus = Colors.Orange,
                        UiBorder = Colors.Black,
                        MenuColor = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#655c4f"),
                        MenuColor2 = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#deb87e"),
                        MainColor = Colors.Black,
                        LogoBackground = Colors.White,
                        LogoBorder = Colors.Gray,
                        SelectedRowColor = Colors.LightBlue,
                        HoverRowColor = Colors.Orange
                    });
            }
        }

        /// <summary>
        /// Setzt die im übergebenen Style angegebenen Farben für die einzelnen Farbressourcen
        /// </summary>
        public static void ChangeResourceColor(Color newColor, string resource)
        {
            // Keeps the kind of value the key already holds: a SolidColorBrush is replaced by a
            // new brush of the new colour, and anything else by the bare Color. The lookup is not
            // null-checked, so a key missing from Application.Current.Resources makes GetType
            // throw a NullReferenceException.
            if (Application.Current.Resources[resource].GetType() == typeof(SolidColorBrush))
            {
                SolidColorBrush newSolidColorBrush = new SolidColorBrush(newColor);
                // A new object is stored under the key instead of changing the existing brush, so
                // elements that use the key as a DynamicResource receive the new value.
                Application.Current.Resources[resource] = newSolidColorBrush;
            }
            else
            {
                // This branch also covers other brush types: a key that held a LinearGradientBrush
                // afterwards holds a plain Color.
                Application.Current.Resources[resource] = newColor;
            }
            

            
        }

        /// <summary>
        /// Returns a brush for a key holding either a SolidColorBrush or a Color. When a brush is
        /// stored, that same brush is returned, not a copy; otherwise a new brush wraps the colour.
        /// </summary>
        public static SolidColorBrush SolidColor_From_SolidColorResource(string resource)
        {
            var scbResource = Application.Current.Resources[resource] as SolidColorBrush;
            if (scbResource == null)
            {
                // The unboxing cast throws InvalidCastException when the resource is neither kind,
                // for example a LinearGradientBrush. It throws NullReferenceException when the key
                // is missing.
                var colorResource = (Color)Application.Current.Resources[resource];
                return new SolidColorBrush(colorResource);
            }
            else
            {
                return scbResource;
            }
        }

        /// <summary>
        /// Same two-way lookup as SolidColor_From_SolidColorResource, but the Color goes through
        /// ColorHelp.ConvertColorToString, so both resource kinds give text in one format. The same
        /// exceptions apply to other types and to missing keys.
        /// </summary>
        public static string String_From_SolidColorResource(string resource)
        {
            var scbResource = Application.Current.Resources[resource] as SolidColorBrush;
            if (scbResource == null)
            {
                var colorResource = (Color)Application.Current.Resources[resource];
                return FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertColorToString(colorResource);
            }
            else
            {
                return FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertColorToString(scbResource.Color);
            }
        }

        public static string String_From_ColorResource(string resource)
        {
            // Uses the value's own ToString with no conversion. For a Color resource that is the
            // #AARRGGBB form, so Colors.Orange gives #FFFFA500. A missing key throws
            // NullReferenceException here.
            return Application.Current.Resources[resource].ToString();
        }

        /// <summary>
        /// Setzt die im übergebenen Style angegebenen Farben für den LinearGradientBrush in den einzelnen Farbressourcen
        /// </summary>
        public static void ChangeResourceColor(Color newColor, Color newColor2, string resource)
        {
            // A LinearGradientBrush made this way keeps the default StartPoint (0,0) and EndPoint
            // (1,1), relative to the filled area, so the gradient runs diagonally from top left to
            // bottom right.
            LinearGradientBrush newLgb = new LinearGradientBrush();
            // newColor sits at offset 0.0 and newColor2 at 1.0. With Orange and White, the start
            // corner is pure orange, the end corner pure white, and the points between are blended
            // linearly.
            newLgb.GradientStops.Add(new GradientStop(newColor, 0.0));
            newLgb.GradientStops.Add(new GradientStop(newColor2, 1.0));

            // Unlike the one-colour overload, this ignores what the key held before and creates or
            // overwrites the entry with the gradient, so a missing key causes no exception here.
            Application.Current.Resources[resource] = newLgb;
        }
        #endregion Methods

    }
}
