using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Finanzplaner;

namespace Steuerelemente
{
    internal sealed class fpHyperLabel : fpLabel
    {
        public fpHyperLabel()
        {
            Foreground = new SolidColorBrush(Colors.Blue);
            Cursor = Cursors.Hand;
            FontWeight = FontWeights.Medium;

            // MyTextBlock is set only in OnApplyTemplate, so these handlers depend on the template
            // having been applied and containing a part named textBlock.
            MouseEnter += (s, e) =>
            {
                var myTextDecoration = new TextDecoration();
                var pen = new Pen();
                pen.Thickness = 1;
                pen.Brush = new SolidColorBrush(Colors.Blue);
                pen.DashStyle = DashStyles.Dash;
                myTextDecoration.Pen = pen;
                // With FontRecommended, the pen thickness of 1 is a multiple of the font's own
                // recommended line thickness rather than a size in device units.
                myTextDecoration.PenThicknessUnit = TextDecorationUnit.FontRecommended;
                TextDecorationCollection decoration = new TextDecorationCollection();
                decoration.Add(myTextDecoration);
                MyTextBlock.TextDecorations = decoration;
            };
            MouseLeave += (s, e) =>
            {
                MyTextBlock.TextDecorations = null;
            };

            MouseLeftButtonDown += fpHyperLabel_MouseLeftButtonDown;
        }

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(fpHyperLabel), new PropertyMetadata(null));
        public static readonly DependencyProperty LinkProperty = DependencyProperty.Register("Link", typeof(string), typeof(fpHyperLabel), new PropertyMetadata(""));

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            MyTextBlock = GetTemplateChild("textBlock") as TextBlock;

            if (Link != null)
            {
                if (Link != "")
                {
                    ToolTipText = Link;
                    return;
                }
            }
            if (Text != null)
            {
                if (Text.ToString().StartsWith("www."))
                {
                    ToolTipText = Text.ToString();
                }
            }
        }

        public ICommand Command
        {
            get
            {
                return (ICommand)GetValue(CommandProperty);
            }
            set
            {
                SetValue(CommandProperty, value);
            }
        }
        public TextBlock MyTextBlock { get; set; }
        public string Link
        {
            get
            {
                return (string)GetValue(LinkProperty);
            }
            set
            {
                SetValue(LinkProperty, value);
            }
        }

        private void fpHyperLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Command != null)
            {
                // Command takes precedence over Link and Text, and it is executed with a null
                // parameter.
                Command.Execute(null);
            }
            else
            {
                // This is the base directory without its trailing separator, so appending a
                // backslash and Link below forms the fallback path.
                var mPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);

                // A null or empty Link falls through to the Text branch.
                if (!string.IsNullOrEmpty(Link))
                {
                    var psi = new ProcessStartInfo();

                    // A Link starting with "http" is started directly. On failure, the message
                    // shows the exception text and the attempted target.
                    if (Link.StartsWith("http"))
                    {
                        psi.FileName = Link;

                        try
                        {
                            Process.Start(psi);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxHelper.Exclamation("Unbekannter Fehler!\n" + ex.Message + "\n" + psi.FileName, "");
                        }
                    }
                    else
                    {
                        psi.FileName = Link;
                        try
                        {
                            var p = Process.Start(psi);
                        }
                        catch (Exception ex)
                        {
                            // If starting Link as given fails, it is retried relative to the
                            // application directory. If that also fails, the error shows the
                            // retried path, the first exception's message and the directory.
                            psi.FileName = mPath + @"\" + Link;
                            try
                            {
                                Process.Start(psi);
                            }
                            catch
                            {
                                MessageBoxHelper.Error("Die Datei wurde nicht gefunden!\n" + psi.FileName + "\n" + ex.Message + "\n\n" + mPath, "");
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        if (Text.ToString().StartsWith("www."))
                        {
                            var p = Process.Start(new ProcessStartInfo(Text.ToString()));
                        }
                    }
                    catch (Exception)
                    {

                        throw;
                    }
                }
            }
        }
    }
}
