/*
 * Plain data holders that carry financial analysis results: per-category figures with a total,
 * average, median and dated values; recurring payment records tied to a counterparty; an account
 * record; daily balance histories; and household expenditure and income breakdowns. Each class
 * keeps private fields behind lowercase get/set properties that store and return values with no
 * checks or calculation. Constructors set nothing, so numbers start at 0, bools at false, and
 * strings, lists and nested objects at null until a caller assigns them. The objects nest rather
 * than share state, and readers must handle any member that was never filled.
 */
using System.Collections.Generic;

// ReSharper disable once IdentifierTypo
namespace Finanzplaner.Schnittstellen.Fino
{
    /// <summary>
    /// Same five-member shape as Clothing and Groceries, so a change to one usually needs the same
    /// change in the other two to keep them interchangeable for code that treats them alike.
    /// </summary>
    public class CashWithdrawal
    {
        /// <summary>
        /// The average, median and total are stored exactly as set and are never derived from data.
        /// For example, data with values 10 and 30 leaves average at 0 until a caller assigns 20.
        /// </summary>
        private double _average;
        /// <summary>
        /// Null on a new instance, because the constructor creates no list; iterating data without
        /// a null check throws on an unfilled object.
        /// </summary>
        private List<Datum> _data;

        private double _median;

        private double _total;
        /// <summary>
        /// Stored as plain strings; nothing here links these entries to the Datum items in data or
        /// checks that they exist.
        /// </summary>
        private List<string> _transactions;
        /// <summary>
        /// Intentionally empty, so every field keeps its language default; a parameterless
        /// constructor also lets code create the object first and fill properties afterwards.
        /// </summary>
        public CashWithdrawal()
        {
            // Leerer Konstruktor
        }

        /// <summary>
        /// The lowercase property names are the public names other code binds to, so renaming one
        /// breaks every caller and any mapping that matches members by name.
        /// </summary>
        public double average
        {
            get => _average;
            set => _average = value;
        }

        /// <summary>
        /// The setter keeps the caller's list reference, not a copy, so later additions or removals
        /// made through that list show up here too.
        /// </summary>
        public List<Datum> data
        {
            get => _data;
            set => _data = value;
        }

        public double median
        {
            get => _median;
            set => _median = value;
        }

        public double total
        {
            get => _total;
            set => _total = value;
        }

        public List<string> transactions
        {
            get => _transactions;
            set => _transactions = value;
        }
    }

    /// <summary>
    /// Identical in members and behaviour to CashWithdrawal; the figures and the data list are
    /// independent, so the total need not equal the sum of the data values.
    /// </summary>
    public class Clothing
    {
        private double _average;
        private List<Datum> _data;

        private double _median;

        private double _total;
        private List<string> _transactions;
        public Clothing()
        {
            // Leerer Konstruktor
        }

        public double average
        {
            get => _average;
            set => _average = value;
        }

        public List<Datum> data
        {
            get => _data;
            set => _data = value;
        }

        public double median
        {
            get => _median;
            set => _median = value;
        }

        public double total
        {
            get => _total;
            set => _total = value;
        }

        public List<string> transactions
        {
            get => _transactions;
            set => _transactions = value;
        }
    }

    /// <summary>
    /// Same two members as Datum but a separate type, so a Datum cannot be placed in a List of
    /// ConsumptionDatum without converting each entry.
    /// </summary>
    public class ConsumptionDatum
    {
        /// <summary>
        /// The date stays a string and is never parsed, so no format is enforced and ordering by
        /// this field compares text, not calendar dates.
        /// </summary>
        private string _date;
        private double _value;
        public ConsumptionDatum()
        {
            // Leerer Konstruktor
        }

        /// <summary>
        /// Returns whatever text was assigned, including null on a new instance.
        /// </summary>
        public string date
        {
            get => _date;
            set => _date = value;
        }

        public double value
        {
            get => _value;
            set => _value = value;
        }
    }

    /// <summary>
    /// Recurring payment record. Contract, Credit and Insurance share their members, and Contract
    /// alone adds isActive, so code handling all three can only rely on the shared set.
    /// </summary>
    public class Contract
    {
        private double _amount;
        private List<string> _attributes;
        private string _bookingText;

        private string _category;
        /// <summary>
        /// Null until assigned, so reading contractPartner.name on an unfilled contract throws a
        /// NullReferenceException.
        /// </summary>
        private ContractPartner _contractPartner;

        private string _doubleerval;

        /// <summary>
        /// Defaults to false, so a contract whose flag was never set looks inactive and cannot be
        /// told apart from one explicitly marked inactive.
        /// </summary>
        private bool _isActive;

        private string _logo;

