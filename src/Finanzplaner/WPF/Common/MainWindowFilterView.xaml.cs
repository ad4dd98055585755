/*
 * Builds a live search list: at construction and on every text change, Menu1's StackPanel is
 * cleared and refilled with clones of matching entries from five menus, sub-entries included. An
 * entry matches when its lowercased text or tooltip contains the lowercased filter, or its
 * Keywords contain it. Clicking a clone, or pressing Return while exactly one result is listed,
 * runs CloseCommand if set, then opens a SubWindow for the enum parsed from the entry text if
 * App.MainWindow.CheckRegStatus allows it. Escape only runs CloseCommand.
 */
using Steuerelemente;
using System.Windows.Input;
using System.Windows.Controls;
using System.Diagnostics;
using System;


namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Interaction logic for MainWindowFilterView.xaml
    /// </summary>
    internal sealed partial class MainWindowFilterView : UserControl
    {
        public MainWindowFilterView(fpMenu M1, fpMenu M2, fpMenu M3, fpMenu M4, fpMenu M5, string text)
        {
            InitializeComponent();
            box.AppendText(text);
            box.TextAlignment = System.Windows.TextAlignment.Left;
            // Puts the caret after the preset text so typing continues it instead of replacing it.
            box.SelectionStart = box.Text.Length;
            box.BlockNextFocus = true;
            // The TextChanged handler is attached only after the preset text is appended, so this
            // call is what lists results for that text before any keystroke.
            TextChangedAction(
                M1,
                M2,
                M3,
                M4,
                M5);
            // This is the same panel TextChangedAction refills, so the Return check below always
            // sees the current result count.
            var view = Menu1.Items as StackPanel;
            box.TextChanged += (s, e) =>
            {
                TextChangedAction(
                    M1,
                    M2,
                    M3,
                    M4,
                    M5);
            };
            KeyUp += (s, e) =>
            {               
                if (e.Key == Key.Escape)
                {
                    if (CloseCommand != null)
                    {
                        CloseCommand.Execute(null);
                    }                    
                }
                if (e.Key == Key.Return)
                {
                    Debug.WriteLine(view.Children.Count);
                    // Return acts only on a single result; with zero or several listed entries it
                    // does nothing.
                    if (view.Children.Count == 1)
                    {
                        var r = VVM.GetEnumFromString((view.Children[0] as fpMenuItem).Text);                        
                        if (CloseCommand != null)
                        {
                            CloseCommand.Execute(null);
                        }
                        // CloseCommand has already run here, so the filter view closes even when
                        // the check refuses and no SubWindow opens.
                        if (!App.MainWindow.CheckRegStatus(r))
                        {
                            return;
                        }
                        new SubWindow(r
                            , UIHelper.SubWinState);
                    }
                }
            };
            box.Focus();
        }
        public ICommand CloseCommand { get; set; }
        
        private void TextChangedAction(
            fpMenu M1,
            fpMenu M2,
            fpMenu M3,
            fpMenu M4,
            fpMenu M5)
        {            
            (Menu1.Items as StackPanel).Children.Clear();
            // Clearing first keeps results from piling up across keystrokes, and Value must be set
            // before CheckMenu runs because CheckMenu reads the filter from it.
            Value = box.Text;            
            CheckMenu(M1.Items as StackPanel);
            CheckMenu(M2.Items as StackPanel);
            CheckMenu(M3.Items as StackPanel);
            CheckMenu(M4.Items as StackPanel);
            CheckMenu(M5.Items as StackPanel);                    
        }

        public string Value { get; set; }        
        private void CheckMenu(StackPanel view)
        {
            // An empty filter is contained in every string, so empty text matches every text and
            // tooltip; Keywords are compared against the lowercased filter without being
            // lowercased here.
            var filter = Value.ToLower();
            for (int i = 0; i < view.Children.Count; i++)
            {
                var item = view.Children[i] as fpMenuItem;
                if (item != null)
                {                    
                    // Child entries are searched whether or not their parent is visible, unlike
                    // the parent itself below, and they are added ahead of their parent.
                    if (item.Items != null)
                    {
                        for (int j = 0; j < item.Items.Children.Count; j++)
                        {
                            var item2 = item.Items.Children[j] as fpMenuItem;
                            if (item2.Text.ToLower().Contains(filter) 
                                || (item2.ToolTipText ?? "").ToLower().Contains(filter)
                                || item2.Keywords.Contains(filter))
                            {
                                // A clone is listed so the original stays in its menu; the click
                                // handler captures this clone, so each result opens the window for
                                // its own text.
                                var item2_inner = item2.Clone();
                                item2_inner.MouseLeftButtonUp += (s, e) =>
                                {
                                    var r = VVM.GetEnumFromString(item2_inner.Text);                    
                                    if (CloseCommand != null)
                                    {
                                        CloseCommand.Execute(null);
                                    }
                                    if (!App.MainWindow.CheckRegStatus(r))
                                    {
                                        return;
                                    }
                                    new SubWindow(r
                                        , UIHelper.SubWinState);
                                };
                                (Menu1.Items as StackPanel).Children.Add(item2_inner);
                                item2_inner.Visibility = System.Windows.Visibility.Visible;
                            }
                        }
                    }                    
                    // A missing tooltip counts as empty, so it matches only an empty filter.
                    string tooltip = item.ToolTipText == null ? "" : item.ToolTipText;
                    // Hidden top-level entries are never listed, even when their text matches.
                    if(item.IsVisible)
                    {
                        if (tooltip.ToLower().Contains(filter) ||
                        item.Text.ToLower().Contains(filter) ||
                                item.Keywords.Contains(filter))
                        {
                            // An entry whose children also matched appears after those children,
                            // so one search can list both a parent and its sub-entries.
                            var item2 = item.Clone();
                            item2.MouseLeftButtonUp += (s, e) =>
                            {
                                var r = VVM.GetEnumFromString(item2.Text);
                                
                                if (CloseCommand != null)
                                {
                                    CloseCommand.Execute(null);
                                }
                                if (!App.MainWindow.CheckRegStatus(r))
                                {
                                    return;
                                }
                                new SubWindow(r
                                    , UIHelper.SubWinState);
                            };
                            (Menu1.Items as StackPanel).Children.Add(item2);
                            item2.Visibility = System.Windows.Visibility.Visible;
                        }
                    }                    
                }                
            }
        }
    }
}
