/*
 * Arranges child elements in rows that wrap when the available width runs out, aligning each row
 * left, centred or right. MeasureOverride and ArrangeOverride walk the children with the same
 * row-break rule. Arrange therefore reproduces the rows that measure counted. ArrangeZeile places
 * one finished row, shifting it by the alignment offset and giving every child the row's height.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    /// <summary>
    /// Wrap panel that lays its children out left to right, starts a new row when the width is used
    /// up and aligns each row by HorizontalContentAlignment (left, centre or right).
    /// </summary>
    public class AlignableWrapPanel : Panel
    {
        /// <summary>
        /// AffectsArrange is enough, because alignment only shifts rows horizontally and never
        /// changes where they break.
        /// </summary>
        public static readonly DependencyProperty HorizontalContentAlignmentProperty = DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(AlignableWrapPanel), new FrameworkPropertyMetadata(HorizontalAlignment.Left, FrameworkPropertyMetadataOptions.AffectsArrange));

        public HorizontalAlignment HorizontalContentAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            Size zeile = new Size();
            Size gesamt = new Size();

            foreach (UIElement child in InternalChildren)
            {
                // Each child is measured against the full constraint, so a single child may claim
                // the whole width.
                child.Measure(constraint);
                Size groesse = child.DesiredSize;

                // A row breaks when the next child would overflow it; with a constraint of 100 and
                // widths 40, 40, 40, the third child (80 + 40 > 100) opens row two.
                if (zeile.Width + groesse.Width > constraint.Width)
                {
                    // Neue Zeile beginnen
                    gesamt.Width = Math.Max(zeile.Width, gesamt.Width);
                    gesamt.Height += zeile.Height;
                    // The overflowing child starts the new row, taking its own width and height.
                    zeile = groesse;
                }
                else
                {
                    zeile.Width += groesse.Width;
                    zeile.Height = Math.Max(groesse.Height, zeile.Height);
                }
            }

            // The last row is never closed inside the loop, so it is added here.
            gesamt.Width = Math.Max(zeile.Width, gesamt.Width);
            gesamt.Height += zeile.Height;

            // With a finite width the panel reports the whole width, so centred and right-aligned
            // rows have room to shift; only under infinite width is the widest row reported.
            if (!double.IsInfinity(constraint.Width))
                gesamt.Width = constraint.Width;

            return gesamt;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            int ersteZeile = 0;
            Size zeile = new Size();
            double y = 0;
            UIElementCollection children = InternalChildren;

            for (int i = 0; i < children.Count; i++)
            {
                Size groesse = children[i].DesiredSize;

                // Uses the DesiredSize from the last measure and the same break rule, so the rows
                // match those counted in MeasureOverride.
                if (zeile.Width + groesse.Width > arrangeBounds.Width)
                {
                    // i is passed as the exclusive end, so the overflowing child is left for the
                    // next row.
                    ArrangeZeile(y, zeile, arrangeBounds.Width, ersteZeile, i);
                    y += zeile.Height;
                    zeile = groesse;
                    ersteZeile = i;
                }
                else
                {
                    zeile.Width += groesse.Width;
                    zeile.Height = Math.Max(groesse.Height, zeile.Height);
                }
            }

            // Places the last row; with no children the condition 0 < 0 fails and nothing is
            // arranged.
            if (ersteZeile < children.Count)
                ArrangeZeile(y, zeile, arrangeBounds.Width, ersteZeile, children.Count);

            return arrangeBounds;
        }

        /// <summary>
        /// Places the children from start to end (exclusive) in one row at height y.
        /// </summary>
        private void ArrangeZeile(double y, Size zeile, double breite, int start, int ende)
        {
            // Left keeps x at 0; for a width of 100 and a row of 60, Center starts at 20 and Right
            // at 40.
            double x = 0;
            if (HorizontalContentAlignment == HorizontalAlignment.Center)
                x = (breite - zeile.Width) / 2;
            else if (HorizontalContentAlignment == HorizontalAlignment.Right)
                x = breite - zeile.Width;

            UIElementCollection children = InternalChildren;
            for (int i = start; i < ende; i++)
            {
                UIElement child = children[i];
                // Every child gets the full row height, so shorter children are stretched or
                // aligned within it by their own settings.
                child.Arrange(new Rect(x, y, child.DesiredSize.Width, zeile.Height));
                x += child.DesiredSize.Width;
            }
        }
    }
}
