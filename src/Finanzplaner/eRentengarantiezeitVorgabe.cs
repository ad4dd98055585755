/*
 * Two-way choice with no StringValue texts: lebenslang is 0 and vorgabe is 1.
 */
namespace Finanzplaner
{

    public enum eRentengarantiezeitVorgabe
    {
        lebenslang,
        vorgabe
    }
}