        private string _interval;
        /// <summary>
        /// The ids are kept as given; duplicates are allowed and nothing confirms that they match
        /// any transaction.
        /// </summary>
        private List<string> _transactionIDs;
        public Contract()
        {
            // Leerer Konstruktor
        }

        public double amount
        {
            get => _amount;
            set => _amount = value;
        }

        public List<string> attributes
        {
            get => _attributes;
            set => _attributes = value;
        }

        public string bookingText
        {
            get => _bookingText;
            set => _bookingText = value;
        }

        public string category
        {
            get => _category;
            set => _category = value;
        }

        public ContractPartner contractPartner
        {
            get => _contractPartner;
            set => _contractPartner = value;
        }

        // ReSharper disable once InconsistentNaming
        public string doubleerval
        {
            get => _doubleerval;
            set => _doubleerval = value;
        }

        public bool isActive
        {
            get => _isActive;
            set => _isActive = value;
        }

        public string logo
        {
            get => _logo;
            set => _logo = value;
        }

        public string interval
        {
            get => _interval;
            set => _interval = value;
        }

        public List<string> transactionIDs
        {
            get => _transactionIDs;
            set => _transactionIDs = value;
        }
    }

    /// <summary>
    /// Counterparty record that Contract, Credit and Insurance each point to; each holder keeps the
    /// reference it was given, so one instance assigned to two records is shared, and a change made
    /// through either is seen by both.
    /// </summary>
    public class ContractPartner
    {
        /// <summary>
        /// Held as a string with no format check, like iban and name.
        /// </summary>
        private string _creditorId;

        private string _iban;

        private string _name;
        public ContractPartner()
        {
            // Leerer Konstruktor
        }

        public string creditorId
        {
            get => _creditorId;
            set => _creditorId = value;
        }

        public string iban
        {
            get => _iban;
            set => _iban = value;
        }

        public string name
        {
            get => _name;
            set => _name = value;
        }
    }

    /// <summary>
    /// Same members as Insurance in a different order; amount is a double, so sums of many amounts
    /// can carry small rounding differences.
    /// </summary>
    public class Credit
    {
        private double _amount;
        private List<string> _attributes;
        private string _bookingText;

        private string _category;
        private ContractPartner _contractPartner;

        private string _doubleerval;

        private string _interval;

        private string _logo;
        private List<string> _transactionIDs;
        public Credit()
        {
            // Leerer Konstruktor
        }

        public double amount
        {
            get => _amount;
            set => _amount = value;
        }

        public List<string> attributes
        {
            get => _attributes;
            set => _attributes = value;
        }

        public string bookingText
        {
            get => _bookingText;
            set => _bookingText = value;
        }

        public string category
        {
            get => _category;
            set => _category = value;
        }

        public ContractPartner contractPartner
        {
            get => _contractPartner;
            set => _contractPartner = value;
        }

        // ReSharper disable once InconsistentNaming
        public string doubleerval
        {
            get => _doubleerval;
            set => _doubleerval = value;
        }

        public string interval
        {
            get => _interval;
            set => _interval = value;
        }

        public string logo
        {
            get => _logo;
            set => _logo = value;
        }

        public List<string> transactionIDs
        {
            get => _transactionIDs;
            set => _transactionIDs = value;
        }
    }

    /// <summary>
    /// Account-style record whose numeric fields all default to 0, so an unset balance cannot be
    /// told apart from a real zero balance.
    /// </summary>
    public class CreditCard
    {
        private string _accountId;

        private string _accountNumber;
        /// <summary>
        /// Nested object reference that stays null until assigned; nothing here fills it.
        /// </summary>
        private AdditionalAnalysesInfo _additionalAnalysesInfo;

        /// <summary>
        /// Stored as given with no sign rule, so negative balances are possible.
        /// </summary>
        private double _balance;

        private string _bankCode;

        private string _bankName;

        private string _bic;

        /// <summary>
        /// Kept apart from balance; nothing here checks balance against creditLine or computes
        /// available credit from them.
        /// </summary>
        private double _creditLine;

        private string _iban;

        private string _icon;

        private string _name;

        /// <summary>
        /// Independent of overDraftAvailable: a value can sit here while that flag is false, and
        /// the setter does not tie the two together.
        /// </summary>
        private double _overDraft;

        private bool _overDraftAvailable;

        private string _owner;

        private string _type;
        public CreditCard()
        {
            // Leerer Konstruktor
        }

        public string accountId
        {
            get => _accountId;
            set => _accountId = value;
        }

        public string accountNumber
        {
            get => _accountNumber;
            set => _accountNumber = value;
        }

        public AdditionalAnalysesInfo additionalAnalysesInfo
        {
            get => _additionalAnalysesInfo;
            set => _additionalAnalysesInfo = value;
        }

