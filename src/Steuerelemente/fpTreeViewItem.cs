/*
 * A TreeViewItem that also carries a date, a command, an image and a flag for blocking the
 * right-click menu. ImageSource and BlockRightClick are dependency properties, with null and false
 * as defaults, so templates and styles can bind to them. Datum and Command are plain CLR
 * properties, so they can be set from code but cannot be the target of a binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// TreeViewItem.
    /// </summary>
    public sealed class fpTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public fpTreeViewItem()
        {
        }

        #region Public Eigenschaften

        /// <summary>
        /// Speicherung des selektierten Datums.
        /// </summary>
        public DateTime Datum { get; set; }
        /// <summary>
        /// Command-Eigenschaft zur Bindung einer Methode im ViewModell.
        /// </summary>
        public ICommand Command { get; set; }
        #endregion

        #region Public access

        #region ImageSource
        /// <summary>
        /// ImageSource-Eigenschaft
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(fpTreeViewItem), new PropertyMetadata(null));
        /// <summary>
        /// ImageSource
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)this.GetValue(ImageSourceProperty); }
            // This goes through the dependency property system, so the value can also come from a
            // style setter or a binding.
            set { this.SetValue(ImageSourceProperty, value); }
        }
        #endregion
        #region RightClick
        /// <summary>
        /// RightClick-Eigenschaft.
        /// </summary>
        public static readonly DependencyProperty BlockRightClickProperty = DependencyProperty.Register("BlockRightClick", typeof(bool), typeof(fpTreeViewItem), new PropertyMetadata(false));
        /// <summary>
        /// Menü-RightClick unterdrücken.
        /// </summary>
        public bool BlockRightClick
        {
            get { return (bool)this.GetValue(BlockRightClickProperty); }
            // The default is false, so the right-click menu stays allowed unless this is set.
            set { this.SetValue(BlockRightClickProperty, value); }
        }
        #endregion

        #endregion
    }
}
