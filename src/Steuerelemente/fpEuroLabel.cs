using System.Windows;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Steuerelemente
{
    /// <summary>
    /// Label for a euro amount: its Text is shown with two decimals and the euro sign, right
    /// aligned.
    /// </summary>
    public sealed class fpEuroLabel : fpLabel
    {
        public fpEuroLabel()
        {
            StringFormat = eStringFormat.Euro;
            TextAlignment = TextAlignment.Right;
        }
    }
}
