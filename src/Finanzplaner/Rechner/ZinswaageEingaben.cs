/*
 * Holds the user inputs for the loan comparison as a view-model object. Each input setter raises a
 * change notification only when the value actually changes, and most inputs carry an XMLParser
 * attribute marked relevant. The defaults describe a valid comparison, with the longer period and
 * the higher rate on variant 1. Anonymous mode masks the notes when they are read and blocks
 * writes to them.
 */
using System.ComponentModel;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    public sealed class ZinswaageEingaben : ViewModelBase
    {

         

		#region Constructors

		public ZinswaageEingaben()
		{
			// Default periods of 15 and 10 years meet Zinswaage's rule that variant 1's period be
			// longer, giving a 60-month gap.
			Dauer_der_Sollzinsbindung1 = new Alter(15);
            Dauer_der_Sollzinsbindung2 = new Alter(10);
		 
		}
        #endregion

        #region WPF_Eingaben


        /// <summary>
        /// MemberwiseClone copies every field. ClearEventHandlers and RemoveEventHandlers are then
        /// called on the copy only, leaving the original's subscriptions as they are.
        /// </summary>
        public ZinswaageEingaben DeepCopy()
        {
            ZinswaageEingaben DeepCopyObj = (ZinswaageEingaben)this.MemberwiseClone();
            DeepCopyObj.ClearEventHandlers();
            DeepCopyObj.RemoveEventHandlers();
            return DeepCopyObj;
        }


        /// <summary>
        /// Loan amount, with no range check, unlike the rates.
        /// </summary>
        private double darlehen = 100000;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public double Darlehen
        {
            get { return darlehen; }
            set
            {
                if (value != darlehen)
                {
                    this.darlehen = value;
                    OnPropertyChanged("Darlehen");
                }
            }
        }

        private double sollzinssatz1 = 5;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public double SollZinssatz1
        {
            get { return sollzinssatz1; }
            set
            {
                // CheckMinMax receives the value by reference with 20 as its limit and may change
                // it before the comparison. The stored and notified value is therefore the one
                // after that check.
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != sollzinssatz1)
                {
                    this.sollzinssatz1 = value;
                    OnPropertyChanged("SollZinssatz1");
                }
            }
        }

         private double tilgungsatz1 = 2;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public double TilgungSatz1
        {
            get { return tilgungsatz1; }
            set
            {
                // Same check as for the rates, but with a limit of 100.
                MinMaxHelper.CheckMinMax(ref value, 100);

                if (value != tilgungsatz1)
                {
                    this.tilgungsatz1 = value;
                     OnPropertyChanged("TilgungSatz1");
                }
            }
        }


        private Alter dauer_der_Sollzinsbindung1;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public Alter Dauer_der_Sollzinsbindung1
        {
            get { return dauer_der_Sollzinsbindung1; }
            set
            {
                // Compared with != on Alter; the notification fires only when that operator
                // reports a difference.
                if (value != dauer_der_Sollzinsbindung1)
                {
                    this.dauer_der_Sollzinsbindung1 = value;
                    OnPropertyChanged("Dauer_der_Sollzinsbindung1");
                }
            }
        }


        private Alter dauer_der_Sollzinsbindung2;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public Alter Dauer_der_Sollzinsbindung2
        {
            get { return dauer_der_Sollzinsbindung2; }
            set
            {
                if (value != dauer_der_Sollzinsbindung2)
                {
                    this.dauer_der_Sollzinsbindung2 = value;
                    OnPropertyChanged("Dauer_der_Sollzinsbindung2");
                }
            }
        }
		

        /// <summary>
        /// The default of 4.5 is below SollZinssatz1's 5, meeting the rule that variant 2's rate be
        /// lower.
        /// </summary>
        private double sollzinssatz2 = 4.5;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public double SollZinssatz2
        {
            get { return sollzinssatz2; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20);

                if (value != sollzinssatz2)
                {
                    this.sollzinssatz2 = value;
                     OnPropertyChanged("SollZinssatz2");
                }
            }
        }
		 

        /// <summary>
        /// Unlike the other inputs, this has no XMLParser attribute, and its setter raises no
        /// change notification.
        /// </summary>
        private bool anonymous = false;

        public bool Anonymous
        {
            get { return anonymous; }
            set
            {
                if (anonymous != value)
                {
                    anonymous = value;
                }
            }
        }

        private string notizen = string.Empty;
        [XMLParser(
             typeCast: XMLTypeCasting.Plain
            ,Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant
            , Description: "")]
        public string Notizen
        {
            get
            {
                // While anonymous, reads return the masked form from
                // StringHelper.GetAnonymousString, not the stored notes.
                if (this.anonymous)
                    return StringHelper.GetAnonymousString(notizen);
                else
                    return notizen;
            }
            set
            {
                // Writes are ignored in anonymous mode, so a masked value that is read back and
                // written again cannot overwrite the real notes.
                if (this.anonymous)
                    return;

                if (value != notizen)
                {
                    this.notizen = value;
                    this.OnPropertyChanged("Notizen");
                }
            }
        }

        #endregion
    }
}
