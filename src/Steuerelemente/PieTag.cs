/*
 * Holds a pie chart element together with its legend border, its legend rectangle and a value
 * named beta.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Steuerelemente;

#nullable disable
internal sealed class PieTag
{
    public PieTag()
    {
    }

    public Border Legend { get; set; }

    public double beta { get; set; }

    public Pie Item { get; set; }

    public Rectangle LegendRec { get; set; }
}
