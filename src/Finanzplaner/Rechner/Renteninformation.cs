/*
 * Holds the values of a statutory pension statement as a bindable view model: a date and five
 * amounts, each backed by a private field. Every amount setter first passes the incoming value by
 * reference to MinMaxHelper.CheckMinMax with the bounds 10000 and 0. It then stores the value and
 * raises OnPropertyChanged with the property name only when the possibly adjusted value differs
 * from the stored one, so assigning an unchanged value sends no notification.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class Renteninformation : ViewModelBase
    {
        //Die Müllinformationen werden immer zu Beginn benutz, weil sie zu tief sind. Die korrekten Informationen
        //Liegen unter Renteninformation.

        private DateTime FDatum = DateTime.MinValue;
        /// <summary>
        /// The amount fields start at 0 and change only through their setters, which also raise the
        /// notifications.
        /// </summary>
        private double FRenteVolleErwerbsminderung;
        private double FErreichteRentenanwartschaft;
        private double FRenteOhneAnpassung;
        private double FRenteMitAnpassung1;
        private double FRenteMitAnpassung2;

        /// <summary>
        /// Datum has no bounds check and reads as DateTime.MinValue until a value is assigned.
        /// </summary>
        [XMLParser(0, 1)]
        public DateTime Datum
        {
            get { return FDatum; }
            set { if (value != FDatum) { FDatum = value; OnPropertyChanged("Datum"); } }
        }

        [XMLParser(0, 1)]
        public double RenteVolleErwerbsminderung
        {
            get { return FRenteVolleErwerbsminderung; }
            set
            {
                // The value is passed by reference to the helper before the comparison, so if the
                // helper turns the input into the amount already stored, no notification is
                // raised.
                MinMaxHelper.CheckMinMax(ref value, 10000d, 0d);

                if (value != FRenteVolleErwerbsminderung) { FRenteVolleErwerbsminderung = value; OnPropertyChanged("RenteVolleErwerbsminderung"); }
            }
        }

        [XMLParser(0, 1)]
        public double ErreichteRentenanwartschaft
        {
            get { return FErreichteRentenanwartschaft; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000d, 0d);

                if (value != FErreichteRentenanwartschaft) { FErreichteRentenanwartschaft = value; OnPropertyChanged("ErreichteRentenanwartschaft"); }
            }
        }

        [XMLParser(0, 1)]
        public double RenteOhneAnpassung
        {
            get { return FRenteOhneAnpassung; }
            set { MinMaxHelper.CheckMinMax(ref value, 10000d, 0d);
                if (value != FRenteOhneAnpassung) { FRenteOhneAnpassung = value; OnPropertyChanged("RenteOhneAnpassung"); }
                }
        }

        [XMLParser(0, 1)]
        public double RenteMitAnpassung1
        {
            get { return FRenteMitAnpassung1; }
            set { MinMaxHelper.CheckMinMax(ref value, 10000d, 0d);
                if (value != FRenteMitAnpassung1) { FRenteMitAnpassung1 = value; OnPropertyChanged("RenteMitAnpassung1"); }
                }
        }

        [XMLParser(0, 1)]
        public double RenteMitAnpassung2
        {
            get { return FRenteMitAnpassung2; }
            set { MinMaxHelper.CheckMinMax(ref value, 10000d, 0d);
                if (value != FRenteMitAnpassung2) { FRenteMitAnpassung2 = value; OnPropertyChanged("RenteMitAnpassung2"); }
                }
        }
    }
}
