/*
 * Gives a list element three settable identifiers: an int ID and two string IDs.
 */
namespace Finanzplaner.Common.Interfaces
{
    public interface IListElement
    {
        int ID { get; set; }
        string FP24ID { get; set; }
        string ExternalID { get; set; }
}
}
