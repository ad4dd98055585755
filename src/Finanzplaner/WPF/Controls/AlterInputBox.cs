using System;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Input box of a ChildWindow that sets the begin or end of a payment stream by an age: it
    /// starts from the age computed so far, takes years and months, and returns in RetDateTime
    /// the first day of the month after the person reaches that age (the date from which
    /// AlterErgebnis.Erstelle gives the entered age back).
    /// </summary>
    internal sealed class AlterInputBox : UserControl
    {
        private readonly DateTime geburtsdatum;
        private readonly TextBox jahreBox;
        private readonly TextBox monateBox;
        private readonly TextBlock datumText;

        public AlterInputBox(AlterErgebnis alter, DateTime geburtsdatum)
        {
            this.geburtsdatum = geburtsdatum;
            int jahre = alter != null ? alter.Jahre : 0;
            int monate = alter != null ? alter.Monate : 0;

            jahreBox = new TextBox { Width = 50, Text = jahre.ToString(), TextAlignment = TextAlignment.Right, Margin = new Thickness(5, 0, 5, 0) };
            monateBox = new TextBox { Width = 50, Text = monate.ToString(), TextAlignment = TextAlignment.Right, Margin = new Thickness(5, 0, 5, 0) };
            datumText = new TextBlock { Margin = new Thickness(0, 8, 0, 0) };
            jahreBox.TextChanged += delegate { Aktualisieren(); };
            monateBox.TextChanged += delegate { Aktualisieren(); };

            StackPanel eingabe = new StackPanel { Orientation = Orientation.Horizontal };
            eingabe.Children.Add(new TextBlock { Text = "Alter:", VerticalAlignment = VerticalAlignment.Center, Width = 60 });
            eingabe.Children.Add(jahreBox);
            eingabe.Children.Add(new TextBlock { Text = "Jahre", VerticalAlignment = VerticalAlignment.Center });
            eingabe.Children.Add(monateBox);
            eingabe.Children.Add(new TextBlock { Text = "Monate", VerticalAlignment = VerticalAlignment.Center });

            StackPanel inhalt = new StackPanel { Margin = new Thickness(10) };
            inhalt.Children.Add(eingabe);
            inhalt.Children.Add(datumText);
            Content = inhalt;

            Aktualisieren();
        }

        /// <summary>
        /// The date that belongs to the entered age.
        /// </summary>
        public DateTime RetDateTime { get; private set; }

        private void Aktualisieren()
        {
            int jahre, monate;
            if (!int.TryParse(jahreBox.Text, out jahre) || jahre < 0)
                jahre = 0;
            if (!int.TryParse(monateBox.Text, out monate) || monate < 0)
                monate = 0;

            // The age is reached on the day before the birthday (as AlterErgebnis.Erstelle
            // counts); the stream begins with the month after.
            DateTime erreicht = geburtsdatum.AddMonths(jahre * 12 + monate).AddDays(-1);
            RetDateTime = new DateTime(erreicht.Year, erreicht.Month, 1).AddMonths(1);
            datumText.Text = "Zeitpunkt: " + RetDateTime.ToString("dd.MM.yyyy");
        }
    }
}
