/*
 * Plain data holders for session requests and for account, standing-order and transaction records.
 * Each class keeps private backing fields and exposes each one through a public get/set property
 * that stores and returns the value unchanged, with no validation or conversion.
 * ConnectUserRequest and ManageUserRequest carry the same URL, account-type and flag settings, and
 * the connect variant adds persistNonRecurring. Account data nests: AccountData groups lists of
 * Account and CreditCard, Account points to an AdditionalAnalysesInfo, and AccountOld embeds
 * arrays of Security, Standingorder and Transaction. No state is shared between instances and no
 * call order is required, but a new object holds null references, false flags and zero numbers
 * until a caller sets them.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    /// <summary>
    /// Connect-User Request fürs Starten einer Session
    /// </summary>
    public class ConnectUserRequest
    {
        /// <summary>
        /// Holds the array reference exactly as assigned, not a copy, so later changes to the
        /// caller's array show up in this request. It stays null until set.
        /// </summary>
        private string[] accountTypesField;
        private string errorURLField;
        private string exitURLField;
        /// <summary>
        /// Only the connect request has this flag; ManageUserRequest has no counterpart, so it is
        /// dropped when values are copied from one request type to the other.
        /// </summary>
        private bool persistNonRecurringField;
        private bool recurringField;
        private string redirectURLField;
        private bool storeSecretsField;
        /// <summary>
        /// The empty constructor leaves every field at its language default: null for the three URL
        /// strings and the accountTypes array, false for persistNonRecurring, recurring and
        /// storeSecrets.
        /// </summary>
        public ConnectUserRequest()
        {
        }
        /// <summary>
        /// The getter hands back the stored array itself, so writing an element through it, such as
        /// accountTypes[0] = x, changes this request's data directly.
        /// </summary>
        public string[] accountTypes
        {
            get
            {
                return this.accountTypesField;
            }
            set
            {
                this.accountTypesField = value;
            }
        }
        /// <summary>
        /// URL strings are stored verbatim with no format or null check, so an empty, relative or
        /// malformed value is passed on unchanged to whatever reads it.
        /// </summary>
        public string errorURL
        {
            get
            {
                return this.errorURLField;
            }
            set
            {
                this.errorURLField = value;
            }
        }
        public string exitURL
        {
            get
            {
                return this.exitURLField;
            }
            set
            {
                this.exitURLField = value;
            }
        }
        public bool persistNonRecurring
        {
            get
            {
                return this.persistNonRecurringField;
            }
            set
            {
                this.persistNonRecurringField = value;
            }
        }
        public bool recurring
        {
            get
            {
                return this.recurringField;
            }
            set
            {
                this.recurringField = value;
            }
        }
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
        public bool storeSecrets
        {
            get
            {
                return this.storeSecretsField;
            }
            set
            {
                this.storeSecretsField = value;
            }
        }
    }
    /// <summary>
    /// Manage-User Request fürs Starten einer Session
    /// </summary>
    public class ManageUserRequest
    {
        /// <summary>
        /// Mirrors the ConnectUserRequest fields one-to-one, minus persistNonRecurring. The two
        /// classes share no base type, so code that fills both must set each one separately.
        /// </summary>
        private string[] accountTypesField;
        private string errorURLField;
        private string exitURLField;
        private bool recurringField;
        private string redirectURLField;
        private bool storeSecretsField;
        /// <summary>
        /// A fresh instance has null URLs and a null accountTypes array, and recurring and
        /// storeSecrets are false until set.
        /// </summary>
        public ManageUserRequest()
        {
        }
        /// <summary>
        /// As in ConnectUserRequest, the array is stored and returned by reference, with no copy in
        /// either direction.
        /// </summary>
        public string[] accountTypes
        {
            get
            {
                return this.accountTypesField;
            }
            set
            {
                this.accountTypesField = value;
            }
        }
        public string errorURL
        {
            get
            {
                return this.errorURLField;
            }
            set
            {
                this.errorURLField = value;
            }
        }
        public string exitURL
        {
            get
            {
                return this.exitURLField;
            }
            set
            {
                this.exitURLField = value;
            }
        }
        /// <summary>
        /// An unset flag reads false, so a caller cannot tell "explicitly false" from "never
        /// assigned" through this property.
        /// </summary>
        public bool recurring
        {
            get
            {
                return this.recurringField;
            }
            set
            {
                this.recurringField = value;
            }
        }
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
        public bool storeSecrets
        {
            get
            {
                return this.storeSecretsField;
            }
            set
            {
                this.storeSecretsField = value;
            }
        }
    }
    /// <summary>
    /// Die Klasse Account beinhaltet die Kontodaten und die Details zu: Kontostand, Transaktionen, Security, Standingorder
    /// </summary>
    public class AccountOld
    {
        private string accountIdField;
        private string accountNumberField;
        /// <summary>
        /// Balance is a float here but a double in Account. Float keeps about seven significant
        /// digits: 12345678.9f is stored as 12345679, so large balances lose their cents.
        /// </summary>
        private float balanceField;
        private string bankCodeField;
        private string bankLoginIdField;
        private string bankNameField;
        private string bicField;
        /// <summary>
        /// creditLine and monthlySpendingLimit are whole numbers. Filling them from a double needs
        /// an explicit cast, which truncates toward zero: (int)1500.75 gives 1500.
        /// </summary>
        private int creditLineField;
        private string currencyField;
        private string ibanField;
        private string iconField;
        private int monthlySpendingLimitField;
        private string nameField;
        private string ownerField;
        /// <summary>
        /// These three array fields stay null until assigned, so loops over securities,
        /// standingOrders or transactions on a fresh AccountOld throw NullReferenceException.
        /// Assigned arrays are kept by reference.
        /// </summary>
        private Security[] securitiesField;
        private Standingorder[] standingOrdersField;
        private Transaction[] transactionsField;
        private string typeField;
        /// <summary>
        /// All strings and arrays start null, balance starts at 0f, and creditLine and
        /// monthlySpendingLimit start at 0.
        /// </summary>
        public AccountOld()
        {
        }
        public string accountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        public string accountNumber
        {
            get
            {
                return this.accountNumberField;
            }
            set
            {
                this.accountNumberField = value;
            }
        }
        public float balance
        {
            get
            {
                return this.balanceField;
            }
            set
            {
                this.balanceField = value;
            }
        }
        public string bankCode
        {
            get
            {
                return this.bankCodeField;
            }
            set
            {
                this.bankCodeField = value;
            }
        }
        public string bankLoginId
        {
            get
            {
                return this.bankLoginIdField;
            }
            set
            {
                this.bankLoginIdField = value;
            }
        }
        public string bankName
        {
            get
            {
                return this.bankNameField;
            }
            set
            {
                this.bankNameField = value;
            }
        }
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
        public int creditLine
        {
            get
            {
                return this.creditLineField;
            }
            set
            {
                this.creditLineField = value;
            }
        }
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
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
        public string icon
        {
            get
            {
                return this.iconField;
            }
            set
            {
                this.iconField = value;
            }
        }
        public int monthlySpendingLimit
        {
            get
            {
                return this.monthlySpendingLimitField;
            }
            set
            {
                this.monthlySpendingLimitField = value;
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
        public string owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
            }
        }
        /// <summary>
        /// Returns the stored Security array itself, so changes made through it alter this
        /// account's data.
        /// </summary>
        public Security[] securities
        {
            get
            {
                return this.securitiesField;
            }
            set
            {
                this.securitiesField = value;
            }
        }
        public Standingorder[] standingOrders
        {
            get
            {
                return this.standingOrdersField;
            }
            set
            {
                this.standingOrdersField = value;
            }
        }
        /// <summary>
        /// Like the other arrays, the transactions array is returned as stored. Replacing an
        /// element through the getter changes the account, while assigning a new array swaps the
        /// whole reference.
        /// </summary>
        public Transaction[] transactions
        {
            get
            {
                return this.transactionsField;
            }
            set
            {
                this.transactionsField = value;
            }
        }
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
    /// <summary>
    /// The record mixes date types: creationTimestamp is a DateTime, but firstExecutionDate and
    /// lastExecutionDate are plain strings kept without parsing, so comparing or sorting by them
    /// needs the caller to parse them first.
    /// </summary>
    public class Standingorder
    {
        private string accountIdField;
        /// <summary>
        /// amount is a double, so decimal amounts are approximate in binary. For example, 0.1 + 0.2
        /// evaluates to 0.30000000000000004, and sums of many amounts should be rounded before
        /// display or comparison.
        /// </summary>
        private double amountField;
        /// <summary>
        /// An unset creationTimestamp holds default(DateTime), which equals DateTime.MinValue,
        /// rather than null. A check for "not set" has to compare against that value.
        /// </summary>
        private System.DateTime creationTimestampField;
        private string currencyField;
        /// <summary>
        /// executionDay accepts any int with no range check, including 0, negatives or values above
        /// a month's length. It reads 0 when never assigned.
        /// </summary>
        private int executionDayField;
        private string firstExecutionDateField;
        private string ibanField;
        private string intervalField;
        private string lastExecutionDateField;
        private string nameField;
        private string purposeField;
        private string standingOrderIdField;
        public Standingorder()
        {
        }
        public string accountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        /// <summary>
        /// The getter returns the double exactly as stored, with no rounding or sign handling.
        /// </summary>
        public double amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
        public System.DateTime creationTimestamp
        {
            get
            {
                return this.creationTimestampField;
            }
            set
            {
                this.creationTimestampField = value;
            }
        }
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
        public int executionDay
        {
            get
            {
                return this.executionDayField;
            }
            set
            {
                this.executionDayField = value;
            }
        }
        /// <summary>
        /// Stored as a string, so an empty string, null and a well-formed value are all accepted
        /// alike. lastExecutionDate below behaves the same way.
        /// </summary>
        public string firstExecutionDate
        {
            get
            {
                return this.firstExecutionDateField;
            }
            set
            {
                this.firstExecutionDateField = value;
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
        public string interval
        {
            get
            {
                return this.intervalField;
            }
            set
            {
                this.intervalField = value;
            }
        }
        public string lastExecutionDate
        {
            get
            {
                return this.lastExecutionDateField;
            }
            set
            {
                this.lastExecutionDateField = value;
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
        public string purpose
        {
            get
            {
                return this.purposeField;
            }
            set
            {
                this.purposeField = value;
            }
        }
        public string standingOrderId
        {
            get
            {
                return this.standingOrderIdField;
            }
            set
            {
                this.standingOrderIdField = value;
            }
        }
    }
    /// <summary>
    /// Die Klasse Transaction beinhaltet die Details zu den Transaktionen von einem Account.
    /// </summary>
    public class Transaction
    {
        private string accountIdField;
        private double amountField;
        /// <summary>
        /// bookingDate and valueDate are ints stored without conversion. Both read 0 when unset,
        /// which cannot be told apart from an explicit 0.
        /// </summary>
        private int bookingDateField;
        private string bookingTextField;
        private string currencyField;
        private string differentCreditorField;
        private string differentDebitorField;
        private string erefField;
        private string mrefField;
        /// <summary>
        /// Holds a reference to a Paymentpartner object, null until set. The getter returns that
        /// same object, so changes to it are visible through every holder of the reference.
        /// </summary>
        private Paymentpartner paymentPartnerField;
        private string purposeField;
        private string sepaPurposeCodeField;
        /// <summary>
        /// The tags list starts as null, not empty, so calling tags.Add on a fresh Transaction
        /// throws NullReferenceException until a list has been assigned.
        /// </summary>
        private System.Collections.Generic.List<string> tagsField;
        private int transactionCodeField;
        private string transactionIdField;
        private int valueDateField;
        /// <summary>
        /// A new transaction has null strings, paymentPartner and tags, 0 for bookingDate,
        /// valueDate and transactionCode, and 0.0 for amount.
        /// </summary>
        public Transaction()
        {
        }
        public string accountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        /// <summary>
        /// amount is a double, unlike the float balance in AccountOld. Sums over many transactions
        /// can drift by tiny fractions and should be rounded before they are compared.
        /// </summary>
        public double amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }
        public int bookingDate
        {
            get
            {
                return this.bookingDateField;
            }
            set
            {
                this.bookingDateField = value;
            }
        }
        public string bookingText
        {
            get
            {
                return this.bookingTextField;
            }
            set
            {
                this.bookingTextField = value;
            }
        }
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
        public string differentCreditor
        {
            get
            {
                return this.differentCreditorField;
            }
            set
            {
                this.differentCreditorField = value;
            }
        }
        public string differentDebitor
        {
            get
            {
                return this.differentDebitorField;
            }
            set
            {
                this.differentDebitorField = value;
            }
        }
        public string eref
        {
            get
            {
                return this.erefField;
            }
            set
            {
                this.erefField = value;
            }
        }
        public string mref
        {
            get
            {
                return this.mrefField;
            }
            set
            {
                this.mrefField = value;
            }
        }
        public Paymentpartner paymentPartner
        {
            get
            {
                return this.paymentPartnerField;
            }
            set
            {
                this.paymentPartnerField = value;
            }
        }
        public string purpose
        {
            get
            {
                return this.purposeField;
            }
            set
            {
                this.purposeField = value;
            }
        }
        public string sepaPurposeCode
        {
            get
            {
                return this.sepaPurposeCodeField;
            }
            set
            {
                this.sepaPurposeCodeField = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, so adding or removing tags through the getter changes
        /// this transaction. Assigning a new list replaces the old one entirely.
        /// </summary>
        public System.Collections.Generic.List<string> tags
        {
            get
            {
                return this.tagsField;
            }
            set
            {
                this.tagsField = value;
            }
        }
        /// <summary>
        /// transactionCode is an int with no range check. It reads 0 until set.
        /// </summary>
        public int transactionCode
        {
            get
            {
                return this.transactionCodeField;
            }
            set
            {
                this.transactionCodeField = value;
            }
        }
        public string transactionId
        {
            get
            {
                return this.transactionIdField;
            }
            set
            {
                this.transactionIdField = value;
            }
        }
        public int valueDate
        {
            get
            {
                return this.valueDateField;
            }
            set
            {
                this.valueDateField = value;
            }
        }
    }
    /// <summary>
    /// Compared with AccountOld, this record uses double for balance and creditLine and adds
    /// overDraft, overDraftAvailable and additionalAnalysesInfo. It has no bankLoginId, currency,
    /// monthlySpendingLimit or embedded arrays, so moving data from AccountOld loses those members.
    /// </summary>
    public class Account
    {
        private string accountIdField;
        private string accountNumberField;
        private AdditionalAnalysesInfo additionalAnalysesInfoField;
        /// <summary>
        /// Filling this double from AccountOld's float balance widens implicitly but exposes float
        /// error: 0.1f becomes 0.10000000149011612 as a double.
        /// </summary>
        private double balanceField;
        private string bankCodeField;
        private string bankNameField;
        private string bicField;
        private double creditLineField;
        private string ibanField;
        private string iconField;
        private string nameField;
        /// <summary>
        /// overDraft and overDraftAvailable are independent fields. Nothing ties them together, so
        /// a nonzero overDraft can sit beside a false overDraftAvailable.
        /// </summary>
        private double overDraftField;
        private bool overDraftAvailableField;
        private string ownerField;
        private string typeField;
        /// <summary>
        /// All reference members start null, numeric ones 0.0, and overDraftAvailable false.
        /// </summary>
        public Account()
        {
        }
        public string accountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
            }
        }
        public string accountNumber
        {
            get
            {
                return this.accountNumberField;
            }
            set
            {
                this.accountNumberField = value;
            }
        }
        /// <summary>
        /// Null until assigned, so a chained read such as account.additionalAnalysesInfo.analysis
        /// throws NullReferenceException on an account whose info was never set.
        /// </summary>
        public AdditionalAnalysesInfo additionalAnalysesInfo
        {
            get
            {
                return this.additionalAnalysesInfoField;
            }
            set
            {
                this.additionalAnalysesInfoField = value;
            }
        }
        public double balance
        {
            get
            {
                return this.balanceField;
            }
            set
            {
                this.balanceField = value;
            }
        }
        public string bankCode
        {
            get
            {
                return this.bankCodeField;
            }
            set
            {
                this.bankCodeField = value;
            }
        }
        public string bankName
        {
            get
            {
                return this.bankNameField;
            }
            set
            {
                this.bankNameField = value;
            }
        }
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
        /// <summary>
        /// A double here but an int in AccountOld. Copying from AccountOld widens implicitly, while
        /// the reverse direction needs a cast that truncates any fraction.
        /// </summary>
        public double creditLine
        {
            get
            {
                return this.creditLineField;
            }
            set
            {
                this.creditLineField = value;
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
        public string icon
        {
            get
            {
                return this.iconField;
            }
            set
            {
                this.iconField = value;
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
        /// <summary>
        /// The overdraft value is stored and returned as given, with no sign check and no tie to
        /// balance or creditLine.
        /// </summary>
        public double overDraft
        {
            get
            {
                return this.overDraftField;
            }
            set
            {
                this.overDraftField = value;
            }
        }
        public bool overDraftAvailable
        {
            get
            {
                return this.overDraftAvailableField;
            }
            set
            {
                this.overDraftAvailableField = value;
            }
        }
        public string owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
            }
        }
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
    /// <summary>
    /// Account2 repeats only four Account members: accountId, iban, overDraft and
    /// overDraftAvailable. No conversion exists between the two classes, so values are copied by
    /// hand.
    /// </summary>
    public class Account2
    {
        private string accountIdField;
        private string ibanField;
        private double overDraftField;
        private bool overDraftAvailableField;
        /// <summary>
        /// Starts with null accountId and iban, overDraft at 0.0 and overDraftAvailable false.
        /// </summary>
        public Account2()
        {
        }
        public string accountId
        {
            get
            {
                return this.accountIdField;
            }
            set
            {
                this.accountIdField = value;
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
        public double overDraft
        {
            get
            {
                return this.overDraftField;
            }
            set
            {
                this.overDraftField = value;
            }
        }
        public bool overDraftAvailable
        {
            get
            {
                return this.overDraftAvailableField;
            }
            set
            {
                this.overDraftAvailableField = value;
            }
        }
    }
    /// <summary>
    /// Both lists start null rather than empty. A foreach over accounts or creditCards on a fresh
    /// AccountData throws NullReferenceException until a list is assigned.
    /// </summary>
    public class AccountData
    {
        private System.Collections.Generic.List<Account> accountsField;
        private System.Collections.Generic.List<CreditCard> creditCardsField;
        public AccountData()
        {
        }
        /// <summary>
        /// Returns the stored list itself, so adding accounts through the getter changes this
        /// AccountData. Assigning a new list replaces the old reference.
        /// </summary>
        public System.Collections.Generic.List<Account> accounts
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
        /// <summary>
        /// Behaves like accounts: the list is kept and returned by reference and is null until set.
        /// </summary>
        public System.Collections.Generic.List<CreditCard> creditCards
        {
            get
            {
                return this.creditCardsField;
            }
            set
            {
                this.creditCardsField = value;
            }
        }
    }
    /// <summary>
    /// Groups an Analysis and an AnalysisPeriod reference, both null until set, with an isUserAdded
    /// flag that defaults to false.
    /// </summary>
    public class AdditionalAnalysesInfo
    {
        private Analysis analysisField;
        private AnalysisPeriod analysisPeriodField;
        private bool isUserAddedField;
        /// <summary>
        /// The empty constructor leaves analysis and analysisPeriod null and isUserAdded false.
        /// </summary>
        public AdditionalAnalysesInfo()
        {
        }
        /// <summary>
        /// Returns the stored Analysis reference, so edits through it affect every holder of the
        /// same object.
        /// </summary>
        public Analysis analysis
        {
            get
            {
                return this.analysisField;
            }
            set
            {
                this.analysisField = value;
            }
        }
        public AnalysisPeriod analysisPeriod
        {
            get
            {
                return this.analysisPeriodField;
            }
            set
            {
                this.analysisPeriodField = value;
            }
        }
        /// <summary>
        /// Reads false both when never set and when set to false, since a bool field has no
        /// separate "unset" state.
        /// </summary>
        public bool isUserAdded
        {
            get
            {
                return this.isUserAddedField;
            }
            set
            {
                this.isUserAddedField = value;
            }
        }
    }
}
