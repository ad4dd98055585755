/*
 * A WPF control that draws an editable family tree for inheritance planning on seven generation
 * rows. When the inner area loads, it builds a set of layered canvases: row labels on the left,
 * dashed row separators in the background, and a horizontally scrollable canvas holding people and
 * relationship lines. Fading edges and an overlay canvas sit on top. Draw rebuilds the scrollable
 * canvas from ChartModel's people and relationships. Every menu and command it attaches forwards
 * to ChartModel actions. Setting ChartModel triggers a redraw only after the load handler has
 * created the canvases; saving an edit window also redraws.
 */
using System;
using Finanzplaner.Common;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Finanzplaner.Rechner;
using System.Windows.Shapes;
using Steuerelemente;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows.Controls.Primitives;
using Steuerelemente.Graphics;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Resources;

namespace Finanzplaner.WPF.Controls
{
	/// <summary>
	/// Interaction logic for ErbfolgeDarstellungControl.xaml
	/// </summary>
	internal sealed partial class ErbfolgeDarstellungControl : UserControl
	{
		/// <summary>
		/// Height of one generation row: the control height divided by seven, set in the load
		/// handler before the first Draw.
		/// </summary>
		double draw_y_Step = 0.0;
		/// <summary>
		/// Visible width of the scrollable canvas, kept so Draw can reset it after widening cRight
		/// for scrolling.
		/// </summary>
		double cRight_Width = 0.0;
		Canvas FadeLeft = null;
		Canvas FadeRight = null;
		Canvas cLeft = null;
		Canvas cRight = null;
		Canvas cDraw = null;
		Canvas cBackground = null;
		ScrollViewer scroller = null;


		/// <summary>
		/// The layout is built when the inner area loads rather than here, because it reads
		/// this.Width and this.Height.
		/// </summary>
		internal ErbfolgeDarstellungControl()
		{
			InitializeComponent();
			
			this.area.Loaded += ErbfolgeDarstellungControl_Loaded;
		}

		/// <summary>
		/// Changes to this property run ChartModelPropertyChanchedCallback, which redraws once the
		/// canvases exist.
		/// </summary>
		public static readonly DependencyProperty ChartModelProperty = DependencyProperty.Register("ChartModel", typeof(ErbfolgeControlModel), typeof(ErbfolgeDarstellungControl), new PropertyMetadata(ChartModelPropertyChanchedCallback));

