/*
 * A WPF tooltip control that shows either arbitrary content or an HTML fragment rendered by an
 * fpHtmlTextBlock inside its template. The constructor sorts its argument: strings starting with
 * "<" are stored in ContentString, and any other value ends up in Content. OnApplyTemplate then
 * either places Content in the template part named "content" or wraps ContentString in an HTML
 * page that embeds the shared CSS. The setToolTip overloads replace Content later, set Background,
 * pick black or white text through ColorHelp, and copy the result into the template part once it
 * exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using FinanzplanerWPF.Common.Hilfsklassen;

using Point = System.Windows.Point;

namespace Steuerelemente
{

    public sealed class fpToolTip : Control
    {

        /// <summary>
        /// Template part named "content"; it stays null until OnApplyTemplate runs, which is why
        /// each setToolTip overload checks it before pushing content.
        /// </summary>
        ContentControl cc;

        /// <summary>
        /// Shared by all instances and read lazily by the argument constructor while it is still
        /// null. If the file is missing or reading fails, it stays null and the next construction
        /// tries again; a null value concatenates as an empty style block.
        /// </summary>
        public static string CSS = null;

        public fpToolTip()
        {
            // Sets only the style key and leaves CSS unloaded.
            this.DefaultStyleKey = typeof(fpToolTip);
        }


        public fpToolTip(object o, Brush fore = null)
        {
            if (CSS == null)
            {
                // The stylesheet is looked up in the Hilfe subfolder next to the executing
                // assembly.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Hilfe\\formate.css";
                try
                {
                    // Any exception while reading is swallowed, so CSS keeps its previous value.
                    if (File.Exists(path)) CSS = new StreamReader(path).ReadToEnd();
                }
                catch { }
            }
            this.DefaultStyleKey = typeof(fpToolTip);
            // For example, "<b>Zins</b>" goes to BuildHtml and leaves Content null, so
            // OnApplyTemplate renders it as HTML. "Zins" goes to Build without a color and becomes
            // plain Content.
            if (o is string)
            {
                if ((o as string).StartsWith("<"))
                {
                    BuildHtml((string)o);
                    return;
                }
                Build((string)o);
            }
            else this.Content = o;
        }


        public static readonly DependencyProperty IsSidebarProperty =
           DependencyProperty.Register("IsSidebar", typeof(bool), typeof(fpToolTip), new PropertyMetadata(true));
        public bool IsSidebar { get { return (bool)GetValue(IsSidebarProperty); } set { SetValue(IsSidebarProperty, value); } }


        public static readonly DependencyProperty IsWarningProperty =
            DependencyProperty.Register("IsWarning", typeof(bool), typeof(fpToolTip), new PropertyMetadata(false));
        public bool IsWarning { get { return (bool)this.GetValue(IsWarningProperty); } set { this.SetValue(IsWarningProperty, value); } }


        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool), typeof(fpToolTip), new PropertyMetadata(false));
        public bool IsError { get { return (bool)this.GetValue(IsErrorProperty); } set { this.SetValue(IsErrorProperty, value);} }


        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(fpToolTip), new PropertyMetadata());


        public static readonly DependencyProperty ContentStringProperty =
            DependencyProperty.Register("ContentString", typeof(string), typeof(fpToolTip), new PropertyMetadata());


        /// <summary>
        /// Content takes precedence over ContentString. When Content is null, the template's
        /// "content" part must already hold an fpHtmlTextBlock, which then gets an HtmlFormatter
        /// and the assembled page.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            cc = this.GetTemplateChild("content") as ContentControl;
            if (Content != null)
            {
                cc.Content = Content;
                return;
            }

            fpHtmlTextBlock htb = cc.Content as fpHtmlTextBlock;
            htb.TextFormatter = new HtmlFormatter();
            string content_type = "<meta http-equiv=\"content-type\" content=\"text/html;charset=UTF-8\" />";
            // The page declares UTF-8, inlines the shared CSS, and adds a second style that hides
            // body overflow.
            htb.Text = "<html><head>" + content_type + "<style>" + CSS + "</style><style>body{overflow:hidden;}</style></head><body>" + ContentString + "</body></html>";

        }

        /// <summary>
        /// Only stores the fragment; rendering happens in OnApplyTemplate, so this takes effect
        /// only when called before the template is applied.
        /// </summary>
        public void BuildHtml(string tool)
        {
            ContentString = tool;
        }

        /// <summary>
        /// With a color, the text becomes a bold TextBlock in black or white, whichever contrasts
        /// with that color. Without one, the raw string is stored as Content. Neither branch
        /// touches cc.
        /// </summary>
        public void Build(string text, Color? backgroundColor = null)
        {
            if (backgroundColor.HasValue)
            {
                var contrast = ColorHelp.GetBlackOrWhite(backgroundColor.Value);
                var brush = new SolidColorBrush(contrast);
                var tb = GetBlock(text, brush);
                this.Content = tb;
            }
            else
            {
                Content = text;
            }
            
        }

        /// <summary>
        /// Shared text style for tooltip lines: 13 px, bold, caller-supplied foreground.
        /// </summary>
        public TextBlock GetBlock(string text, Brush foreground)
        {
            TextBlock tb = new TextBlock();
            tb.Text = text;
            tb.FontSize = 13;
            tb.FontWeight = FontWeights.Bold;
            tb.Foreground = foreground;
            return tb;
        }


        /// <summary>
        /// Builds a vertical panel with the optional extra line on top and a horizontal row of key
        /// then value below it. For example, ("Zins", "3 %") with no extra gives a single row, and
        /// the key gets a 10-unit right margin to separate the two.
        /// </summary>
        public void setToolTip(KeyValuePair<string, string> TooltipKeyValue, Color backgroundColor, string extra = "")
        {
            var contrast = ColorHelp.GetBlackOrWhite(backgroundColor);
            var brush = new SolidColorBrush(contrast);
            this.Background = new SolidColorBrush(backgroundColor);
            var sa = new StackPanel();
            var sav = new StackPanel();
            sa.Orientation = Orientation.Horizontal;
            var title = GetBlock(TooltipKeyValue.Key, brush);
            title.Margin = new Thickness(0, 0, 10, 0);
            var content = GetBlock(TooltipKeyValue.Value, brush);
            if (extra != "")
            {
                var extraTB = GetBlock(extra, brush);
                sav.Children.Add(extraTB);
            }
            sa.Children.Add(title);
            sa.Children.Add(content);
            sav.Children.Add(sa);
            this.Content = sav;
            if (cc != null) cc.Content = Content;
        }

        /// <summary>
        /// Uses the given foreground as is, with no contrast calculation.
        /// </summary>
        public void setToolTip(string o, Brush brush, Brush foreground)
        {
            this.Background = brush;
            var content = new TextBlock();
            content.Text = o;

            content.FontSize = 13;
            content.FontWeight = FontWeights.Bold;
            content.Foreground = foreground;

            this.Content = content;
            if (cc != null) cc.Content = Content;
        }


        /// <summary>
        /// Dispatches on the runtime type of o. A string gets a foreground that contrasts with the
        /// brush color. A KeyValuePair is handled only with a SolidColorBrush. Any other value
        /// becomes Content unchanged.
        /// </summary>
        public void setToolTip(object o, Brush brush, string extra = "")
        {
            this.Background = brush;
            if (o is string)
            {
                if (brush is SolidColorBrush)
                {
                    var contrast = ColorHelp.GetBlackOrWhite((brush as SolidColorBrush).Color);
                    var solidBrush = new SolidColorBrush(contrast);
                    var content = new TextBlock();
                    content.Text = (string)o;

                    content.FontSize = 13;
                    content.FontWeight = FontWeights.Bold;
                    content.Foreground = solidBrush;

                    this.Content = content;
                }
                else if (brush is LinearGradientBrush)
                {
                    // For a gradient, contrast is judged against the first gradient stop only.
                    var contrast = ColorHelp.GetBlackOrWhite((brush as LinearGradientBrush).GradientStops[0].Color);
                    var solidBrush = new SolidColorBrush(contrast);
                    var content = new TextBlock();
                    content.Text = (string)o;

                    content.FontSize = 13;
                    content.FontWeight = FontWeights.Bold;
                    content.Foreground = solidBrush;

                    this.Content = content;
                }
                // With a brush that is neither solid nor a linear gradient, Content keeps its
                // previous value, yet Background has already changed.
                if (cc != null) cc.Content = Content;
            }
            else if (o is KeyValuePair<string, string>)
            {
                if (brush is SolidColorBrush)
                {
                    setToolTip((KeyValuePair<string, string>)o, (brush as SolidColorBrush).Color, extra);
                }
            }
            else
            {
                Content = o;
                if (cc != null) cc.Content = Content;
            }
        }


        /// <summary>
        /// Backed by ContentProperty; this is the value OnApplyTemplate and setToolTip copy into
        /// the template part.
        /// </summary>
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Holds the HTML body fragment that OnApplyTemplate wraps into a full page.
        /// </summary>
        public string ContentString
        {
            get { return (string)GetValue(ContentStringProperty); }
            set { SetValue(ContentStringProperty, value); }
        }

    }
}