        public double balance
        {
            get => _balance;
            set => _balance = value;
        }

        public string bankCode
        {
            get => _bankCode;
            set => _bankCode = value;
        }

        public string bankName
        {
            get => _bankName;
            set => _bankName = value;
        }

        public string bic
        {
            get => _bic;
            set => _bic = value;
        }

        public double creditLine
        {
            get => _creditLine;
            set => _creditLine = value;
        }

        public string iban
        {
            get => _iban;
            set => _iban = value;
        }

        public string icon
        {
            get => _icon;
            set => _icon = value;
        }

        public string name
        {
            get => _name;
            set => _name = value;
        }

        public double overDraft
        {
            get => _overDraft;
            set => _overDraft = value;
        }

        public bool overDraftAvailable
        {
            get => _overDraftAvailable;
            set => _overDraftAvailable = value;
        }

        public string owner
        {
            get => _owner;
            set => _owner = value;
        }

        public string type
        {
            get => _type;
            set => _type = value;
        }
    }

    /// <summary>
    /// One day's balance entry, collected in order within History.dailyBalances.
    /// </summary>
    public class DailyBalance
    {
        private double _balance;
        /// <summary>
        /// Held as text exactly as supplied; nothing checks it, and the class does not stop two
        /// entries in one list from having the same date.
        /// </summary>
        private string _date;
        public DailyBalance()
        {
            // Leerer Konstruktor
        }

        public double balance
        {
            get => _balance;
            set => _balance = value;
        }

        public string date
        {
            get => _date;
            set => _date = value;
        }
    }

    /// <summary>
    /// Single dated value used in the data lists of CashWithdrawal, Clothing and Groceries.
    /// </summary>
    public class Datum
    {
        private string _date;
        private double _value;
        public Datum()
        {
            // Leerer Konstruktor
        }

        public string date
        {
            get => _date;
            set => _date = value;
        }

        public double value
        {
            get => _value;
            set => _value = value;
        }
    }

    /// <summary>
    /// Third member of the five-field category shape shared with CashWithdrawal and Clothing; like
    /// them, its total, average and median are stored values, not results worked out from data.
    /// </summary>
    public class Groceries
    {
        private double _average;
        private List<Datum> _data;

        private double _median;

        private double _total;
        private List<string> _transactions;
        public Groceries()
        {
            // Leerer Konstruktor
        }

        public double average
        {
            get => _average;
            set => _average = value;
        }

        public List<Datum> data
        {
            get => _data;
            set => _data = value;
        }

        public double median
        {
            get => _median;
            set => _median = value;
        }

        public double total
        {
            get => _total;
            set => _total = value;
        }

        public List<string> transactions
        {
            get => _transactions;
            set => _transactions = value;
        }
    }

    /// <summary>
    /// Pairs an Account with its list of daily balances; both start null, so a reader must check
    /// each before use.
    /// </summary>
    public class History
    {
        private Account _account;
        /// <summary>
        /// The list order is whatever the filler supplied; nothing sorts it by date.
        /// </summary>
        private List<DailyBalance> _dailyBalances;
        public History()
        {
            // Leerer Konstruktor
        }

        public Account account
        {
            get => _account;
            set => _account = value;
        }

        public List<DailyBalance> dailyBalances
        {
            get => _dailyBalances;
            set => _dailyBalances = value;
        }
    }

    /// <summary>
    /// Groups the category objects together with overall consumption figures; every nested category
    /// starts null, so a partly filled object can hold some categories and not others.
    /// </summary>
    public class HouseholdExpenditure
    {
        private CashWithdrawal _cashWithdrawal;
        private Clothing _clothing;

        /// <summary>
        /// Set independently of the category objects; for example, a groceries total of 100 and a
        /// clothing total of 50 leave consumptionTotal at 0 until a caller sets it.
        /// </summary>
        private double _consumptionAverage;
        /// <summary>
        /// List of ConsumptionDatum, not Datum, unlike the lists in the category classes.
        /// </summary>
        private List<ConsumptionDatum> _consumptionData;

        private double _consumptionMedian;

        private double _consumptionTotal;
        private Groceries _groceries;
        private Mobility _mobility;
        private Other _other;
        private Recreational _recreational;

        private Vacation _vacation;
        public HouseholdExpenditure()
        {
            // Leerer Konstruktor
        }

        public CashWithdrawal cashWithdrawal
        {
            get => _cashWithdrawal;
            set => _cashWithdrawal = value;
        }

        public Clothing clothing
        {
            get => _clothing;
            set => _clothing = value;
        }