		/// <summary>
		/// Builds the whole canvas layout from scratch, so a repeated Loaded event replaces the
		/// earlier canvases instead of stacking them.
		/// </summary>
		private void ErbfolgeDarstellungControl_Loaded(object sender, RoutedEventArgs e)
		{
			cLeft = new Canvas();
			cRight = new Canvas();
			cDraw = new Canvas();
			cBackground = new Canvas();
			scroller = new ScrollViewer();
			FadeLeft = new Canvas();
			FadeRight = new Canvas();

			// Child order sets z-order: background lines lowest, then the scroller with people,
			// then the fades and labels, with cDraw topmost so edit windows cover everything.
			area.Children.Clear();
			area.Children.Add(cBackground);
			area.Children.Add(scroller);
			area.Children.Add(FadeLeft);
			area.Children.Add(FadeRight);
			area.Children.Add(cLeft);
			area.Children.Add(cDraw);
			// A positive wheel delta moves the view 25 px to the right, and a negative one moves
			// it 25 px to the left.
			cRight.MouseWheel += (sender, e) =>
			{
				if (e.Delta > 0)
					scroller.ScrollToHorizontalOffset(scroller.HorizontalOffset + 25);
				else if (e.Delta < 0)
					scroller.ScrollToHorizontalOffset(scroller.HorizontalOffset - 25);
			};

			// Both fades blend from the page background to transparent, so content appears to fade
			// out at the left and right edges of the scroll area.
			var b = StyleManager.SolidColor_From_SolidColorResource("BackgroundBrush");
			var lin1 = new LinearGradientBrush();
			lin1.StartPoint = new Point(0, 0.5);
			lin1.EndPoint = new Point(1, 0.5);
			lin1.GradientStops.Add(new GradientStop(b.Color, 0.0));
			lin1.GradientStops.Add(new GradientStop(Colors.Transparent, 1.0));
			FadeLeft.Background = lin1;

			var lin2 = new LinearGradientBrush();
			lin2.StartPoint = new Point(0, 0.5);
			lin2.EndPoint = new Point(1, 0.5);
			lin2.GradientStops.Add(new GradientStop(Colors.Transparent, 0.0));
			lin2.GradientStops.Add(new GradientStop(b.Color, 1.0));
			FadeRight.Background = lin2;


			scroller.Content = cRight;
			cDraw.Width = this.Width;
			cDraw.Height = this.Height;
			cBackground.Width = this.Width;
			cBackground.Height = this.Height;

			// The left 110 px hold the generation labels; the scroller and cRight share the
			// remaining width.
			cLeft.Width = 110;
			cLeft.Height = this.Height;

			scroller.Width = this.Width - cLeft.Width;
			scroller.Height = this.Height;
			scroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
			scroller.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;

			cRight.Width = this.Width - cLeft.Width;
			cRight.Height = this.Height;
			cRight.Background = Brushes.Transparent;

			cRight_Width = cRight.Width;

			FadeLeft.Width = 20;
			FadeLeft.Height = this.Height - 30;

			FadeRight.Width = 22;
			FadeRight.Height = this.Height - 30;


			Canvas.SetLeft(scroller, cLeft.Width);
			Canvas.SetLeft(FadeLeft, cLeft.Width);
			// Positions the right fade 20 px inside the right edge of the visible scroll area; it
			// is 22 px wide, so it reaches 2 px past that edge.
			Canvas.SetLeft(FadeRight, cLeft.Width + cRight_Width - 20);

			// Seven rows: great-grandparents at the top down to great-grandchildren. Row n's label
			// is centred at (n + 0.5) row heights.
			draw_y_Step = this.Height / 7.0;

			DrawText("Ur-Großeltern", 10, (draw_y_Step * 0.5));
			DrawText("Großeltern", 10, (draw_y_Step * 1.5));
			DrawText("Eltern,\r\nOnkel, Tanten", 10, (draw_y_Step * 2.5));
			DrawText("Kunde + Partner,\r\nGeschwister", 10, (draw_y_Step * 3.5));
			DrawText("Kinder, Nichten,\r\nNeffen", 10, (draw_y_Step * 4.5));
			DrawText("Enkel, Cousinen,\r\nCousins", 10, (draw_y_Step * 5.5));
			DrawText("Ur-Enkel", 10, (draw_y_Step * 6.5));

			Draw();

			// Separators sit on the six boundaries between the seven rows. They go to cBackground,
			// so drawing them after Draw does not cover anything.
			DrawDashedLine(10, (draw_y_Step), this.Width);
			DrawDashedLine(10, (draw_y_Step * 2), this.Width);
			DrawDashedLine(10, (draw_y_Step * 3), this.Width);
			DrawDashedLine(10, (draw_y_Step * 4), this.Width);
			DrawDashedLine(10, (draw_y_Step * 5), this.Width);
			DrawDashedLine(10, (draw_y_Step * 6), this.Width);
		}

