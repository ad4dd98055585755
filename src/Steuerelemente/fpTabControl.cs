/*
 * Extends the WPF TabControl so that a tab can hold a nested fpTabControl. Next and previous
 * commands, also raised by window swipes, step through the sub-tabs first and then through the
 * outer tabs. OnApplyTemplate looks up named template parts and wires optional header scrolling,
 * an overview button and the bNext/bPrev buttons. It also hooks per-item handlers that hide locked
 * items and move the selection off collapsed ones. Changed recomputes the visibility of
 * bNext/bPrev after each selection change, using the nested control's position when the selected
 * content is one. Header scrolling maps between scroll offsets and tab items by summing tab
 * widths.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Finanzplaner.WPF;
using System.Dynamic;
using System.Windows.Threading;

/// <summary>
/// Verwaltet Tabs für Ein- und darunterliegende Subtabs
/// Unterstützt zusätzlich die "Weiter" und "Zurück" Funktionalität, bei welcher bei Tap mit der "rechten" Hand ein Tab weiter gegangen wird,
/// rechte Hand = nach rechts swipen, linke Hand mit nach links swipen
/// dies funktioniert sowohl für Haupttabs als auch Subtabs
/// </summary>
namespace Steuerelemente
{
    public sealed class fpTabControl : TabControl
    {
        #region Felder
        /// <summary>
        /// Template parts bNext and bPrev, assigned in OnApplyTemplate; Changed sets the visibility
        /// of both.
        /// </summary>
        private fpButton BNext;
        private fpButton BPrev;
        /// <summary>
        /// Set to true once a bNext part is found in the template; only after that do selection
        /// changes call Changed.
        /// </summary>
        private bool hatNavigationsButtons;
        /// <summary>
        /// Outer SelectedIndex as last seen by NextTabAction or PrevTabAction. A difference tells
        /// them that the outer tab has just changed and that the reached nested control must be put
        /// on its first or last sub-tab.
        /// </summary>
        private double actualTab = 0;
        private Window touchWindow;
        #endregion Felder

        #region Properties
        /// <summary>
        /// Defaults to false and is only ever set to true, by BestimmeHasOneItem.
        /// </summary>
        public static readonly DependencyProperty HasOneItemProperty = DependencyProperty.Register("HasOneItem", typeof(bool), typeof(fpTabControl), new PropertyMetadata(false));
        /// <summary>
        /// Default -1. Each change is forwarded to the nested control of the currently selected tab
        /// by SubSelectedIndexPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty SubSelectedIndexProperty = DependencyProperty.Register("SubSelectedIndex", typeof(int), typeof(fpTabControl), new PropertyMetadata(-1, new PropertyChangedCallback(SubSelectedIndexPropertyChanged)));
        /// <summary>
        /// Default true. While it is false, NextTabAction and PrevTabAction return at once, so
        /// buttons and swipes move nothing.
        /// </summary>
        public static readonly DependencyProperty TouchActiveProperty = DependencyProperty.Register("TouchActiveProperty", typeof(bool), typeof(fpTabControl), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowTabNavigationProperty = DependencyProperty.Register("ShowTabNavigation", typeof(Visibility), typeof(fpTabControl), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// Refreshed from Console.CapsLock on every KeyUp inside this control.
        /// </summary>
        public static readonly DependencyProperty IsCapsLockProperty = DependencyProperty.Register("IsCapsLock", typeof(bool), typeof(fpTabControl), new PropertyMetadata(false));
        #endregion Properties

        #region DependencyProperties
        /// <summary>
        /// Must be set before the template is applied to get a working overview button. On click it
        /// is executed with the Items collection as parameter.
        /// </summary>
        public static readonly DependencyProperty OverviewCommandProperty = DependencyProperty.Register("OverviewCommand", typeof(ICommand), typeof(fpTabControl), new PropertyMetadata(null));
        public static readonly DependencyProperty NextTabProperty = DependencyProperty.Register("NextTab", typeof(ICommand), typeof(fpTabControl), new PropertyMetadata(null));
        public static readonly DependencyProperty PrevTabProperty = DependencyProperty.Register("PrevTab", typeof(ICommand), typeof(fpTabControl), new PropertyMetadata(null));
        #endregion DependencyProperties

        #region ctor
        public fpTabControl()
        {
            Loaded += fpTabControl_Loaded;

            // Both commands are set as local values here, so every instance starts with working
            // next and previous commands.
            NextTab = new FinanzplanerWPF.Common.Hilfsklassen.CustomCommand(NextTabAction);
            PrevTab = new FinanzplanerWPF.Common.Hilfsklassen.CustomCommand(PrevTabAction);

            KeyUp += (s, e) => IsCapsLock = Console.CapsLock;

            Loaded += BestimmeHasOneItem;



            // When a tab holding a nested fpTabControl becomes selected and that control's current
            // sub-tab is collapsed, the nested selection moves on by one index. A run of several
            // collapsed sub-tabs is stepped over only once per event.
            SelectionChanged += (s, e) =>
            {
                try
                {
                    // SelectionChanged also bubbles up from other selectors inside the tab
                    // content; only events from tab controls or tab items are handled here.
                    if (e.OriginalSource is fpTabControl || e.OriginalSource is fpTabItem)
                    {
                        if (e.AddedItems != null)
                        {
                            // An empty AddedItems makes this indexer throw; the surrounding catch
                            // absorbs that and any other exception, and the selection is left as
                            // it is.
                            if (e.AddedItems[0] is fpTabItem)
                            {
                                fpTabItem item = e.AddedItems[0] as fpTabItem;
                                if (item.Content is fpTabControl)
                                {
                                    fpTabControl fptabcontrol = item.Content as fpTabControl;
                                    if (fptabcontrol.SelectedItem != null)
                                    {
                                        if ((fptabcontrol.SelectedItem as fpTabItem).Visibility == Visibility.Collapsed)
                                        {
                                            fptabcontrol.SelectedIndex += 1;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                catch { }
            };
        }




        #endregion ctor

        #region Events

        #region ctor Events
        /// <summary>
        /// Prüft SubItem für Änderung
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="prop"></param>
        private static void SubSelectedIndexPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            // Acts only on the tab that is selected at the moment of the change. If that tab does
            // not hold a nested fpTabControl, the new value is ignored.
            fpTabItem sel = (dependencyObject as fpTabControl).SelectedItem as fpTabItem;
            if (sel != null)
            {
                if (sel.Content is fpTabControl)
                {
                    (sel.Content as fpTabControl).SelectedIndex = (int)prop.NewValue;
                }
            }
        }
        #endregion ctor Events

        #region DependencyPropertyChanged
        /// <summary>
        /// aktiviert/deaktiviert den zurück/nächst Tap Button
        /// </summary>
        public bool TouchActive
        {
            get { return (bool)this.GetValue(TouchActiveProperty); }
            set { this.SetValue(TouchActiveProperty, value); }
        }

        public Visibility ShowTabNavigation
        {
            get { return (Visibility)this.GetValue(ShowTabNavigationProperty); }
            set { this.SetValue(ShowTabNavigationProperty, value); }
        }

        public bool IsCapsLock
        {
            get { return (bool)this.GetValue(IsCapsLockProperty); }
            set { this.SetValue(IsCapsLockProperty, value); }
        }

        public ICommand OverviewCommand
        {
            get { return GetValue(OverviewCommandProperty) as ICommand; }
            set { SetValue(OverviewCommandProperty, value); }
        }


        /// <summary>
        /// hier geht es mit der rechten Hand weiter
        /// </summary>
        public ICommand NextTab
        {
            get { return GetValue(NextTabProperty) as ICommand; }
            set { SetValue(NextTabProperty, value); }
        }

        /// <summary>
        /// hier geht es mit der linken Hand weiter
        /// </summary>
        public ICommand PrevTab
        {
            get { return GetValue(PrevTabProperty) as ICommand; }
            set { SetValue(PrevTabProperty, value); }
        }
        #endregion DependencyPropertyChanged

        #region DPProperties

        /// <summary>
        /// hat ein TabControl nur einen Sub-Reiter ?
        /// </summary>
        public bool HasOneItem
        {
            get { return (bool)this.GetValue(HasOneItemProperty); }
            set { this.SetValue(HasOneItemProperty, value); }
        }


        /// <summary>
        /// subitem index
        /// </summary>
        public int SubSelectedIndex
        {
            get { return (int)this.GetValue(SubSelectedIndexProperty); }
            set { this.SetValue(SubSelectedIndexProperty, value); }
        }

        #endregion DPProperties

        #region Eventhandler

        /// <summary>
        /// Picks the tab lying just beyond the visible right edge and scrolls it into view.
        /// </summary>
        private void tabRightButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.tabScrollViewer != null)
            {
                if (this.tabPanelTop != null)
                {
                    // Example: offset 0, viewport 250 and left margin 10 give 260. That value is
                    // clamped to ExtentWidth and then mapped to a tab by GetItemByOffset.
                    double newoffset = Math.Min(this.tabScrollViewer.HorizontalOffset + this.tabScrollViewer.ViewportWidth + this.tabPanelTop.Margin.Left, this.tabScrollViewer.ExtentWidth);

                    TabItem topm = GetItemByOffset(newoffset);

                    this.ScrollToItem(topm);
                }
            }
        }

        private void tabLeftButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.tabScrollViewer != null)
            {
                // Subtracting the panel's left margin from the current offset, never going below
                // 0, finds the tab cut at the left edge. ScrollToItem then scrolls left to that
                // tab's start.
                double newoffset = Math.Max(this.tabScrollViewer.HorizontalOffset - this.tabPanelTop.Margin.Left, 0);

                TabItem topm = GetItemByOffset(newoffset);

                this.ScrollToItem(topm);
            }
        }

        /// <summary>
        /// Computes the tab's left edge as the summed width of the generated containers in front of
        /// it, then scrolls only if the tab is cut off. A tab past the right edge is aligned to the
        /// right; a tab before the left edge is aligned to the left.
        /// </summary>
        private void ScrollToItem(TabItem si)
        {
            // TakeWhile stops at the target, so the list holds only the containers in front of it.
            List<TabItem> alltabs = this.Items.Cast<Object>().Select(item => ItemContainerGenerator.ContainerFromItem(item) as TabItem).Where(ti => ti != null).TakeWhile(ti => ti != si).ToList();
            List<TabItem> allnextpossibletabs = alltabs;

            double horizontalOffset = alltabs.Sum(ti => ti.ActualWidth);

            // Example: tabs 100 wide, the target is the fourth, viewport 250, offset 0. The left
            // edge is 300 and 400 > 250, so the new offset is 300 + 100 - 250 = 150, plus the
            // margin term.
            if (horizontalOffset + si.ActualWidth > tabScrollViewer.HorizontalOffset + tabScrollViewer.ViewportWidth)
            {
                horizontalOffset = horizontalOffset + si.ActualWidth - tabScrollViewer.ViewportWidth;

                // The header margins are added only when neither the target nor any tab before it
                // is selected.
                double margin = allnextpossibletabs.Any(ti => ti.IsSelected) || si.IsSelected ? 0 : tabPanelTop.Margin.Left + tabPanelTop.Margin.Right;

                horizontalOffset += margin;

                tabScrollViewer.ScrollToHorizontalOffset(horizontalOffset);
            }
            else if (horizontalOffset < tabScrollViewer.HorizontalOffset)
            {
                // Scrollen, um das Ziel-TabItem anzuzeigen
                double horizontalOffsetz = horizontalOffset;

                // When scrolling left, the margins are subtracted only when a tab before the
                // target is selected.
                double margin = allnextpossibletabs.Any(ti => ti.IsSelected) ? tabPanelTop.Margin.Left + tabPanelTop.Margin.Right : 0;

                horizontalOffsetz -= margin;

                tabScrollViewer.ScrollToHorizontalOffset(horizontalOffsetz);
            }
        }


        /// <summary>
        /// Walks the containers, adding up widths, and returns the first tab whose right edge
        /// reaches the offset. Example: widths 100, 120, 80 and offset 210 give 100 &lt; 210 and
        /// then 220 &gt;= 210, so the second tab. An offset past the total returns the last tab; no
        /// items returns null.
        /// </summary>
        private TabItem GetItemByOffset(double offset)
        {
            var allTabs = Items.Cast<object>().Select(item => ItemContainerGenerator.ContainerFromItem(item) as TabItem).ToList();
            double totalWidth = 0;

            foreach (var tab in allTabs)
            {
                if (totalWidth + tab.ActualWidth >= offset)
                {
                    return tab;
                }
                totalWidth += tab.ActualWidth;
            }

            return allTabs.LastOrDefault();
        }



        /// <summary>
        /// Scrollt auf das SelectedItem.
        /// </summary>
        private void ScrollToSelectedItem()
        {
            object selectedItem = SelectedItem;
            var tabItem = this.ItemContainerGenerator.ContainerFromItem(selectedItem) as TabItem;

            if (tabItem == null || tabScrollViewer == null) return;

            // A zero-width item that has not loaded yet has no layout to measure, so the scroll is
            // retried from its Loaded event. An item that is loaded but has zero width is scrolled
            // to at once.
            if (tabItem.ActualWidth == 0)
            {
                if (!tabItem.IsLoaded)
                {
                    tabItem.Loaded += (s, e) => ScrollToSelectedItem();
                    return;
                }
            }

            // Scroll to the selected TabItem

            ScrollToItem(tabItem);
        }
        #endregion Eventhandler

        #region Updateed ScrollButton Availability
        /// <summary>
        /// Method, wird wenn das TabItem in sichtbaren Bereich liegt, deaktiviert.
        /// Der Parameter wird genutzt, wenn er !=null. Dieser repräsentiert den zukünftigen Offset.
        /// </summary>
        /// <param name="horizontalOffset"></param>
        private void UpdateScrollButtonsAvailability(double? horizontalOffset = null)
        {
            if (tabScrollViewer == null) return;

            // A passed value stands for an offset not yet applied; otherwise the viewer's current
            // offset is used. Both this value and ScrollableWidth are clamped to at least 0.
            var horizontalOffsetLocal = horizontalOffset ?? this.tabScrollViewer.HorizontalOffset;

            horizontalOffsetLocal = Math.Max(horizontalOffsetLocal, 0);


            var scrollableWidthLocal = this.tabScrollViewer.ScrollableWidth;

            scrollableWidthLocal = Math.Max(scrollableWidthLocal, 0);

            if (tabLeftButton != null)
            {
                // The test below overrides this assignment. As a result, the left button is
                // visible and enabled exactly when the offset is above 0.
                tabLeftButton.Visibility = scrollableWidthLocal == 0 ? Visibility.Collapsed : Visibility.Visible;

                if ((horizontalOffsetLocal) > 0)
                {
                    tabLeftButton.Visibility = Visibility.Visible;
                }
                else
                {
                    tabLeftButton.Visibility = Visibility.Collapsed;
                }

                tabLeftButton.IsEnabled = (horizontalOffsetLocal) > 0;
            }
            if (tabRightButton != null)
            {
                // Likewise, the right button shows and is enabled only while the offset is below
                // ScrollableWidth. Example: ScrollableWidth 300 with offset 300 hides it. With no
                // overflow both values are 0 and both buttons stay collapsed.
                tabRightButton.Visibility = scrollableWidthLocal == 0 ? Visibility.Collapsed : Visibility.Visible;


                if ((horizontalOffsetLocal) < scrollableWidthLocal)
                {
                    tabRightButton.Visibility = Visibility.Visible;
                }
                else
                {
                    tabRightButton.Visibility = Visibility.Collapsed;
                }

                tabRightButton.IsEnabled = (horizontalOffsetLocal) < scrollableWidthLocal;
            }
        }
        #endregion Updateed ScrollButton Availability
        #endregion Events

        #region OverideMethoden
        /// <summary>
        /// Read only inside OnApplyTemplate, so it takes effect only if set before the template is
        /// applied, for example from XAML.
        /// </summary>
        public bool HorizontalScrollTabControl { get; set; } = false;
        private Panel tabPanelTop;


        private fpButton tabLeftButton;
        private fpButton tabRightButton;
        private ScrollViewer tabScrollViewer;
        /// <summary>
        /// Template part named ProLock, exposed to other code; this class only looks it up.
        /// </summary>
        public ContentControl ProLockContainer;



        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Template parts are looked up by name. Absent parts come back null, and the features
            // that need them are skipped below.
            BNext = this.GetTemplateChild("bNext") as fpButton;
            BPrev = this.GetTemplateChild("bPrev") as fpButton;

            ProLockContainer = this.GetTemplateChild("ProLock") as ContentControl;

            tabLeftButton = this.GetTemplateChild("TabLeftButtonTop") as fpButton;
            tabRightButton = this.GetTemplateChild("TabRightButtonTop") as fpButton;
            tabScrollViewer = this.GetTemplateChild("TabScrollViewerTop") as ScrollViewer;

            tabPanelTop = this.GetTemplateChild("HeaderPanel") as Panel;

            fpButton TabOverview = this.GetTemplateChild("TabOverview") as fpButton;
            if (TabOverview != null)
            {
                // OverviewCommand is checked only once, here. If it is set later, the button stays
                // collapsed and has no click handler.
                if (OverviewCommand != null)
                {
                    TabOverview.Click += (sender, e) =>
                    {
                        if (OverviewCommand != null)
                            OverviewCommand.Execute(Items);
                    };
                }
                else
                {
                    TabOverview.Visibility = Visibility.Collapsed;
                }
            }



            // Scroll support depends on the left button part. When HorizontalScrollTabControl is
            // set, the viewer's Loaded and ScrollChanged events refresh the buttons, and each
            // selection change scrolls the selected header into view.
            if ((tabLeftButton) != null)
            {
                if (this.HorizontalScrollTabControl)
                {
                    tabScrollViewer.Loaded += (s, e) => UpdateScrollButtonsAvailability();
                    tabScrollViewer.ScrollChanged += (s, e) => UpdateScrollButtonsAvailability();

                    //Automatisches scrollen im Falle einer Selektion außerhalb des sichtbaren Bereichs
                    this.SelectionChanged += (s, e) => ScrollToSelectedItem();


                    if (tabLeftButton != null)
                    {
                        tabLeftButton.Click += tabLeftButton_Click;
                    }
                    if (tabRightButton != null)
                    {
                        tabRightButton.Click += tabRightButton_Click;
                    }
                }
                else
                {
                    // Otherwise horizontal scrolling is turned off and both scroll buttons are
                    // hidden.
                    tabScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
                    tabLeftButton.Visibility = Visibility.Collapsed;
                    tabRightButton.Visibility = Visibility.Collapsed;
                }
            }



            // Finding the bNext part switches on navigation-button handling, and Changed sets the
            // initial button visibility.
            if (BNext != null)
            {
                this.hatNavigationsButtons = true;

                this.Changed();
            }

            this.SelectionChanged += this.fpTabControl_SelectionChanged;

            foreach (fpTabItem item in this.Items)
            {

                // Nested tab controls get the same handler, so a change of sub-tab also updates
                // this control's next and previous buttons.
                if (item.Content is fpTabControl)
                {
                    (item.Content as fpTabControl).SelectionChanged += this.fpTabControl_SelectionChanged;
                }

                // When the selected item collapses, the selection moves to the first item that is
                // still visible. A non-selected item collapsing changes nothing.
                item.IsVisibleChanged += (s, e) =>
                 {
                     if ((s as fpTabItem).Visibility == Visibility.Collapsed)
                     {
                         if (SelectedItem == s)
                         {
                             foreach (fpTabItem x in Items)
                             {
                                 if (x.IsVisible)
                                 {
                                     SelectedItem = x;
                                     break;
                                 }
                             }
                         }
                     }
                 };


                // One Loaded handler per item. It collapses items flagged ProLock or StdLock,
                // together with their content, while the ProModuleAusblenden option is set; the
                // option is read at load time.
                this.Loaded += (s, e) =>
                {
                    bool proModule = Finanzplaner.WPF.XmlDataWPF.Instance.Einstellungen.Optionen.ProModuleAusblenden;

                    if (((item.ProLock) || (item.StdLock)) && proModule)
                    {
                        FrameworkElement t = item.Content as FrameworkElement;

                        item.Visibility = Visibility.Collapsed;

                        t.Visibility = Visibility.Collapsed;
                    }
                };
            }
        }

        private void fpTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Does nothing unless the template supplied navigation buttons.
            if (this.hatNavigationsButtons)
                this.Changed();
        }
        #endregion Overide

        #region Methoden
        /// <summary>
        /// prüft, ob ein Control eine größe hat oder collabsed sind
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public bool CheckVisibility(Control control)
        {
            // Returns false for Hidden or Collapsed controls and for visible ones that are zero
            // wide or not yet measured.
            if (control.Visibility != Visibility.Visible || control.ActualWidth == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves forward. Inside a nested control the sub-tab advances first, and the outer tab
        /// advances only from the last sub-tab; at the very end nothing moves. Example: outer 0,
        /// nested at index 2 of 3 sub-tabs, so the outer index becomes 1. Since 1 differs from
        /// actualTab 0, the newly reached nested control is set to sub-tab 0.
        /// </summary>
        private void NextTabAction(object a)
        {
            if (!this.TouchActive)
                return;

            if (this.SelectedContent is fpTabControl)
            {
                fpTabControl subcontrol = this.SelectedContent as fpTabControl;

                if ((subcontrol.SelectedIndex) < subcontrol.Items.Count - 1)
                {
                    subcontrol.SelectedIndex++;
                }
                else
                {
                    if (this.SelectedIndex < this.Items.Count - 1)
                        this.SelectedIndex++;
                }
            }
            else
            {
                if (this.SelectedIndex < this.Items.Count - 1)
                    this.SelectedIndex++;
            }

            // Runs after the step so that a newly reached nested control starts at its first
            // sub-tab. actualTab is refreshed only while the selected content is a nested control.
            if (this.SelectedContent is fpTabControl)
            {
                fpTabControl subcontrol = this.SelectedContent as fpTabControl;

                if (actualTab != this.SelectedIndex)
                {
                    subcontrol.SelectedIndex = 0;
                }
                actualTab = this.SelectedIndex;
            }
        }

        /// <summary>
        /// Mirrors NextTabAction in the backward direction. When the outer tab changes, the reached
        /// nested control is put on its last sub-tab, so stepping back continues from its end.
        /// </summary>
        private void PrevTabAction(object a)
        {
            if (!this.TouchActive)
                return;

            if (this.SelectedContent is fpTabControl)
            {
                fpTabControl subcontrol = this.SelectedContent as fpTabControl;

                if ((subcontrol.SelectedIndex) > 0)
                {
                    subcontrol.SelectedIndex--;
                }
                else
                {
                    if (this.SelectedIndex > 0)
                        this.SelectedIndex--;
                }
            }
            else
            {
                if (this.SelectedIndex > 0)
                    this.SelectedIndex--;
            }

            if (this.SelectedContent is fpTabControl)
            {
                fpTabControl subcontrol = this.SelectedContent as fpTabControl;

                if (actualTab != this.SelectedIndex)
                {
                    subcontrol.SelectedIndex = subcontrol.Items.Count - 1;
                }
                actualTab = this.SelectedIndex;
            }
        }

        /// <summary>
        /// Shows both buttons, then hides bPrev at the very first position and bNext at the very
        /// last. A position counts both the outer tab and, for a nested control, its sub-tab. With
        /// no items both buttons stay visible.
        /// </summary>
        private void Changed()
        {
            this.BPrev.Visibility = Visibility.Visible;
            this.BNext.Visibility = Visibility.Visible;

            if (this.Items.Count == 0)
                return;

            // No selection is treated as the first item.
            object item = this.SelectedIndex != -1 ? (this.Items[this.SelectedIndex] as fpTabItem).Content : (this.Items[0] as fpTabItem).Content;

            if (item is fpTabControl)
            {
                fpTabControl subcontrol = item as fpTabControl;

                // A nested control with no selection counts as being on sub-tab 0.
                int index = subcontrol.SelectedIndex < 0 ? 0 : subcontrol.SelectedIndex;

                fpTabItem subitem = subcontrol.Items[index] as fpTabItem;

                if (subitem != null)
                {
                    // Runs the Command of the selected sub-item with an empty string parameter
                    // unless the mouse is over that sub-item.
                    if (!subitem.IsMouseOver && subitem.IsSelected && subitem.Command != null)
                    {
                        subitem.Command.Execute("");
                    }
                }

                if (this.SelectedIndex == 0)
                {
                    // Index -1 of the nested control also counts as its first position.
                    if (subcontrol.SelectedIndex == 0 || subcontrol.SelectedIndex == -1)
                    {
                        this.BPrev.Visibility = Visibility.Collapsed;
                    }
                }

                if (this.SelectedIndex == this.Items.Count - 1)
                {
                    if (subcontrol.SelectedIndex == subcontrol.Items.Count - 1)
                    {
                        this.BNext.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                if (this.SelectedIndex == 0)
                {
                    this.BPrev.Visibility = Visibility.Collapsed;
                }

                if (this.SelectedIndex == this.Items.Count - 1)
                {
                    this.BNext.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion Methoden


        /// <summary>
        /// Climbs the visual tree from the element's parent and returns the first Window found.
        /// Reaching another fpTabControl ends the walk with null, so a nested control finds no
        /// window and only the outermost one in a window gets swipe handlers. An element outside
        /// any visual tree also yields null.
        /// </summary>
        public static Window GetParentWindow(DependencyObject child)
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);

            //if we've reached the end of the tree
            if (parentObject == null || parentObject is fpTabControl)
            {
                return null;
            }

            Window parent = parentObject as Window;
            //we've reached the owner window (top of tree)
            if (parent != null)
            {
                return parent;
            }
            //otherwise keep on climbing!
            return GetParentWindow(parentObject);
        }


        private void fpTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            Window window = GetParentWindow(this);
            if (window != null && window != touchWindow)
            {
                // Swiping right goes back and swiping left goes forward. A helper is created once
                // per window, so reloading in the same window adds no further handlers.
                touchWindow = window;
                FinanzplanerWPF.Common.TouchHelper ew = new FinanzplanerWPF.Common.TouchHelper(window);

                ew.onSlideRight += () => { this.PrevTabAction(null); };
                ew.onSlideLeft += () => { this.NextTabAction(null); };
            }

            // If the current selection is a collapsed item, it moves to the first visible one;
            // with no visible items it is left alone. The cast expects every item to be a TabItem.
            if (SelectedIndex != -1)
            {
                List<TabItem> items = Items.Cast<TabItem>().ToList();

                TabItem first = items.FirstOrDefault(t => t.Visibility == Visibility.Visible);

                if (first != null)
                {
                    if (items[SelectedIndex].Visibility == Visibility.Collapsed)
                    {
                        SelectedIndex = items.IndexOf(first);
                    }
                }
            }
        }

        /// <summary>
        /// Counts items with Visibility.Visible on Loaded and sets HasOneItem only when exactly one
        /// is visible. Any other count leaves the property unchanged and never resets it to false.
        /// </summary>
        private void BestimmeHasOneItem(object sender, RoutedEventArgs e)
        {
            int sichtbareTabs = 0;
            foreach (fpTabItem item in Items)
            {
                if (item.Visibility == Visibility.Visible)
                {
                    sichtbareTabs++;
                }
            }

            if (sichtbareTabs == 1)
            {
                HasOneItem = true;
            }
        }
    }
}
