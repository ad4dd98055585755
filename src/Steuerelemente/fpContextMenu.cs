using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Steuerelemente
{
    public sealed class fpContextMenu
    {
        /// <summary>
        /// Menüeinträge.
        /// </summary>
        public List<object> Items;

        public fpContextMenu()
        {
            this.PopupMenu = new Popup();
            // The popup opens at the mouse position at the moment it is shown.
            this.PopupMenu.Placement = PlacementMode.MousePoint;
            // With StaysOpen false, a click outside closes the popup by itself.
            this.PopupMenu.StaysOpen = false;
            this.Items = new List<object>();
        }

        #region Eigenschaften

        /// <summary>
        /// Zusätzliche Daten zum Menu.
        /// </summary>
        public Object Tag { get; set; }

        /// <summary>
        /// Das Popupsteuerelement, auf dem das Menu angezeigt werden soll.
        /// </summary>
        public Popup PopupMenu { get; set; }

        #endregion

        #region Destruktoren

        ~fpContextMenu()
        {
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Aufbauen des Menus aus den Menüeinträgen.
        /// </summary>
        public void BuildMenu()
        {
            // Border - als Rahmen.
            System.Windows.Controls.Border menuBorder = new System.Windows.Controls.Border();
            menuBorder.Padding = new System.Windows.Thickness(0.5);
            menuBorder.Background = new SolidColorBrush(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#e5e5e5"));
            menuBorder.CornerRadius = new CornerRadius(0);
            menuBorder.BorderBrush = new SolidColorBrush(Colors.Black);
            menuBorder.BorderThickness = new Thickness(1);

            System.Windows.Controls.Border oldBorder = this.PopupMenu.Child as System.Windows.Controls.Border;
            if (oldBorder != null && oldBorder.Child is Panel)
            {
                (oldBorder.Child as Panel).Children.Clear();
            }

            StackPanel sp = new StackPanel();
            foreach (var item in this.Items)
            {
                if (item is fpContextMenuItem)
                {
                    (item as fpContextMenuItem).ContextParent = this;
                }

                if (item is Separator)
                {
                    (item as Separator).Opacity = 0.3;
                    (item as Separator).Margin = new Thickness(31, 0, 0, 0);
                }

                // Every item must be a FrameworkElement with no other parent. Any other type
                // becomes null here, and Add throws for null or for an element that already has a
                // parent.
                sp.Children.Add(item as System.Windows.FrameworkElement);
            }

            menuBorder.Child = sp;
            // This replaces whatever the popup held before. Show displays an empty popup until
            // BuildMenu has run, and items added later appear only after a rebuild.
            this.PopupMenu.Child = menuBorder;
        }

        /// <summary>
        /// Gibt zurück, ob das Menu sichtbar ist, oder nicht. Setting it shows or hides the menu.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // This reflects that self-closing, so it can turn false without Hide being called.
                return this.PopupMenu.IsOpen;
            }
            set
            {
                if (value)
                    this.Show();
                else
                    this.Hide();
            }
        }

        /// <summary>
        /// Anzeigen des Menus.
        /// </summary>
        public void Show()
        {
            this.PopupMenu.CaptureMouse();
            this.PopupMenu.IsOpen = true;
        }

        /// <summary>
        /// Verstecken des Menus.
        /// </summary>
        public void Hide()
        {
            this.PopupMenu.IsOpen = false;
        }

        /// <summary>
        /// Abstand des Menus, an das Popup weitergegeben.
        /// </summary>
        public Thickness Margin
        {
            get { return this.PopupMenu.Margin; }
            set { this.PopupMenu.Margin = value; }
        }

        /// <summary>
        /// Das Element, an dem das Menu geöffnet wird.
        /// </summary>
        public UIElement PlacementTarget
        {
            get { return this.PopupMenu.PlacementTarget; }
            set { this.PopupMenu.PlacementTarget = value; }
        }

        /// <summary>
        /// Der Menüeintrag mit dieser Beschriftung (der beim Anlegen gegebenen, auch wenn SetHeader
        /// den angezeigten Text seither geändert hat), oder null.
        /// </summary>
        public fpContextMenuItem GetContextMenuItem(string caption)
        {
            foreach (var item in this.Items)
            {
                fpContextMenuItem menuItem = item as fpContextMenuItem;
                if ((menuItem != null) && (menuItem.Caption == caption))
                    return menuItem;
            }
            return null;
        }
        #endregion
    }
}
