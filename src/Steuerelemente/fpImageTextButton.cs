using System.Windows.Controls;

namespace Steuerelemente
{
    /// <summary>
    /// Tool bar button of the result windows (preview, PDF, print, mail); callers set Content,
    /// Command and Visibility.
    /// </summary>
    public class fpImageTextButton : Button
    {
    }
}