		/// <summary>
		/// Clears and refills cRight: first the relationship lines with their property-regime
		/// icons, then the person boxes on top. Column X and row Y come from each person's
		/// Ergebnis.
		/// </summary>
		public void Draw()
		{
			cRight.Children.Clear();
			double handlePx = 60.0;
			// Y = 0 maps to the fourth row (customer and partner); each unit of Y moves up one
			// row.
			double oben = 3 * draw_y_Step;

			if (ChartModel == null || ChartModel.Personen == null)
				return;

			var personen = ChartModel.Personen;
			int anzahl_Anzuzeigender_Personen = 5;
			double step;

			// The largest column index among all people decides how many columns are needed.
			double mostRight = 0;

			for (int i = 0; i < personen.Count; i++)
			{
				if (personen[i].Ergebnis.X > mostRight)
					mostRight = personen[i].Ergebnis.X;
			}

			double anzahl_Personen_toDraw = mostRight;
			// The visible column count is clamped to 4..5, so step is the column width. Example:
			// visible width 690 and mostRight 3 give 4 columns of 172.5; mostRight 8 gives 5
			// columns of 138.
			double anzahl_wanted_persons_toDraw = Math.Max(4, Math.Min(anzahl_Anzuzeigender_Personen, anzahl_Personen_toDraw));

			step = (cRight_Width / anzahl_wanted_persons_toDraw);
			// With more than five columns, cRight grows to mostRight * step (8 * 138 = 1104) and
			// the scroll bar appears. Otherwise it keeps its visible width.
			if (anzahl_Personen_toDraw > anzahl_Anzuzeigender_Personen)
			{
				cRight.Width = anzahl_Personen_toDraw * step;
				scroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
			}
			else if (anzahl_Personen_toDraw <= anzahl_Anzuzeigender_Personen)
			{
				cRight.Width = cRight_Width;
				scroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden;
			}


			// Sorts the model's relationship list in place, so lines and icons are added in that
			// sorted order.
			ChartModel.Beziehungen.Sort();

			for (int i = 0; i < ChartModel.Beziehungen.Count; i++)
			{
				var item = ChartModel.Beziehungen[i];
				var id = item.ID1;

				var p = ChartModel.Personen.Where(m => m.ID == id).ToList()[0];

				//X und Y ermitteln
				var r = ChartModel.Beziehungen.Where(m => m.ID1 == id).ToList();

				// Line endpoints use column centres: step * (X - 1) + step / 2, e.g. X = 2 with
				// step 138 gives 207. The two handlePx terms in y cancel, leaving the row centre.
				double x = (step * (p.Ergebnis.X - 1)) + (step * 0.5);
				double y = (p.Ergebnis.Y * draw_y_Step * -1) + oben + draw_y_Step *0.5 - handlePx * 0.5 + handlePx * 0.5;

				double x1 = 0; double y1 = 0;
				StammbaumPersonBeziehung rel = r[0];
				var id2 = item.ID2;
				var k = ChartModel.Personen.Where(m => m.ID == id2).ToList()[0];
				
				x1 = (step * (k.Ergebnis.X - 1)) + (step * 0.5);
				y1 = (k.Ergebnis.Y * draw_y_Step * -1) + oben + draw_y_Step *0.5 - handlePx *0.5 + handlePx * 0.5;

				// Each person box is 60 px tall, so moving each endpoint 28 px toward the other
				// one makes lines between different rows start and end near the box edges.
				double offset = (handlePx * 0.5);
				offset = offset - 2;

				
				if (y != y1)
				{
					if(y < y1)
					{
						y = y + offset;
						y1 = y1 - offset;
						
					}
					else
					{
						y = y - offset;
						y1 = y1 + offset;
					}
				}

				DrawLine(item.ID1, item.ID2, x, y, x1, y1, item.Ergebnis.Linienfarbe, item.Ergebnis.Erbfolgerelevant);

				// The property-regime icon appears only for same-row relationships that are not
				// child links and have a defined regime.
				if (y == y1 && item.Gueterstand != eGueterstand.Undefiniert && item.Beziehungverhaeltnis != eStammbaumHelper.Kind)
				{
					var width = x1 - x;
					double middle_x = width * 0.5;
					double middleBeziehung = x + middle_x;

					Steuerelemente.fpBorder b = new Steuerelemente.fpBorder();
					b.Cursor = Cursors.Hand;
					b.BorderThickness = new Thickness(0);
					var uri = new Uri("/Resources/Bilder/Icons/gemeinsamVeranlagt_64.png", UriKind.Relative);
					var i1 = new Image();
					// The icon and tooltip follow the regime. Any other defined value falls back
					// to the joint-property icon.
					if (item.Gueterstand == eGueterstand.Guetertrennung)
					{
						uri = new Uri("/Resources/Bilder/Icons/guetertrennung_64.png", UriKind.Relative);
						b.ToolTipText = "Gütertrennung";
					}
					else if (item.Gueterstand == eGueterstand.Zugewinngemeinschaft)
					{
						uri = new Uri("/Resources/Bilder/Icons/zugewinn_64.png", UriKind.Relative);
						b.ToolTipText = "Zugewinngemeinschaft";
					}
					else
					{
						b.ToolTipText = "Gütergemeinschaft";
						uri = new Uri("/Resources/Bilder/Icons/gemeinsamVeranlagt_64.png", UriKind.Relative);
					}

					i1.Source = new BitmapImage(uri);
					i1.Width = 30;
					i1.Height = 30;

					ContextMenu cm = new ContextMenu();
					MenuItem mItemGuetertrennung = new MenuItem();
					MenuItem mItemZugewinngemeinschaft = new MenuItem();
					MenuItem mItemGuetergemeinschaft = new MenuItem();
					mItemGuetertrennung.Header = "Gütertrennung";
					mItemZugewinngemeinschaft.Header = "Zugewinngemeinschaft";
					mItemGuetergemeinschaft.Header = "Gütergemeinschaft";
					mItemGuetertrennung.Click += (s, e) =>
					{
						item.Gueterstand = eGueterstand.Guetertrennung;
					};

					mItemZugewinngemeinschaft.Click += (s, e) =>
					{
						item.Gueterstand = eGueterstand.Zugewinngemeinschaft;
					};

					mItemGuetergemeinschaft.Click += (s, e) =>
					{
						item.Gueterstand = eGueterstand.Guetergemeinschaft;
					};

					// The menu lists only the two regimes other than the current one. Choosing one
					// sets Gueterstand on the relationship.
					if (item.Gueterstand == eGueterstand.Guetertrennung)
					{
						cm.Items.Add(mItemZugewinngemeinschaft);
						cm.Items.Add(mItemGuetergemeinschaft);
					}
					else if (item.Gueterstand == eGueterstand.Zugewinngemeinschaft)
					{
						cm.Items.Add(mItemGuetertrennung);
						cm.Items.Add(mItemGuetergemeinschaft);
					}
					else if (item.Gueterstand == eGueterstand.Guetergemeinschaft)
					{
						cm.Items.Add(mItemGuetertrennung);
						cm.Items.Add(mItemZugewinngemeinschaft);
					}

					b.ContextMenu = cm;

					b.MouseLeftButtonUp += delegate { cm.IsOpen = true; };
					b.Child = i1;

					
					// The 30 px icon sits with its bottom edge on the line, centred between the
					// two endpoints.
					Canvas.SetTop(b, y1 - i1.Height);
					Canvas.SetLeft(b, middleBeziehung - (i1.Width * 0.5));
					cRight.Children.Add(b);
				}
			}

			for (int i = 0; i < personen.Count; i++)
			{

				var p = personen[i];
				// Person boxes are placed at the column's left edge and half a box height above
				// the row centre. For Y = 0 that is 3.5 rows minus 30 px.
				double x = (step * (p.Ergebnis.X - 1));
				double y = (p.Ergebnis.Y * draw_y_Step * -1) + oben + draw_y_Step *0.5 - (handlePx * 0.5);

				// When the person has no background colour, the default Color struct is passed on
				// unchanged.
				Color b = new Color();
				var g = p.Ergebnis.BackgroundColor;
				if (g != null)
				{
					b.A = 255;
					b.R = g.R;
					b.G = g.G;
					b.B = g.B;
				}

				// With step 138 the box is 138 - 6 - 27.6 = 104.4 wide and starts 2 + 13.8 = 15.8
				// px into its column.
				var bottomBordersize = step * 0.2;
				DrawPerson(p, b, y, x + 2 + bottomBordersize * 0.5, step - 6 - bottomBordersize);
			}
		}

