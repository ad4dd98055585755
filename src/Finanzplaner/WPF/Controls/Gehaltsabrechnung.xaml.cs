/*
 * Shows a salary statement for up to four calculator results through a UserControl that copies its
 * dependency properties into a plain view model. On Loaded, and again whenever UpdateAbrechnung
 * changes, GetViewModel copies the four results, Row and InternWidth into a new
 * GehaltsabrechnungViewModel and sets it as the DataContext of the Stack element. The view model
 * has no change notification, so new values appear only when a new view model is built; changing
 * UpdateAbrechnung is how a host forces that. The third and fourth columns collapse while their
 * results are null.
 */
using Finanzplaner.Rechner;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls

{
   internal sealed partial class Gehaltsabrechnung : UserControl
    {              
        public Gehaltsabrechnung()
        {
            InitializeComponent();
            // Deferring to Loaded captures values that XAML or bindings set after construction;
            // Loaded can fire again when the control re-enters the visual tree, and each time a
            // fresh view model is built.
            this.Loaded += new RoutedEventHandler((sender, e) => { GetViewModel(); });
        }

        //Properties
        public static readonly DependencyProperty UpdateAbrechnungProperty = DependencyProperty.Register("UpdateAbrechnung", typeof(bool), typeof(Gehaltsabrechnung), new PropertyMetadata(false, new PropertyChangedCallback(UpdateAbrechnungChanged)));
        /// <summary>
        /// InternWidth defaults to 124; the results and Row default to null, and for Ergebnis3 and
        /// Ergebnis4 null hides their columns.
        /// </summary>
        public static readonly DependencyProperty InternWidthProperty = DependencyProperty.Register("InternWidth", typeof(double), typeof(Gehaltsabrechnung), new PropertyMetadata(124d));
        public static readonly DependencyProperty Ergebnis1Property = DependencyProperty.Register("Ergebnis1", typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis), typeof(Gehaltsabrechnung), new PropertyMetadata(null));
        public static readonly DependencyProperty Ergebnis2Property = DependencyProperty.Register("Ergebnis2", typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis), typeof(Gehaltsabrechnung), new PropertyMetadata(null));
        /// <summary>
        /// Registered under the name "Row", matching the Row wrapper property rather than the field
        /// name, so XAML and bindings have to use Row.
        /// </summary>
        public static readonly DependencyProperty RowColorsProperty = DependencyProperty.Register("Row", typeof(Finanzplaner.Rechner.GehaltsabrechnungRow), typeof(Gehaltsabrechnung), new PropertyMetadata(null));
        public static readonly DependencyProperty Ergebnis3Property = DependencyProperty.Register("Ergebnis3", typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis), typeof(Gehaltsabrechnung), new PropertyMetadata(null));
        public static readonly DependencyProperty Ergebnis4Property = DependencyProperty.Register("Ergebnis4", typeof(Finanzplaner.Rechner.GehaltsrechnerErgebnis), typeof(Gehaltsabrechnung), new PropertyMetadata(null));



        // get ViewModel
        private void GetViewModel()
        {
            // ViewModel
            GehaltsabrechnungViewModel viewModel = new GehaltsabrechnungViewModel();
            // These are one-time copies, not bindings, so later changes to the control's
            // properties reach the display only after GetViewModel runs again.
            viewModel.Ergebnis1 = Ergebnis1;
            viewModel.Ergebnis2 = Ergebnis2;
            viewModel.Ergebnis3 = Ergebnis3;
            viewModel.Ergebnis4 = Ergebnis4;
            viewModel.Row = Row;
            viewModel.InternWidth = InternWidth;
            // Replacing the DataContext makes every binding under Stack re-read its source, which
            // is what refreshes the statement.
            Stack.DataContext = viewModel;
        }

        //Callback
        private static void UpdateAbrechnungChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as Gehaltsabrechnung).GetViewModel();

        }
        

        //Properties
        public bool UpdateAbrechnung
        {
            // The value itself is never read here; only a change matters, because WPF calls the
            // change callback only when the new value differs, so setting the same value twice in
            // a row does not rebuild.
            get { return (bool)GetValue(UpdateAbrechnungProperty); }
            set { SetValue(UpdateAbrechnungProperty, value); }
        }
        public double InternWidth
        {
            get { return (double)GetValue(InternWidthProperty); }
            set { SetValue(InternWidthProperty, value); }
        }
        public GehaltsrechnerErgebnis Ergebnis1
        {
            get { return (GehaltsrechnerErgebnis)GetValue(Ergebnis1Property); }
            set { SetValue(Ergebnis1Property, value); }
        }       
        public GehaltsrechnerErgebnis Ergebnis2
        {
            get { return (GehaltsrechnerErgebnis)GetValue(Ergebnis2Property); }
            set { SetValue(Ergebnis2Property, value); }
        }

        public GehaltsabrechnungRow Row
        {
            get { return (GehaltsabrechnungRow)GetValue(RowColorsProperty); }
            set { SetValue(RowColorsProperty, value); }
        }
        
        public GehaltsrechnerErgebnis Ergebnis3
        {
            get { return (GehaltsrechnerErgebnis)GetValue(Ergebnis3Property); }
            set { SetValue(Ergebnis3Property, value); }
        }
        public GehaltsrechnerErgebnis Ergebnis4
        {
            get { return (GehaltsrechnerErgebnis)GetValue(Ergebnis4Property); }
            set { SetValue(Ergebnis4Property, value); }
        }
    }


    /// <summary>
    /// Data holder for the bindings under Stack; it is replaced whole rather than updated.
    /// </summary>
    public sealed class GehaltsabrechnungViewModel
    {
        public GehaltsabrechnungViewModel()
        {

        }
        public double InternWidth { get; set; }
        public GehaltsabrechnungRow Row { get; set; }
        
        public GehaltsrechnerErgebnis Ergebnis1 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis2 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis3 { get; set; }
        public GehaltsrechnerErgebnis Ergebnis4 { get; set; }

        //visibilities
        public Visibility Column3Visibility
        {
            // Any non-null third result shows the third column; null collapses it, and
            // Column4Visibility applies the same rule to Ergebnis4.
            get { return (Ergebnis3 == null) ? Visibility.Collapsed : Visibility.Visible ; }
        }
        public Visibility Column4Visibility
        {
            get { return (Ergebnis4 == null) ? Visibility.Collapsed : Visibility.Visible; }
        }

    }
}