        public double consumptionAverage
        {
            get => _consumptionAverage;
            set => _consumptionAverage = value;
        }

        public List<ConsumptionDatum> consumptionData
        {
            get => _consumptionData;
            set => _consumptionData = value;
        }

        public double consumptionMedian
        {
            get => _consumptionMedian;
            set => _consumptionMedian = value;
        }

        public double consumptionTotal
        {
            get => _consumptionTotal;
            set => _consumptionTotal = value;
        }

        public Groceries groceries
        {
            get => _groceries;
            set => _groceries = value;
        }

        public Mobility mobility
        {
            get => _mobility;
            set => _mobility = value;
        }

        public Other other
        {
            get => _other;
            set => _other = value;
        }

        public Recreational recreational
        {
            get => _recreational;
            set => _recreational = value;
        }

        public Vacation vacation
        {
            get => _vacation;
            set => _vacation = value;
        }
    }

    /// <summary>
    /// Income breakdown where each source is its own double; none of them is added up here, so
    /// total does not follow from the parts.
    /// </summary>
    public class Income
    {
        private double _alimony;

        private double _childBenefit;

        private double _elternGeld;
        /// <summary>
        /// Allows several entries and keeps them as plain strings with no duplicate check.
        /// </summary>
        private List<string> _employer;
        /// <summary>
        /// Null on a new instance; the Month items are stored as given, in the order supplied.
        /// </summary>
        private List<Month> _months;

        private double _nonRecurringIncome;

        private double _other;

        private double _pension;

        private double _rental;

        private double _salary;
        /// <summary>
        /// Entries of the SalaryList type, kept separately from the salary figure, which is not
        /// computed from them.
        /// </summary>
        private List<SalaryList> _salaryList;

        /// <summary>
        /// A stored number like the others; nothing here calculates a median from months or
        /// salaryList.
        /// </summary>
        private double _salaryMedian3Months;

        /// <summary>
        /// Not kept in step with the individual sources; for example, salary 2000 and rental 500
        /// still leave total at 0 unless it is assigned.
        /// </summary>
        private double _total;
        public Income()
        {
            // Leerer Konstruktor
        }

        public double alimony
        {
            get => _alimony;
            set => _alimony = value;
        }

        public double childBenefit
        {
            get => _childBenefit;
            set => _childBenefit = value;
        }

        public double elternGeld
        {
            get => _elternGeld;
            set => _elternGeld = value;
        }

        public List<string> employer
        {
            get => _employer;
            set => _employer = value;
        }

        public List<Month> months
        {
            get => _months;
            set => _months = value;
        }

        public double nonRecurringIncome
        {
            get => _nonRecurringIncome;
            set => _nonRecurringIncome = value;
        }

        public double other
        {
            get => _other;
            set => _other = value;
        }

        public double pension
        {
            get => _pension;
            set => _pension = value;
        }

        public double rental
        {
            get => _rental;
            set => _rental = value;
        }

        public double salary
        {
            get => _salary;
            set => _salary = value;
        }

        public List<SalaryList> salaryList
        {
            get => _salaryList;
            set => _salaryList = value;
        }

        public double salaryMedian3Months
        {
            get => _salaryMedian3Months;
            set => _salaryMedian3Months = value;
        }

        public double total
        {
            get => _total;
            set => _total = value;
        }
    }

    /// <summary>
    /// Same members as Credit, with logo and interval in a different declaration order; there is no
    /// isActive flag, unlike Contract.
    /// </summary>
    public class Insurance
    {
        private double _amount;
        private List<string> _attributes;
        private string _bookingText;

        private string _category;
        private ContractPartner _contractPartner;

        private string _doubleerval;

        private string _logo;

        private string _interval;
        private List<string> _transactionIDs;
        public Insurance()
        {
            // Leerer Konstruktor
        }

        public double amount
        {
            get => _amount;
            set => _amount = value;
        }

        public List<string> attributes
        {
            get => _attributes;
            set => _attributes = value;
        }

        public string bookingText
        {
            get => _bookingText;
            set => _bookingText = value;
        }

        public string category
        {
            get => _category;
            set => _category = value;
        }

        public ContractPartner contractPartner
        {
            get => _contractPartner;
            set => _contractPartner = value;
        }

        // ReSharper disable once InconsistentNaming
        public string doubleerval
        {
            get => _doubleerval;
            set => _doubleerval = value;
        }

        public string logo
        {
            get => _logo;
            set => _logo = value;
        }

        public string interval
        {
            get => _interval;
            set => _interval = value;
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so the caller and this object see the same
        /// list and its changes.
        /// </summary>
        public List<string> transactionIDs
        {
            get => _transactionIDs;
            set => _transactionIDs = value;
        }
    }
}