		/// <summary>
		/// Creates one person box, connects its menu commands to the ChartModel actions for this
		/// person, and adds it to cRight.
		/// </summary>
		private void DrawPerson(StammbaumPerson p, Color b, double top, double left, double w)
		{
			// Colour precedence: deceased person (black), then dead (dark gray), then declined
			// inheritance (red), else the given colour. This also writes IsErblasser back into the
			// person's result.
			if (p.ID == this.ChartModel.ErblasserID)
			{
				b = Colors.Black;
				p.Ergebnis.IsErblasser = true;
			}
			else
			{
				p.Ergebnis.IsErblasser = false;
				if (p.Verstorben)
					b = Colors.DarkGray;
				else if (p.ErbeAusgeschlagen)
					b = Colors.Red;
			}

			StammbaumPersonControl spc = new StammbaumPersonControl();
			spc.AddEltern = new CustomCommand(delegate
			{

				// Each add command passes the relationship to create; the Gemeinsam variants pass
				// true as the third argument.
				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Sonstige, false, false);
			});
			spc.AddVater = new CustomCommand(delegate
			{

				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Vater, false, false);
			});
			spc.AddMutter = new CustomCommand(delegate
			{

				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Mutter, false, false);
			});
			spc.AddPartner = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, p.Geschlecht == eGeschlecht.Maennlich ? eVerwandschaftsverhaeltnisDetail.Ehefrau : eVerwandschaftsverhaeltnisDetail.Ehemann, false, false);
			});

			spc.AddPartnerEingetragen = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, p.Geschlecht == eGeschlecht.Maennlich ? eVerwandschaftsverhaeltnisDetail.Eingetragene_Lebenspartnerin : eVerwandschaftsverhaeltnisDetail.Eingetragener_Lebenspartner, false, false);
			});

			spc.AddPartnerNichtEingetragen = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, p.Geschlecht == eGeschlecht.Maennlich ? eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragene_Lebenspartnerin : eVerwandschaftsverhaeltnisDetail.Nicht_Eingetragener_Lebenspartner, false, false);
			});
			spc.AddSohn = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Sohn, false, false);
			});
			spc.AddTochter = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Tochter, false, false);
			});
			spc.AddSohnGemeinsam = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Sohn, true, false);
			});
			spc.AddTochterGemeinsam = new CustomCommand(delegate
			{
				this.ChartModel.AddPersonAction(p, eVerwandschaftsverhaeltnisDetail.Tochter, true, false);
			});
			spc.Delete = new CustomCommand(delegate
			{
				this.ChartModel.DeletePersonAction(p);
			});
			spc.ErblasserFestlegen = new CustomCommand(delegate
			{
				this.ChartModel.ErblasserFestlegenAction(p);
			});
			spc.SetIsDead = new CustomCommand(delegate
			{
				this.ChartModel.SetIsDeadAction(p);
			});
			spc.SetIsNotDead = new CustomCommand(delegate
			{
				this.ChartModel.SetIsNotDeadAction(p);
			});
			spc.SetIsAusschlagend = new CustomCommand(delegate
			{
				this.ChartModel.SetIsAusschlagendAction(p);
			});
			spc.SetIsNotAusschlagend = new CustomCommand(delegate
			{
				this.ChartModel.SetIsNotAusschlagendAction(p);
			});

			spc.Width = w;
			spc.Person = p;
			if(this.ChartModel.ErblasserID == p.ID)
			{
				spc.IsErblasser = true;
			}

			// Each pair of toggle commands is shown one at a time, so only the action that changes
			// the current state is offered.
			if (p.Verstorben)
			{
				spc.IsVerstorben = true;

				spc.SetIsNotDeadVisibility = Visibility.Visible;
				spc.SetIsDeadVisibility = Visibility.Collapsed;
			}
			else
			{
				spc.SetIsNotDeadVisibility = Visibility.Collapsed;
				spc.SetIsDeadVisibility = Visibility.Visible;
			}

			if (p.ErbeAusgeschlagen)
			{
				spc.SetIsNotAusschlagendVisibility = Visibility.Visible;
				spc.SetIsAusschlagendVisibility = Visibility.Collapsed;
			}
			else
			{
				spc.SetIsNotAusschlagendVisibility = Visibility.Collapsed;
				spc.SetIsAusschlagendVisibility = Visibility.Visible;
			}

			// Any relationship other than a parent link, in either direction, hides "add partner"
			// and shows the joint-child commands instead.
			var beziehungen = this.ChartModel.Beziehungen.Where(m => (m.ID1 == p.ID && m.Beziehungverhaeltnis != eStammbaumHelper.Elternteil))
					.ToList();

			var beziehungen2 = this.ChartModel.Beziehungen.Where(m => (m.ID2 == p.ID && m.Beziehungverhaeltnis != eStammbaumHelper.Elternteil))
				.ToList();
					
			if(beziehungen.Count > 0 || beziehungen2.Count > 0)
			{
				spc.AddPartnerVisibility = Visibility.Collapsed;
				spc.GemeinsamVisibility = Visibility.Visible;
			}
			else
			{
				spc.AddPartnerVisibility = Visibility.Visible;
				spc.GemeinsamVisibility = Visibility.Collapsed;
			}

			// The box background is a gradient from the chosen colour to that colour shifted by
			// 40.
			var d = ColorHelp.getLinearGradientBrush(b, ColorHelp.ColorDarkenLighten(b, 40), true, false);
			spc.Background = d;
			spc.Edit = new CustomCommand(delegate
			{
				this.Spc_MouseLeftButtonUp(spc);
			});

			Canvas.SetTop(spc, top);
			Canvas.SetLeft(spc, left);
			cRight.Children.Add(spc);
		}

		/// <summary>
		/// Opens the property editor as a child window filling the whole area on the top overlay
		/// canvas. Saving removes it and redraws everything, so edits appear on screen.
		/// </summary>
		private void Spc_MouseLeftButtonUp(StammbaumPersonControl control)
		{
			var p = control.Person;
			var cw = new ChildWindow(new ErbfolgeEingabenControl(), p, null, eChildWindowTyp.Dragable, eChildWindowButtonsVisibility.OK, "Eigenschaften: " + p.Ergebnis.VollerName);
			cw.UseSaveCommand = true;
			cw.InnerSaveCommand = new CustomCommand(d =>
			{
				cDraw.Children.Remove(cw);
				Draw();
			});
			cw.Width = area.ActualWidth;
			cw.Height = area.ActualHeight;
			Canvas.SetTop(cw, 0);
			Canvas.SetLeft(cw, 0);
			cDraw.Children.Add(cw);
		}

		private void Spc_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			var ctrl = sender as StammbaumPersonControl;

			ctrl.ContextMenu.IsOpen = true;
		}

		/// <summary>
		/// Draws a straight relationship line with a remove menu that opens on left click. No line
		/// is drawn when the colour is null.
		/// </summary>
		private void DrawLine(int id1, int id2, double x1, double y1, double x2, double y2, fpColor color, bool beideErbberechtigtOderErblasser)
		{
			if (color == null)
				return;

			SolidColorBrush fcolor = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));

			double thick = 3;
			if (beideErbberechtigtOderErblasser)
				thick = 5;

			// Relevant links use the given colour at 5 px; all others are light blue at 3 px.
			var _stroke = beideErbberechtigtOderErblasser ? fcolor : Brushes.LightBlue;

			var l = new Line() { StrokeThickness = thick, Stroke = _stroke, X1 = x1, X2 = x2, Y1 = y1, Y2 = y2 };
			l.ContextMenu = new ContextMenu();
			MenuItem mItem = new MenuItem();
			mItem.Header = "Beziehung entfernen";
			mItem.Click += (sender, e) => { this.ChartModel.DeleteBeziehnungAction(id1, id2); };
			// Hover widens the line by 1 px and shifts its colour by 30. The cast holds because
			// both possible strokes are SolidColorBrush, and leaving restores the original stroke.
			l.MouseEnter += (s, a) => {
				l.StrokeThickness = thick + 1;
				var m = ((SolidColorBrush)l.Stroke).Color;
				var m1 = ColorHelp.ColorDarkenLighten(m, 30);
				l.Stroke = new SolidColorBrush(m1);
			};
			l.MouseLeave += (s, a) => {
				l.StrokeThickness = thick;
				l.Stroke = _stroke;
			};
			l.MouseLeftButtonUp += (sender, e) => {
				l.ContextMenu.IsOpen = true;
			};
			l.ContextMenu.Items.Add(mItem);
			cRight.Children.Add(l);
		}

		/// <summary>
		/// Same as DrawLine but as an elbow: vertical to the midpoint height, horizontal to x2,
		/// then vertical to y2.
		/// </summary>
		private void DrawPolyLine(int id1, int id2, double x1, double y1, double x2, double y2, fpColor color, bool beideErbberechtigtOderErblasser)
		{
			SolidColorBrush fcolor = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));

			double thick = 3;
			if (beideErbberechtigtOderErblasser)
				thick = 5;

			var _stroke = beideErbberechtigtOderErblasser ? fcolor : Brushes.LightBlue;
			
			var pl = new Polyline() { StrokeThickness = thick, Stroke = _stroke };
			var half = y1 + ((y2 - y1) * 0.5);
			pl.Points.Add(new Point(x1, y1));
			pl.Points.Add(new Point(x1, half));
			pl.Points.Add(new Point(x2, half));
			pl.Points.Add(new Point(x2, y2));

			pl.ContextMenu = new ContextMenu();
			MenuItem mItem = new MenuItem();
			mItem.Header = "Beziehung entfernen";
			mItem.Click += (sender, e) => { this.ChartModel.DeleteBeziehnungAction(id1, id2); };
			pl.MouseEnter += (s, a) => {
				pl.StrokeThickness = thick + 1;

				var m = ((SolidColorBrush)pl.Stroke).Color;
				var m1 = ColorHelp.ColorDarkenLighten(m, 30);
				pl.Stroke = new SolidColorBrush(m1);
			};
			pl.MouseLeave += (s, a) => {
				pl.StrokeThickness = thick;
				pl.Stroke = _stroke;
			};
			pl.MouseLeftButtonUp += (sender, e) => {
				pl.ContextMenu.IsOpen = true;
			};
			pl.ContextMenu.Items.Add(mItem);
			cRight.Children.Add(pl);
		}

		/// <summary>
		/// Horizontal dashed separator on the background canvas, from x1 to x2 at height y1.
		/// </summary>
		private void DrawDashedLine(double x1, double y1, double x2)
		{
			var l = new Line() { StrokeThickness = 2, Stroke = Brushes.LightPink, X1 = x1, X2 = x2, Y1 = y1, Y2 = y1 };
			// A one-value dash array gives equal dashes and gaps, each 2 times the stroke
			// thickness (4 px).
			var copy = l.StrokeDashArray.Clone();
			copy.Add(2);
			l.StrokeDashArray = copy;

			cBackground.Children.Add(l);
		}

		private void DrawText(string txt, double x, double y)
		{
			var tb = new TextBlock() { Text = txt, FontSize = 14 };
			Canvas.SetLeft(tb, x);
			Canvas.SetTop(tb, y);
			cLeft.Children.Add(tb);
			// After layout, a negative top margin of half the text height centres each label
			// vertically on its y position.
			tb.Loaded += (sender, e) =>
			{

				tb.Margin = new Thickness(0, -tb.ActualHeight*0.5, 0, 0);
			};
		}

		Steuerelemente.Graphics.FiPoGraphics Graphics { get; set; }

		Canvas ToolTipCanvas { get; set; }

		Canvas TTCanvas { get; set; }

		private void Zeichenbereich_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			this.ToolTipCanvas.Visibility = Visibility.Collapsed;
			if (TTCanvas != null)
				TTCanvas.Visibility = Visibility.Collapsed;
		}

		private void Zeichenbereich_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{

		}

		private void Zeichenbereich_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
		{
		}
		public ErbfolgeControlModel ChartModel
		{
			get { return (ErbfolgeControlModel)GetValue(ChartModelProperty); }
			set { SetValue(ChartModelProperty, value); }
		}

		/// <summary>
		/// property changed callback for the chart model
		/// </summary>
		/// <param name="d">Reference to dependency object whose property is changed</param>
		/// <param name="e">Provides old and new properties</param>
		static void ChartModelPropertyChanchedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Before the load handler runs, cDraw is still null, so a model set early is drawn by
			// the load handler instead.
			ErbfolgeDarstellungControl x = d as ErbfolgeDarstellungControl;
			if(x.cDraw != null)
				x.Draw();
		}
	}
}
