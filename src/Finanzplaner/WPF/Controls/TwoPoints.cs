using System.Windows;

namespace Finanzplaner.WPF.Controls;

/// <summary>
/// The two end points of one line the population pyramid draws (outline and grid lines).
/// </summary>
internal sealed class TwoPoints
{
	public TwoPoints(Point p1, Point p2)
	{
		this.p1 = p1;
		this.p2 = p2;
	}

	public Point p1;
	public Point p2;
}
