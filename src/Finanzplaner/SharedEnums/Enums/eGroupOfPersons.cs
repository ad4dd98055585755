namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Die Rechtegruppen für das FP-Portal (Ortsgruppen, Kundengruppen etc.)
    /// </summary>
    public enum eGroupOfPersons
    {
        /// <summary>
        /// The values 0 to 2 widen in scope from one person to all customers.
        /// </summary>
        OnePerson = 0,
        OneCustomer = 1,
        AllCustomers = 2,
    }
}
