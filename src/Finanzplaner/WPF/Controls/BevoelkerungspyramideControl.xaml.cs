/*
 * Draws a population pyramid into the area panel and shows a hover box with the figures for the
 * row under the mouse; men's bars sit left of a central gap, women's bars right of it, one row per
 * year of age. Drawing uses virtual coordinates: SetVirtualSize fixes the current virtual extent,
 * and the toReal/toVirtual helpers scale it to the control's Width and Height, flipping y so age 0
 * sits at the bottom. Setting ChartModel triggers Draw, which binds a new graphics object and
 * calls DrawBackground. DrawBackground stores the axis positions x1, x2 and total_width, which the
 * mouse-move path later reuses to highlight a row. Because the virtual size is one shared pair of
 * fields, every drawing step must call SetVirtualSize before converting coordinates.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

using Finanzplaner.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF.Controls;

internal sealed partial class BevölkerungspyramideControl : UserControl
{
	/// <summary>
	/// When true, virtual y grows upward from the bottom edge, so the height conversions mirror
	/// around Height instead of starting at the top.
	/// </summary>
	private bool buttom_is_zero = true;
	/// <summary>
	/// Current virtual extent; every toReal/toVirtual call depends on whichever SetVirtualSize ran
	/// last.
	/// </summary>
	double V_Width, V_Height;
	/// <summary>
	/// Virtual x of the men's axis, the women's axis and the full chart width. DrawBackground sets
	/// them and the hover highlight reads them, so they stay 0 until the first draw.
	/// </summary>
	double x1, x2, total_width;
	private void SetVirtualSize(double w, double h) =>
		(this.V_Width, this.V_Height) = (w, h);
	/// <summary>
	/// Scales linearly: with Width 850 and virtual width 1700, virtual 900 maps to 450 pixels.
	/// </summary>
	private double toRealWidth(double virtual_width) =>
	virtual_width * (Width / V_Width);
	/// <summary>
	/// Inverse of toRealHeight: with Height 400 and virtual height 100, a mouse y of 100 gives 25,
	/// which becomes 75 when the bottom is zero.
	/// </summary>
	private double toVirtualHeight(double real_height)
	{
		double h = real_height * (V_Height / Height);
		return (buttom_is_zero) ? V_Height - h : h;
	}
	/// <summary>
	/// Example: Height 400, virtual height 100, virtual 20 gives 80 pixels, flipped to 320 so the
	/// row sits near the bottom.
	/// </summary>
	private double toRealHeight(double virtual_height)
	{
		double h = virtual_height * (Height / V_Height);
		return (buttom_is_zero) ? Height - h : h;
	}
	internal BevölkerungspyramideControl()
	{
		InitializeComponent();
		// Creates the hidden hover canvas and hooks the mouse handlers before any drawing happens.
		GenerateTooltip(1.0);
		area.MouseMove += new MouseEventHandler(Zeichenbereich_MouseMove);
	}

	/// <summary>
	/// Builds a collapsed canvas holding a rounded, bordered panel, adds it to area, then
	/// subscribes the leave, enter and move handlers. Hit testing is off so the overlay never takes
	/// mouse events away from area.
	/// </summary>
	private void GenerateTooltip(double arrowheadUnitHeight)
	{

		var stackMain = new StackPanel();

		ToolTipCanvas = new Canvas
		{
			Visibility = Visibility.Collapsed,
			IsHitTestVisible = false
		};


		stackMain.Orientation = Orientation.Horizontal;
		var border = new Border();
		border.CornerRadius = new CornerRadius(4.0);
		border.Padding = new Thickness(2);
		border.BorderBrush = new SolidColorBrush(Colors.Black);
		border.BorderThickness = new Thickness(1.0);
		border.Background = new SolidColorBrush(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#ddeaea11")); ;
		border.Child = stackMain;
		ToolTipCanvas.Children.Add(border);

		var stackZahlen = new StackPanel();
		stackZahlen.HorizontalAlignment = HorizontalAlignment.Right;
		var stackJahre = new StackPanel();
		stackJahre.HorizontalAlignment = HorizontalAlignment.Right;
		stackMain.Children.Add(stackZahlen);
		stackMain.Children.Add(stackJahre);

		area.Children.Add(ToolTipCanvas);
		area.MouseMove += new MouseEventHandler(Zeichenbereich_MouseMove);
		area.MouseLeave += new System.Windows.Input.MouseEventHandler(Zeichenbereich_MouseLeave);
		area.MouseEnter += new System.Windows.Input.MouseEventHandler(Zeichenbereich_MouseEnter);
	}
	System.Windows.Controls.Canvas ToolTipCanvas { get; set; }
	System.Windows.Controls.Canvas TTCanvas { get; set; }
	/// <summary>
	/// Hides both hover layers once the pointer leaves the drawing area.
	/// </summary>
	private void Zeichenbereich_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
	{
		ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
		if (TTCanvas != null) TTCanvas.Visibility = System.Windows.Visibility.Collapsed;
	}
	private void Zeichenbereich_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
	{ }
	/// <summary>
	/// A vertical position outside 0..Height hides the hover layers; any other position shows them
	/// and redraws the highlight for the row under the pointer.
	/// </summary>
	private void Zeichenbereich_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
	{
		var x = e.GetPosition(area).X;
		var y = e.GetPosition(area).Y;

		if (y < 0 || y > Height)
		{
			ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
			if (TTCanvas != null) TTCanvas.Visibility = System.Windows.Visibility.Collapsed;
			return;
		}
		else
		{
			ToolTipCanvas.Visibility = System.Windows.Visibility.Visible;
			if (TTCanvas != null) TTCanvas.Visibility = System.Windows.Visibility.Visible;
		}
		BuildToolTipJahrStrichDings(x, y);
	}
	/// <summary>
	/// Redraws the hover layer for one mouse position: it maps y to an age row, outlines that row's
	/// two bars, places a box near the pointer and writes the row's figures into it. DrawBackground
	/// must have run first to set x1, x2 and total_width, and ChartModel must hold at least 100
	/// values per sex.
	/// </summary>
	private void BuildToolTipJahrStrichDings(double x, double y)
	{
		// A 100 by 100 virtual space makes toVirtualHeight return the age row directly.
		SetVirtualSize(100, 100);

		// Reuses the canvas while it is still a child of area; otherwise a fresh one is created
		// and added. A reused canvas has its old shapes cleared.
		if (TTCanvas is null || !area.Children.Contains(TTCanvas))
		{
			TTCanvas = new Canvas();
			TTCanvas.IsHitTestVisible = false;
			area.Children.Add(TTCanvas);

		}
		else
			TTCanvas.Children.Clear();

		var h = (int)Math.Floor(toVirtualHeight(y));
		// Clamps to the row indices 0..99; at y = 0 the mapping gives 100, which becomes 99, so
		// the array lookups below stay in range.
		if (h >= 100) h = 99; if (h < 0) h = 0;

		// Switches to the chart's horizontal layout so the highlight lines up with the bars from
		// DrawBackground.
		SetVirtualSize(total_width, 100);
		byte darkness = 255;
		var pen = new Steuerelemente.Graphics.FiPoPen(new SolidColorBrush(Color.FromArgb(darkness, 255, 255, 0)),
			new SolidColorBrush(Color.FromArgb(darkness, 255, 255, 0)), 0.01);
		// Rect accepts its corners in any order, so the men's rectangle, whose second corner lies
		// left of x1, still gets a positive width.
		var balkenFrauen = new Rect(new Point(toRealWidth(x2), toRealHeight((double)h + 0)), new Point(toRealWidth(x2 + ChartModel.WerteFrauen[h]), toRealHeight((double)h + 1)));
		var balkenMaenner = new Rect(new Point(toRealWidth(x1), toRealHeight(h)), new Point(toRealWidth(x1 - ChartModel.WerteMänner[h]), toRealHeight((double)h + 1)));
		var altersBalken = new System.Collections.Generic.List<Rect>();
		altersBalken.Add(balkenFrauen); altersBalken.Add(balkenMaenner);
		foreach (var r in altersBalken)
		{
			TTCanvas.Children.Add(Graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height));
		}

		var pen2 = new Steuerelemente.Graphics.FiPoPen(Color.FromArgb((byte)130, (byte)180, (byte)200, (byte)240), FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.LightBlue, 1);
		var boxBreite = 120; var boxHoehe = 90;
		// Simplifies to boxBreite * x / area.Width, so the shift below is xs = x - 120 *
		// (x/Width)^4. It is tiny near the left edge and a full box width at the right edge: at
		// mid width the box moves 7.5 left, at the right edge 120 left, keeping it inside the
		// area. The vertical offset works the same way with 90.
		var x2v = boxBreite * (1 - (area.Width - x) / area.Width);
		var y2v = boxHoehe * (1 - (area.Height - y) / area.Height);
		var propw = x2v / boxBreite;
		propw = Math.Pow(propw, 3);
		var proph = y2v / boxHoehe;
		proph = Math.Pow(proph, 3);
		var xs = x - x2v * propw;
		var ys = y - y2v * proph;
		TTCanvas.Children.Add(Graphics.DrawRectangle(pen2, xs, ys, boxBreite, boxHoehe));

		// The birth year is the model year minus the age row, so age 75 gives Jahr minus 75.
		string s = h.ToString() + " jährige" + "\r\ngeboren " + (ChartModel.Jahr - h).ToString("");
		s += "\r\n\r\nMänner: " + ChartModel.WerteMänner[h].ToString("") + " Tausend";
		s += "\r\nFrauen: " + ChartModel.WerteFrauen[h].ToString("") + " Tausend";
		// Plain double division: a men's value of 0 yields infinity or NaN text rather than an
		// exception.
		s += "\r\nVerhältnis F/M: " + (ChartModel.WerteFrauen[h] / ChartModel.WerteMänner[h]).ToString("0.00");
		TTCanvas.Children.Add(Graphics.DrawString(s, new Steuerelemente.Graphics.FiPoFont("Arial", 11), xs + 5, ys + boxHoehe / 2, Steuerelemente.Graphics.DrawStringPositionH.Right, Steuerelemente.Graphics.DrawStringPositionV.Center));
	}
	#region Properties
	public Rechner.BevoelkerungsPyramideChartModel ChartModel
	{
		get => (Rechner.BevoelkerungsPyramideChartModel)GetValue(ChartModelProperty);
		set => SetValue(ChartModelProperty, value);
	}

	// Using a DependencyProperty as the backing store for ChartModel.  This enables animation, styling, binding, etc...
	public static readonly DependencyProperty ChartModelProperty =
		DependencyProperty.Register(
		nameof(ChartModel), typeof(Rechner.BevoelkerungsPyramideChartModel), typeof(BevölkerungspyramideControl), new PropertyMetadata(ChartModelPropertyChanchedCallback));

	/// <summary>
	/// Any new ChartModel value redraws the whole chart at once.
	/// </summary>
	private static void ChartModelPropertyChanchedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		(d as BevölkerungspyramideControl).Draw();
	}
	#endregion
	private Steuerelemente.Graphics.FiPoGraphics Graphics { get; set; }
	/// <summary>
	/// Paints the chart in layers, each later addition lying on top of earlier ones: age labels,
	/// horizontal grid, filled male and female outlines, white row separators, optional age lines,
	/// optional overlap overlay, axis lines, rulers, optional fixed-value outlines and the legends.
	/// Each step first sets the virtual size it needs.
	/// </summary>
	public void DrawBackground()
	{
		// Virtual height 20 gives one step per label, so label i*5 lands at the height of age row
		// i*5 in the later 100-row layout. An x of 1 out of 2 centres the labels horizontally.
		SetVirtualSize(2, 20);
		for (int i = 0; i <= 20; i++)
		{
			area.Children.Add(Graphics.DrawString((i * 5).ToString(), new Steuerelemente.Graphics.FiPoFont("Arial", 10), toRealWidth(1), toRealHeight(i), Steuerelemente.Graphics.DrawStringPositionH.Center, Steuerelemente.Graphics.DrawStringPositionV.Center));
		}

		// Each side is 800 virtual units wide with a 100-unit gap, so a value in thousands is
		// drawn at its own length: x1 = 800, x2 = 900, total 1700.
		double width_1 = 800;
		double width_between = 100;

		var dickeB = new List<double>(ChartModel.WerteMänner);
		var dickeD = new List<double>(ChartModel.WerteFrauen);

		var überschuss = new List<double>();
		// For each age, the smaller of the two values is the part both sexes share. Drawn as a
		// translucent overlay, it leaves only the larger side's surplus at full colour. Both lists
		// need at least 100 entries.
		for (int h = 0; h < 100; h++)
			überschuss.Add(dickeB[h] < dickeD[h] ? dickeB[h] : dickeD[h]);

		x1 = width_1;
		x2 = x1 + width_between;
		total_width = 2 * width_1 + width_between;
		// Virtual height 10 puts one grid line every ten age rows.
		SetVirtualSize(total_width, 10);
		double strich_dicke = 0.6;

		var aussenlinien = new List<TwoPoints>();
		var waagerechteLinien = new List<TwoPoints>();
		//Außenlinie
		aussenlinien.Add(new TwoPoints(new Point(toRealWidth(0), toRealHeight(0)), new Point(toRealWidth(x1), toRealHeight(0))));
		aussenlinien.Add(new TwoPoints(new Point(toRealWidth(x2), toRealHeight(0)), new Point(toRealWidth(total_width), toRealHeight(0))));
		aussenlinien.Add(new TwoPoints(new Point(toRealWidth(x1), toRealHeight(0)), new Point(toRealWidth(x1), toRealHeight(10))));
		aussenlinien.Add(new TwoPoints(new Point(toRealWidth(x2), toRealHeight(0)), new Point(toRealWidth(x2), toRealHeight(10))));
		//Waagerechte Linien
		for (int i = 1; i <= 10; i++)
		{
			waagerechteLinien.Add(new TwoPoints(new Point(toRealWidth(0), toRealHeight(i)), new Point(toRealWidth(x1), toRealHeight(i))));
			waagerechteLinien.Add(new TwoPoints(new Point(toRealWidth(x2), toRealHeight(i)), new Point(toRealWidth(total_width), toRealHeight(i))));
		}

		// The grid goes in before the fills so the bars cover it.
		for (int i = 0; i < waagerechteLinien.Count; i++)
		{
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.LightGray, strich_dicke), waagerechteLinien[i].p1, waagerechteLinien[i].p2));
		}

		SetVirtualSize(total_width, 100);
		var strichdicke = 0.6;

		var bblist = new List<Rect>();
		var ddlist = new List<Rect>();

		int alter = 0;
		foreach (var b in dickeB)
		{
			bblist.Add(new Rect(new Point(toRealWidth(x1 - b), toRealHeight(alter)), new Point(toRealWidth(x1), toRealHeight(alter = alter + 1))));
		}
		alter = 0; foreach (var d in dickeD)
			ddlist.Add(new Rect(new Point(toRealWidth(x2), toRealHeight(alter)), new Point(toRealWidth(x2 + d), toRealHeight(alter = alter + 1))));

		byte darkness = 255;
		// Builds a staircase outline: it starts at the axis at the bottom, adds a vertical step at
		// the value of each row 0..98, and ends back on the axis at height 100.
		var points = new PointCollection();
		points.Add(new Point(toRealWidth(x2), toRealHeight(0)));
		points.Add(new Point(toRealWidth(x2 + dickeD[0]), toRealHeight(0)));
		for (int i = 0; i < 99; i++)
		{
			points.Add(new Point(toRealWidth(x2 + dickeD[i]), toRealHeight(i)));
			points.Add(new Point(toRealWidth(x2 + dickeD[i]), toRealHeight(i + 1)));
		}
		points.Add(new Point(toRealWidth(x2), toRealHeight(100)));
		// The fill shade depends on whether ChartModel.Jahr is above 2014.
		var pen = new Steuerelemente.Graphics.FiPoPen(new SolidColorBrush(ChartModel.Jahr > 2014 ? Color.FromArgb(darkness, 179, 64, 140) : Color.FromArgb(darkness, 140, 64, 140)), new SolidColorBrush(Color.FromArgb(darkness, 255, 0, 0)), 0);
		var p1 = Graphics.DrawObject(pen, points, toRealWidth(x2), toRealHeight(0));
		area.Children.Add(p1);

		points = new PointCollection();
		points.Add(new Point(toRealWidth(x1), toRealHeight(0)));
		points.Add(new Point(toRealWidth(x1 - dickeB[0]), toRealHeight(0)));
		for (int i = 0; i < 99; i++)
		{
			points.Add(new Point(toRealWidth(x1 - dickeB[i]), toRealHeight(i)));
			points.Add(new Point(toRealWidth(x1 - dickeB[i]), toRealHeight(i + 1)));
		}
		points.Add(new Point(toRealWidth(x1), toRealHeight(100)));
		pen = new Steuerelemente.Graphics.FiPoPen(new SolidColorBrush(ChartModel.Jahr > 2014 ? Color.FromArgb(darkness, 102, 140, 179) : Color.FromArgb(darkness, 102, 102, 140)), new SolidColorBrush(Color.FromArgb(darkness, 0, 0, 255)), 0);
		p1 = Graphics.DrawObject(pen, points, toRealWidth(x1), toRealHeight(0));
		area.Children.Add(p1);


		// Thin white lines at every row boundary from 0 to 98 on each side, drawn over the fills
		// to separate the bars.
		for (int ii = 0; ii < 99; ii++)
		{
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.White, strichdicke / 2), new Point(toRealWidth(x1), toRealHeight(ii)), new Point(toRealWidth(x1 - 800), toRealHeight(ii))));
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.White, strichdicke / 2), new Point(toRealWidth(x2), toRealHeight(ii)), new Point(toRealWidth(x2 + 800), toRealHeight(ii))));
		}

		// An age limit produces a line only if its value is within 0..98, because the loop never
		// reaches other ages.
		if (ChartModel.AltersGrenzlinien)
			for (int ii = 0; ii < 99; ii++)
			{
				if (ii == ChartModel.AltersGrenzlinieA || ii == ChartModel.AltersGrenzlinieB)
				{
					area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.Yellow, strichdicke * 2), new Point(toRealWidth(x1 - 800), toRealHeight(ii)), new Point(toRealWidth(x1), toRealHeight(ii))));
					area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.Yellow, strichdicke * 2), new Point(toRealWidth(x2), toRealHeight(ii)), new Point(toRealWidth(x2 + 800), toRealHeight(ii))));
				}
			}

		//Überschuss
		if (ChartModel.ÜberschussDarstellen)
		{
			// Uses the same staircase as the fills, but with the per-age minimum, drawn in white
			// with alpha 80 over the coloured areas.
			byte dark = 80;
			points = new PointCollection();
			points.Add(new Point(toRealWidth(x2), toRealHeight(0)));
			points.Add(new Point(toRealWidth(x2 + überschuss[0]), toRealHeight(0)));
			for (int i = 0; i < 99; i++)
			{
				points.Add(new Point(toRealWidth(x2 + überschuss[i]), toRealHeight(i)));
				points.Add(new Point(toRealWidth(x2 + überschuss[i]), toRealHeight(i + 1)));
			}
			points.Add(new Point(toRealWidth(x2), toRealHeight(100)));
			pen = new Steuerelemente.Graphics.FiPoPen(new SolidColorBrush(Color.FromArgb(dark, 255, 255, 255)), new SolidColorBrush(Color.FromArgb(dark, 255, 255, 255)), 0);
			p1 = Graphics.DrawObject(pen, points, toRealWidth(x2), toRealHeight(0));
			area.Children.Add(p1);

			points = new PointCollection();
			points.Add(new Point(toRealWidth(x1), toRealHeight(0)));
			points.Add(new Point(toRealWidth(x1 - überschuss[0]), toRealHeight(0)));
			for (int i = 0; i < 99; i++)
			{
				points.Add(new Point(toRealWidth(x1 - überschuss[i]), toRealHeight(i)));
				points.Add(new Point(toRealWidth(x1 - überschuss[i]), toRealHeight(i + 1)));
			}
			points.Add(new Point(toRealWidth(x1), toRealHeight(100)));
			pen = new Steuerelemente.Graphics.FiPoPen(new SolidColorBrush(Color.FromArgb(dark, 255, 255, 255)), new SolidColorBrush(Color.FromArgb(dark, 255, 255, 255)), 0);
			p1 = Graphics.DrawObject(pen, points, toRealWidth(x1), toRealHeight(0));
			area.Children.Add(p1);
		}


		// Axis lines go in after all fills so they stay visible.
		foreach (var linie in aussenlinien)
		{
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.Black, strich_dicke), linie.p2, linie.p1));
		}

		//Lineale
		var wwerte = new List<double>();
		wwerte.Add(0);
		wwerte.Add(100);
		wwerte.Add(200);
		wwerte.Add(300);
		wwerte.Add(400);
		wwerte.Add(500);
		wwerte.Add(600);
		wwerte.Add(700);
		// s and scriptshift are offsets in virtual rows below the baseline: ticks run from 0 to -1
		// and labels sit at -4.3. Both land below the bottom edge, because toRealHeight maps
		// negative values past Height.
		var s = 1d;
		var scriptshift = 3.3;
		foreach (var wwert in wwerte)
		{
			// At each hundred mark on both sides this adds a light full-height grid line, a black
			// tick below the baseline and the value label.
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.LightGray, strich_dicke / 2), new Point(toRealWidth(x1 - wwert), toRealHeight(0)), new Point(toRealWidth(x1 - wwert), toRealHeight(100))));
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.LightGray, strich_dicke / 2), new Point(toRealWidth(x2 + wwert), toRealHeight(0)), new Point(toRealWidth(x2 + wwert), toRealHeight(100))));

			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.Black, strich_dicke), new Point(toRealWidth(x1 - wwert), toRealHeight(0)), new Point(toRealWidth(x1 - wwert), toRealHeight(s * -1))));
			area.Children.Add(Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(Colors.Black, strich_dicke), new Point(toRealWidth(x2 + wwert), toRealHeight(0)), new Point(toRealWidth(x2 + wwert), toRealHeight(s * -1))));
			area.Children.Add(Graphics.DrawString(wwert.ToString(), new Steuerelemente.Graphics.FiPoFont("Arial", 10), toRealWidth(x1 - wwert), toRealHeight((s + scriptshift) * -1), Steuerelemente.Graphics.DrawStringPositionH.Center, Steuerelemente.Graphics.DrawStringPositionV.Center));
			area.Children.Add(Graphics.DrawString(wwert.ToString(), new Steuerelemente.Graphics.FiPoFont("Arial", 10), toRealWidth(x2 + wwert), toRealHeight((s + scriptshift) * -1), Steuerelemente.Graphics.DrawStringPositionH.Center, Steuerelemente.Graphics.DrawStringPositionV.Center));
		}

		//Grenzwerte für Fixierte Werte
		if (ChartModel.FixierteWerteDarstellen)
		{
			// Draws green staircase lines for ages 0..98 of the fixed values; unlike the fills
			// they are not closed back to the axis.
			points = new PointCollection();
			for (int i = 0; i < 99; i++)
			{
				points.Add(new Point(toRealWidth(x1 - ChartModel.WerteMännerFixiert[i]), toRealHeight(i)));
				points.Add(new Point(toRealWidth(x1 - ChartModel.WerteMännerFixiert[i]), toRealHeight(i + 1)));
			}
			pen = new Steuerelemente.Graphics.FiPoPen(Color.FromArgb(255, 88, 221, 69), strich_dicke * 1.5);
			p1 = Graphics.DrawObject(pen, points, toRealWidth(x1 - ChartModel.WerteMännerFixiert[0]), toRealHeight(0));
			area.Children.Add(p1);

			points = new PointCollection();
			for (int i = 0; i < 99; i++)
			{
				points.Add(new Point(toRealWidth(x2 + ChartModel.WerteFrauenFixiert[i]), toRealHeight(i)));
				points.Add(new Point(toRealWidth(x2 + ChartModel.WerteFrauenFixiert[i]), toRealHeight(i + 1)));
			}
			pen = new Steuerelemente.Graphics.FiPoPen(Color.FromArgb(255, 88, 221, 69), strich_dicke * 1.5);
			p1 = Graphics.DrawObject(pen, points, toRealWidth(x2 + ChartModel.WerteFrauenFixiert[0]), toRealHeight(0));
			area.Children.Add(p1);
		}


		//Legenden
		scriptshift = 6;
		// Legends sit further below the rulers, 7 virtual rows under the baseline, centred 450
		// units out from each axis.
		area.Children.Add(Graphics.DrawString("Männer (in Tausend)", new Steuerelemente.Graphics.FiPoFont("Arial", 10), toRealWidth(x1 - 450), toRealHeight((s + scriptshift) * -1), Steuerelemente.Graphics.DrawStringPositionH.Center, Steuerelemente.Graphics.DrawStringPositionV.Center));
		area.Children.Add(Graphics.DrawString("Frauen (in Tausend)", new Steuerelemente.Graphics.FiPoFont("Arial", 10), toRealWidth(x2 + 450), toRealHeight((s + scriptshift) * -1), Steuerelemente.Graphics.DrawStringPositionH.Center, Steuerelemente.Graphics.DrawStringPositionV.Center));

	}
	/// <summary>
	/// Starts a redraw by binding a new graphics object to area and clearing it with a fully
	/// transparent colour before drawing the chart.
	/// </summary>
	public void Draw()
	{
		Graphics = new Steuerelemente.Graphics.FiPoGraphics(area);
		Graphics.Clear(Color.FromArgb(00, 00, 00, 00));
		DrawBackground();
	}
}
