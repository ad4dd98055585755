/*
 * Shows one StammbaumPerson as a templated control and fills its display state from that person
 * once the template is applied. Most members are dependency properties: commands and Visibility
 * values that this class only stores for the template to bind, plus flags and a Zustand value that
 * OnApplyTemplate copies from Person. OnApplyTemplate looks up the named parts "border", "ebene1",
 * "ebene2" and "blatt", and opens the border's context menu on a right-button release. A click on
 * "blatt" swaps ebene1 for ebene2 until the parent receives a left button press. It also builds
 * the tooltip text from Person.Ergebnis, so Person and its Ergebnis must be set before the
 * template is applied.
 */
using Finanzplaner;
using Finanzplaner.Rechner;
using System;
using System.Windows;
using System.Windows.Input;

namespace Steuerelemente
{
	internal sealed class StammbaumPersonControl : fpControl
	{
		#region Konstruktor

		public StammbaumPersonControl()
		{
			// Makes WPF take the template, and with it the parts OnApplyTemplate looks up, from
			// the style keyed by StammbaumPersonControl rather than from the base type's style.
			DefaultStyleKey = typeof(StammbaumPersonControl);
		}

		#endregion

		#region DependencyProperties

		/// <summary>
		/// Defaults to null, but OnApplyTemplate dereferences Person and Person.Ergebnis directly,
		/// so a value must be in place before the template is applied. The property has no change
		/// callback, so a later Person is not copied into IsWeiblich, IsErbeAusgeschlagen, Zustand
		/// or the tooltip.
		/// </summary>
		public static readonly DependencyProperty PersonProperty = DependencyProperty.Register("Person", typeof(StammbaumPerson), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public StammbaumPerson Person
		{
			get { return (StammbaumPerson)GetValue(PersonProperty); }
			set { SetValue(PersonProperty, value); }
		}

		/// <summary>
		/// Every ICommand property here defaults to null, and no code in this class reads or
		/// executes any of them. They exist only as binding targets, set by the owner and used by
		/// the template.
		/// </summary>
		public static readonly DependencyProperty EditProperty = DependencyProperty.Register("Edit", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand Edit
		{
			get { return (ICommand)GetValue(EditProperty); }
			set { SetValue(EditProperty, value); }
		}

		public static readonly DependencyProperty AddElternProperty = DependencyProperty.Register("AddEltern", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddEltern
		{
			get { return (ICommand)GetValue(AddElternProperty); }
			set { SetValue(AddElternProperty, value); }
		}

		public static readonly DependencyProperty AddVaterProperty = DependencyProperty.Register("AddVater", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddVater
		{
			get { return (ICommand)GetValue(AddVaterProperty); }
			set { SetValue(AddVaterProperty, value); }
		}

		public static readonly DependencyProperty AddMutterProperty = DependencyProperty.Register("AddMutter", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddMutter
		{
			get { return (ICommand)GetValue(AddMutterProperty); }
			set { SetValue(AddMutterProperty, value); }
		}

		public static readonly DependencyProperty AddPartnerProperty = DependencyProperty.Register("AddPartner", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddPartner
		{
			get { return (ICommand)GetValue(AddPartnerProperty); }
			set { SetValue(AddPartnerProperty, value); }
		}

		public static readonly DependencyProperty AddPartnerEingetragenProperty = DependencyProperty.Register("AddPartnerEingetragen", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddPartnerEingetragen
		{
			get { return (ICommand)GetValue(AddPartnerEingetragenProperty); }
			set { SetValue(AddPartnerEingetragenProperty, value); }
		}

		public static readonly DependencyProperty AddPartnerNichtEingetragenProperty = DependencyProperty.Register("AddPartnerNichtEingetragen", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddPartnerNichtEingetragen
		{
			get { return (ICommand)GetValue(AddPartnerNichtEingetragenProperty); }
			set { SetValue(AddPartnerNichtEingetragenProperty, value); }
		}

		public static readonly DependencyProperty AddSohnProperty = DependencyProperty.Register("AddSohn", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddSohn
		{
			get { return (ICommand)GetValue(AddSohnProperty); }
			set { SetValue(AddSohnProperty, value); }
		}

		public static readonly DependencyProperty AddTochterProperty = DependencyProperty.Register("AddTochter", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddTochter
		{
			get { return (ICommand)GetValue(AddTochterProperty); }
			set { SetValue(AddTochterProperty, value); }
		}

		public static readonly DependencyProperty AddSohnGemeinsamProperty = DependencyProperty.Register("AddSohnGemeinsam", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddSohnGemeinsam
		{
			get { return (ICommand)GetValue(AddSohnGemeinsamProperty); }
			set { SetValue(AddSohnGemeinsamProperty, value); }
		}

		public static readonly DependencyProperty AddTochterGemeinsamProperty = DependencyProperty.Register("AddTochterGemeinsam", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand AddTochterGemeinsam
		{
			get { return (ICommand)GetValue(AddTochterGemeinsamProperty); }
			set { SetValue(AddTochterGemeinsamProperty, value); }
		}

		public static readonly DependencyProperty DeleteProperty = DependencyProperty.Register("Delete", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand Delete
		{
			get { return (ICommand)GetValue(DeleteProperty); }
			set { SetValue(DeleteProperty, value); }
		}

		public static readonly DependencyProperty ErblasserFestlegenProperty = DependencyProperty.Register("ErblasserFestlegen", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand ErblasserFestlegen
		{
			get { return (ICommand)GetValue(ErblasserFestlegenProperty); }
			set { SetValue(ErblasserFestlegenProperty, value); }
		}

		/// <summary>
		/// SetIsDead/SetIsNotDead and SetIsAusschlagend/SetIsNotAusschlagend come in pairs, and
		/// each command has its own Visibility property further down, so the owner decides per
		/// command whether to offer it.
		/// </summary>
		public static readonly DependencyProperty SetIsDeadProperty = DependencyProperty.Register("SetIsDead", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand SetIsDead
		{
			get { return (ICommand)GetValue(SetIsDeadProperty); }
			set { SetValue(SetIsDeadProperty, value); }
		}

		public static readonly DependencyProperty SetIsNotDeadProperty = DependencyProperty.Register("SetIsNotDead", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand SetIsNotDead
		{
			get { return (ICommand)GetValue(SetIsNotDeadProperty); }
			set { SetValue(SetIsNotDeadProperty, value); }
		}

		public static readonly DependencyProperty SetIsAusschlagendProperty = DependencyProperty.Register("SetIsAusschlagend", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand SetIsAusschlagend
		{
			get { return (ICommand)GetValue(SetIsAusschlagendProperty); }
			set { SetValue(SetIsAusschlagendProperty, value); }
		}

		public static readonly DependencyProperty SetIsNotAusschlagendProperty = DependencyProperty.Register("SetIsNotAusschlagend", typeof(ICommand), typeof(StammbaumPersonControl), new PropertyMetadata(null));

		public ICommand SetIsNotAusschlagend
		{
			get { return (ICommand)GetValue(SetIsNotAusschlagendProperty); }
			set { SetValue(SetIsNotAusschlagendProperty, value); }
		}

		/// <summary>
		/// All six Visibility properties default to Visible, and this class never changes them.
		/// Anything hidden has to be set by the code that creates or binds the control.
		/// </summary>
		public static readonly DependencyProperty AddPartnerVisibilityProperty = DependencyProperty.Register("AddPartnerVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility AddPartnerVisibility
		{
			get { return (Visibility)GetValue(AddPartnerVisibilityProperty); }
			set { SetValue(AddPartnerVisibilityProperty, value); }
		}

		public static readonly DependencyProperty GemeinsamVisibilityProperty = DependencyProperty.Register("GemeinsamVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility GemeinsamVisibility
		{
			get { return (Visibility)GetValue(GemeinsamVisibilityProperty); }
			set { SetValue(GemeinsamVisibilityProperty, value); }
		}

		public static readonly DependencyProperty SetIsDeadVisibilityProperty = DependencyProperty.Register("SetIsDeadVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility SetIsDeadVisibility
		{
			get { return (Visibility)GetValue(SetIsDeadVisibilityProperty); }
			set { SetValue(SetIsDeadVisibilityProperty, value); }
		}

		public static readonly DependencyProperty SetIsNotDeadVisibilityProperty = DependencyProperty.Register("SetIsNotDeadVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility SetIsNotDeadVisibility
		{
			get { return (Visibility)GetValue(SetIsNotDeadVisibilityProperty); }
			set { SetValue(SetIsNotDeadVisibilityProperty, value); }
		}

		public static readonly DependencyProperty SetIsAusschlagendVisibilityProperty = DependencyProperty.Register("SetIsAusschlagendVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility SetIsAusschlagendVisibility
		{
			get { return (Visibility)GetValue(SetIsAusschlagendVisibilityProperty); }
			set { SetValue(SetIsAusschlagendVisibilityProperty, value); }
		}

		public static readonly DependencyProperty SetIsNotAusschlagendVisibilityProperty = DependencyProperty.Register("SetIsNotAusschlagendVisibility", typeof(Visibility), typeof(StammbaumPersonControl), new PropertyMetadata(Visibility.Visible));

		public Visibility SetIsNotAusschlagendVisibility
		{
			get { return (Visibility)GetValue(SetIsNotAusschlagendVisibilityProperty); }
			set { SetValue(SetIsNotAusschlagendVisibilityProperty, value); }
		}

		/// <summary>
		/// Defaults to false and is overwritten in OnApplyTemplate with Person.Geschlecht ==
		/// eGeschlecht.Weiblich, so any other Geschlecht value yields false.
		/// </summary>
		public static readonly DependencyProperty IsWeiblichProperty = DependencyProperty.Register("IsWeiblich", typeof(bool), typeof(StammbaumPersonControl), new PropertyMetadata(false));

		public bool IsWeiblich
		{
			get { return (bool)GetValue(IsWeiblichProperty); }
			set { SetValue(IsWeiblichProperty, value); }
		}

		/// <summary>
		/// Set once in OnApplyTemplate from Person.ErbeAusgeschlagen; it is a snapshot that does
		/// not follow later changes on Person.
		/// </summary>
		public static readonly DependencyProperty IsErbeAusgeschlagenProperty = DependencyProperty.Register("IsErbeAusgeschlagen", typeof(bool), typeof(StammbaumPersonControl), new PropertyMetadata(false));

		public bool IsErbeAusgeschlagen
		{
			get { return (bool)GetValue(IsErbeAusgeschlagenProperty); }
			set { SetValue(IsErbeAusgeschlagenProperty, value); }
		}

		/// <summary>
		/// IsErblasser and IsVerstorben keep their default false unless set from outside.
		/// OnApplyTemplate reads Person.Ergebnis.IsErblasser and Person.Verstorben only for the
		/// tooltip and does not copy them here.
		/// </summary>
		public static readonly DependencyProperty IsErblasserProperty = DependencyProperty.Register("IsErblasser", typeof(bool), typeof(StammbaumPersonControl), new PropertyMetadata(false));

		public bool IsErblasser
		{
			get { return (bool)GetValue(IsErblasserProperty); }
			set { SetValue(IsErblasserProperty, value); }
		}

		public static readonly DependencyProperty IsVerstorbenProperty = DependencyProperty.Register("IsVerstorben", typeof(bool), typeof(StammbaumPersonControl), new PropertyMetadata(false));

		public bool IsVerstorben
		{
			get { return (bool)GetValue(IsVerstorbenProperty); }
			set { SetValue(IsVerstorbenProperty, value); }
		}

		/// <summary>
		/// Stays nicht_erbberechtigt until OnApplyTemplate copies Person.Ergebnis.Zustand.
		/// </summary>
		public static readonly DependencyProperty ZustandProperty = DependencyProperty.Register("Zustand", typeof(eStammbaumPersonZustand), typeof(StammbaumPersonControl), new PropertyMetadata(eStammbaumPersonZustand.nicht_erbberechtigt));

		public eStammbaumPersonZustand Zustand
		{
			get { return (eStammbaumPersonZustand)GetValue(ZustandProperty); }
			set { SetValue(ZustandProperty, value); }
		}

		#endregion

		/// <summary>
		/// Each named part is fetched with an as-cast and used without a null check. A template
		/// lacking "border" (with a ContextMenu), "ebene1", "ebene2" or "blatt", or a Parent that
		/// is not a FrameworkElement, therefore makes this method throw a NullReferenceException.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			fpBorder border = GetTemplateChild("border") as fpBorder;
			border.MouseRightButtonUp += Border_MouseRightButtonUp;
			// A ContextMenu is not part of the control's visual tree. Setting PlacementTarget
			// positions the menu relative to this control and gives its items a path back to the
			// control for bindings.
			border.ContextMenu.PlacementTarget = this;
			fpBorder ebene1 = GetTemplateChild("ebene1") as fpBorder;
			fpBorder ebene2 = GetTemplateChild("ebene2") as fpBorder;
			System.Windows.Controls.Border ecke = GetTemplateChild("blatt") as System.Windows.Controls.Border;
			// Clicking "blatt" switches from the ebene1 layer to ebene2 and hides "blatt" itself,
			// so it cannot be clicked again until the parent handler below resets the layers.
			ecke.MouseLeftButtonUp += (s, e) =>
			{
				ebene1.Visibility = Visibility.Collapsed;
				ebene2.Visibility = Visibility.Visible;
				ecke.Visibility = Visibility.Collapsed;
			};
			(Parent as FrameworkElement).MouseLeftButtonDown += (s, e) =>
			{
				// The reset handler sits on the parent element, not on this control, so any left
				// button press the parent receives restores ebene1 and "blatt". A press that a
				// child marks handled does not reach this handler.
				ebene2.Visibility = Visibility.Collapsed;
				ebene1.Visibility = Visibility.Visible;
				ecke.Visibility = Visibility.Visible;
			};
			// The first three tooltip lines are always present: the full name, the relationship
			// text from VerwandschaftsverhaeltnisDetailConverter.Convert, and the share string.
			string tooltip = "Name: " + Person.Ergebnis.VollerName + Environment.NewLine +
				"Verwandtschaftsverhältnis zu Erblasser: " + VerwandschaftsverhaeltnisDetailConverter.Convert(Person.Ergebnis.VerwandschaftsverhaeltnisDetail) + Environment.NewLine +
				"Erbanteil: " + Person.Ergebnis.AnteilString;
			// For the person whose Ergebnis is marked IsErblasser, the tooltip ends after those
			// three lines.
			if (!Person.Ergebnis.IsErblasser)
			{
				// Verstorben is checked before ErbeAusgeschlagen, so at most one status line is
				// added; a person flagged both ways shows only "Verstorben".
				if (Person.Verstorben)
				{
					tooltip += "\r\nVerstorben";
				}
				else if (Person.ErbeAusgeschlagen)
				{
					tooltip += "\r\nErbe ausgeschlagen";
				}
				// An AnteilString of exactly "--" leaves out the tax lines. Example: a living
				// person with any other share string and a Versorgungsfreibetrag of 0 gets five
				// lines: name, relationship, share, Steuerklasse and Freibetrag.
				if (Person.Ergebnis.AnteilString != "--")
				{
					tooltip += "\r\nSteuerklasse: " + Person.Ergebnis.Steuerklasse +
						"\r\nFreibetrag: " + Person.Ergebnis.Freibetrag.toEuroString();
					// Only a positive Versorgungsfreibetrag adds another line; zero or negative
					// amounts are left out.
					if (Person.Ergebnis.Versorgungsfreibetrag > 0)
					{
						tooltip += "\r\nVersorgungsfreibetrag: " + Person.Ergebnis.Versorgungsfreibetrag.toEuroString();
					}
				}
			}
			// The text goes to ebene1 only; this method gives ebene2 no tooltip.
			ebene1.ToolTipText = tooltip;
			IsWeiblich = Person.Geschlecht == eGeschlecht.Weiblich;
			IsErbeAusgeschlagen = Person.ErbeAusgeschlagen;
			Zustand = Person.Ergebnis.Zustand;
		}

		/// <summary>
		/// No code in this class sets this public flag. While it is true, right-button releases on
		/// "border" are swallowed instead of opening the menu.
		/// </summary>
		public bool IsMouseOvererbeausgeschlagen;

		private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Marking the event handled keeps ordinary handlers later on its route from running,
			// and this method returns without opening the menu.
			if (IsMouseOvererbeausgeschlagen)
			{
				e.Handled = true;
				return;
			}
			(GetTemplateChild("border") as System.Windows.Controls.Border).ContextMenu.IsOpen = true;
		}
	}
}
