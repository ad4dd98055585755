using System;
using System.Windows;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common
{
    internal sealed partial class fpToolTipWindow : Window
    {
        /// <summary>
        /// Raw HTML passed in, kept without the wrapping document so the copy button can turn it
        /// into plain text.
        /// </summary>
        private string copyText = "";
        /// <summary>
        /// Erstellt ein Tooltip Window.
        /// </summary>
        /// <param name="text">Text</param>
        public fpToolTipWindow(string text)
        {
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The text is wrapped in a full HTML page with a UTF-8 declaration and the tooltip
            // stylesheet before display.
            string header = "<meta http-equiv=\"content-type\" content=\"text/html;charset=UTF-8\" />";
            //Text als Html mit dem eigenen Stylesheets fpStyle setzen.
            Text = "<html><head>" +
                header +
                "<style>" + ViewModelBase.CSS_ToolTipMessageBox + "</style></head><body>" +
                text +
                "</body></html>";
            copyText = text;
            // Set last: Text raises no change notice, so the binding must first read it here.
            this.DataContext = this;
        }

        /// <summary>
        /// Erstellt ein Tooltip Window.
        /// </summary>
        /// <param name="obj">Objekt</param>
        public fpToolTipWindow(object obj)
        {
            // This constructor sets only Obj; Text stays null and copyText stays empty, so copying
            // yields an empty string.
            InitializeComponent();
            Obj = obj;
            this.DataContext = this;
        }

        /// <summary>
        /// Gets or sets Paragraph property.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets Objekt property.
        /// </summary>
        public object Obj { get; set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //Build clipboard text and copy to clipboard
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string clipboardTxt = "";
            //clear up unnecessary tags
            clipboardTxt = copyText.Replace("<br>", "\r\n");
            clipboardTxt = clipboardTxt.Replace("</p>", "\r\n\r\n");
            clipboardTxt = clipboardTxt.Replace("<li>", "- ");
            clipboardTxt = clipboardTxt.Replace("</li>", "\r\n");
            //eliminate all other html tags still in text
            System.Text.RegularExpressions.Regex rx =
                new System.Text.RegularExpressions.Regex("\\<[^\\>]*\\>");
            // Strips anything between angle brackets, including tags with attributes.
            clipboardTxt = rx.Replace(clipboardTxt, String.Empty);
            System.Windows.Clipboard.SetText(clipboardTxt);
        }
    }
}
