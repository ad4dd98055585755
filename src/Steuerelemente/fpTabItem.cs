using System.Windows.Controls;
using System.Windows.Input;

namespace Steuerelemente
{
    /// <summary>
    /// Tab of an fpTabControl. ProLock/StdLock mark tabs of the Pro or Standard modules, which
    /// fpTabControl hides when the options say so; Command runs when the tab is chosen by a click
    /// or by the control's next/back navigation.
    /// </summary>
    public class fpTabItem : TabItem
    {
        public bool ProLock { get; set; }

        public bool StdLock { get; set; }

        public ICommand Command { get; set; }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Command != null && Command.CanExecute(""))
                Command.Execute("");
        }
    }
}
