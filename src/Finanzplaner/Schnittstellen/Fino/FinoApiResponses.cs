/*
 * Plain data holders for responses from the Fino interface: each class keeps its values in private
 * backing fields and exposes them through get/set properties that store and return them unchanged,
 * with no validation, conversion or constructor. Nothing calls anything else, so there is no
 * required call order. Reference-typed values start as null and doubles start as 0 until a caller
 * or deserializer assigns them.
 */
using System.Collections.Generic;

namespace Finanzplaner.Schnittstellen.Fino
{
    /// <summary>
    /// Carries only a redirect address string; it is null until set, and it is not checked to be a
    /// well-formed address.
    /// </summary>
    public class ConnectManageUserResponse
    {
        private string redirectURLField;

        public string redirectURL
        {
            get
            {
                return this.redirectURLField;
            }
            set
            {
                this.redirectURLField = value;
            }
        }
    }
    /// <summary>
    /// Same single redirect string as ConnectManageUserResponse, kept as a separate type, so the
    /// two are not interchangeable.
    /// </summary>
    public class ManageUserResponse
    {
        private string redirectURLField;

        public string redirectURL
        {
            get
            {
                return this.redirectURLField;
            }
            set
            {
                this.redirectURLField = value;
            }
        }
    }
    public class GetExternalAccountsResponse
    {
        /// <summary>
        /// The array is stored and returned by reference, so element changes made through the
        /// getter affect this response; it stays null when no accounts were assigned.
        /// </summary>
        private AccountOld[] accountsField;

        public AccountOld[] accounts
        {
            get
            {
                return this.accountsField;
            }
            set
            {
                this.accountsField = value;
            }
        }
    }
    public class Paymentpartner
    {
        /// <summary>
        /// The four payment partner fields are independent strings; iban, bic and creditorId are
        /// stored as given, with no format check and no check that they belong together.
        /// </summary>
        private string bicField;
        private string creditorIdField;
        private string ibanField;
        private string nameField;

        public string bic
        {
            get
            {
                return this.bicField;
            }
            set
            {
                this.bicField = value;
            }
        }

        public string creditorId
        {
            get
            {
                return this.creditorIdField;
            }
            set
            {
                this.creditorIdField = value;
            }
        }

        public string iban
        {
            get
            {
                return this.ibanField;
            }
            set
            {
                this.ibanField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }

    public class AccountHistories
    {
        /// <summary>
        /// Null until assigned, so calling histories.Add on a fresh instance throws a
        /// NullReferenceException; once set, the getter hands out the same list instance, so
        /// additions through it change this object.
        /// </summary>
        private List<History> historiesField;


        public List<History> histories
        {
            get
            {
                return this.historiesField;
            }
            set
            {
                this.historiesField = value;
            }
        }
    }

    /// <summary>
    /// The averages and medians are only stored, never computed or cross-checked here, so median
    /// need not lie between the earning and spending figures.
    /// </summary>
    public class Analysis
    {
        /// <summary>
        /// Doubles default to 0, so an unset statistic cannot be told apart from a real value of 0.
        /// </summary>
        private double averageField;
        private double averageEarningField;
        private double averageSpendingField;
        private double medianField;
        private double medianEarningField;
        private double medianSpendingField;

        public double average
        {
            get
            {
                return this.averageField;
            }
            set
            {
                this.averageField = value;
            }
        }

        public double averageEarning
        {
            get
            {
                return this.averageEarningField;
            }
            set
            {
                this.averageEarningField = value;
            }
        }

        public double averageSpending
        {
            get
            {
                return this.averageSpendingField;
            }
            set
            {
                this.averageSpendingField = value;
            }
        }

        public double median
        {
            get
            {
                return this.medianField;
            }
            set
            {
                this.medianField = value;
            }
        }

        public double medianEarning
        {
            get
            {
                return this.medianEarningField;
            }
            set
            {
                this.medianEarningField = value;
            }
        }

        public double medianSpending
        {
            get
            {
                return this.medianSpendingField;
            }
            set
            {
                this.medianSpendingField = value;
            }
        }
    }
    public class AnalysisPeriod
    {
        #region private properties

        /// <summary>
        /// The period bounds are raw strings, never parsed, so any text is accepted and Since is
        /// not checked to come before Until.
        /// </summary>
        private string sinceField;
        private string untilField;
        #endregion

        #region public properties

        /// <summary>
        /// Unlike the other classes in this file, these two properties use PascalCase names.
        /// </summary>
        public string Since
        {
            get
            {
                return this.sinceField;
            }
            set
            {
                this.sinceField = value;
            }
        }
        public string Until
        {
            get
            {
                return this.untilField;
            }
            set
            {
                this.untilField = value;
            }
        }
        #endregion
    }
}
