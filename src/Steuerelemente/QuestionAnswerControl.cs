/*
 * Three inputs, Frage, Ergebnis and Ergebnisse, each carry a coerce callback that copies nested
 * values into flat dependency properties whenever the input is set: IstKO, IstSpalte1KO..6,
 * SpalteV1..6 and IstErfuellt1..6. Texte has no callback and is kept as it is given. IstKO is
 * written from two places, the Frage hook and the Ergebnis hook, and both read the question's
 * Ist_KO. The order in which a caller sets Frage and Ergebnis therefore does not matter for IstKO:
 * whichever is set last recomputes it from the question that is stored at that moment.
 */
using System.Windows;
using Finanzplaner;
using Rechner = Finanzplaner.Rechner;
using Kundenverwaltung = Finanzplaner.Kundenverwaltung;

namespace Steuerelemente
{
    /// <summary>
    /// Display element for one requirement-profile question. It turns the calculator result into
    /// per-column flags that the control template binds to. The look comes from the style keyed by
    /// this type.
    /// </summary>
    public sealed class QuestionAnswerControl : fpControl
    {
        /// <summary>
        /// Adds no state of its own. All values live in the dependency properties below, so each
        /// new instance starts with their registered defaults.
        /// </summary>
        public QuestionAnswerControl() : base()
        {
            // Set on every instance so that the theme style lookup uses this type's key rather
            // than whatever key the base constructor left in place.
            DefaultStyleKey = typeof(QuestionAnswerControl);
        }

        /// <summary>
        /// Registered with empty metadata, so the default is null and there is no coerce or change
        /// callback. Nothing else in this class reads Texte.
        /// </summary>
        public static readonly DependencyProperty TexteProperty = DependencyProperty.Register("Texte", typeof(Rechner.Anforderungsprofil.KombinierteTexte), typeof(QuestionAnswerControl), new PropertyMetadata());

        /// <summary>
        /// The coerce callback is used as a change hook: it mirrors the question's knockout flag
        /// into IstKO and returns the value unchanged. Without a question IstKO is false.
        /// </summary>
        public static readonly DependencyProperty FrageProperty = DependencyProperty.Register("Frage", typeof(Kundenverwaltung.AnforderungsprofilFrage), typeof(QuestionAnswerControl), new PropertyMetadata(null, null, (d, value) =>
        {
            // value is the object being set, before it is stored. Casting null succeeds, which is
            // how clearing Frage reaches the false branch below.
            var helper = (Kundenverwaltung.AnforderungsprofilFrage)value;
            (d as QuestionAnswerControl).IstKO = helper != null && helper.Ist_KO;
            // Returning the incoming object unchanged means Frage stores exactly what the caller
            // passed. The hook only adds the IstKO side effect.
            return helper;
        }));
        /// <summary>
        /// Copies six knockout flags and six column visibilities into their own dependency
        /// properties, so the template can bind to flat values. It reads the incoming value,
        /// and also refreshes IstKO from Frage (false while no Frage is set).
        /// </summary>
        public static readonly DependencyProperty ErgebnisProperty = DependencyProperty.Register("Ergebnis", typeof(Rechner.Anforderungsprofil.AnforderungsprofilRechnerErgebnis), typeof(QuestionAnswerControl), new PropertyMetadata(null, null, (d, value) =>
        {
            // Inside the coerce callback the incoming object is read directly, because Ergebnis
            // still holds the previous value until the callback returns.
            var helper = (Rechner.Anforderungsprofil.AnforderungsprofilRechnerErgebnis)value;
            // Setting Ergebnis to null returns before any copy. The six column KO flags, the six
            // visibilities and IstKO keep whatever values they had before.
            if (helper == null)
                return null;
            // The property is registered with this type as owner, so d is the instance being set.
            // The line after this one reaches the same object through a second cast.
            var cont = d as QuestionAnswerControl;
            (d as QuestionAnswerControl).IstSpalte1KO = helper.Spalte1KO;
            // Each assignment goes through the CLR wrapper to SetValue, so template bindings on
            // IstSpalte2KO and the others update as they are copied.
            cont.IstSpalte2KO = helper.Spalte2KO;
            cont.IstSpalte3KO = helper.Spalte3KO;
            cont.IstSpalte4KO = helper.Spalte4KO;
            cont.IstSpalte5KO = helper.Spalte5KO;
            cont.IstSpalte6KO = helper.Spalte6KO;
            // VisibilityConverter turns each ZeigeSpalte flag into a Visibility value for a
            // column.
            cont.SpalteV1 = VisibilityConverter.Convert(helper.ZeigeSpalte1);
            // The same conversion is applied to each of the six ZeigeSpalte flags in turn. After
            // it, SpalteV1..6 hold only Visibility values, never booleans.
            cont.SpalteV2 = VisibilityConverter.Convert(helper.ZeigeSpalte2);
            cont.SpalteV3 = VisibilityConverter.Convert(helper.ZeigeSpalte3);
            cont.SpalteV4 = VisibilityConverter.Convert(helper.ZeigeSpalte4);
            cont.SpalteV5 = VisibilityConverter.Convert(helper.ZeigeSpalte5);
            cont.SpalteV6 = VisibilityConverter.Convert(helper.ZeigeSpalte6);
            // Here Frage is the value already stored, since Frage is not the property being set.
            // Re-reading Ist_KO picks up a change made on the same question object after Frage was
            // assigned. For example, if Ist_KO is switched to true later, the next set of Ergebnis
            // turns IstKO true.
            cont.IstKO = cont.Frage != null && cont.Frage.Ist_KO;
            // The result object itself is stored unchanged, so the Ergebnis getter returns the
            // caller's instance.
            return helper;
        }));
        /// <summary>
        /// Mirrors the per-column fulfilment results into IstErfuellt1..6. Like the Ergebnis hook,
        /// it reads the incoming value.
        /// </summary>
        public static readonly DependencyProperty ErgebnisseProperty = DependencyProperty.Register("Ergebnisse", typeof(Rechner.Anforderungsprofil.ColumnErgebnis), typeof(QuestionAnswerControl), new PropertyMetadata(null, null, (d, value) =>
        {
            // As in the Ergebnis hook, the incoming object is the one that is read, because
            // Ergebnisse has not been stored yet.
            var helper = (Rechner.Anforderungsprofil.ColumnErgebnis)value;
            // A null Ergebnisse returns early, so IstErfuellt1..6 keep their previous values
            // instead of going back to the default.
            if (helper == null)
                return null;
            (d as QuestionAnswerControl).IstErfuellt1 = helper.IstErfülltSpalte1;
            (d as QuestionAnswerControl).IstErfuellt2 = helper.IstErfülltSpalte2;
            (d as QuestionAnswerControl).IstErfuellt3 = helper.IstErfülltSpalte3;
            (d as QuestionAnswerControl).IstErfuellt4 = helper.IstErfülltSpalte4;
            (d as QuestionAnswerControl).IstErfuellt5 = helper.IstErfülltSpalte5;
            (d as QuestionAnswerControl).IstErfuellt6 = helper.IstErfülltSpalte6;
            // Returns the incoming object, so Ergebnisse stores exactly what the caller passed.
            return helper;
        }));
        /// <summary>
        /// Knockout flags default to false until a question or result sets them.
        /// </summary>
        public static readonly DependencyProperty IstKOProperty = DependencyProperty.Register("IstKO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        /// <summary>
        /// Defaults to Visibility.Visible, the first enum value, until a result arrives.
        /// </summary>
        public static readonly DependencyProperty SpalteV1Property = DependencyProperty.Register("SpalteV1", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        /// <summary>
        /// SpalteV2..6 use the same empty metadata as SpalteV1 and share its Visible default.
        /// </summary>
        public static readonly DependencyProperty SpalteV2Property = DependencyProperty.Register("SpalteV2", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty SpalteV3Property = DependencyProperty.Register("SpalteV3", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty SpalteV4Property = DependencyProperty.Register("SpalteV4", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty SpalteV5Property = DependencyProperty.Register("SpalteV5", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty SpalteV6Property = DependencyProperty.Register("SpalteV6", typeof(Visibility), typeof(QuestionAnswerControl), new PropertyMetadata());
        /// <summary>
        /// Defaults to the first value of eErgebnisAnforderungsprofil until Ergebnisse is set.
        /// </summary>
        public static readonly DependencyProperty IstErfuellt1Property = DependencyProperty.Register("IstErfuellt1", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        /// <summary>
        /// IstErfuellt2..6 share IstErfuellt1's default, the enum's first value, until Ergebnisse
        /// sets them.
        /// </summary>
        public static readonly DependencyProperty IstErfuellt2Property = DependencyProperty.Register("IstErfuellt2", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty IstErfuellt3Property = DependencyProperty.Register("IstErfuellt3", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty IstErfuellt4Property = DependencyProperty.Register("IstErfuellt4", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty IstErfuellt5Property = DependencyProperty.Register("IstErfuellt5", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        public static readonly DependencyProperty IstErfuellt6Property = DependencyProperty.Register("IstErfuellt6", typeof(eErgebnisAnforderungsprofil), typeof(QuestionAnswerControl), new PropertyMetadata());
        /// <summary>
        /// Column KO flags are written only by the Ergebnis hook and stay false until a non-null
        /// result arrives.
        /// </summary>
        public static readonly DependencyProperty IstSpalte1KOProperty = DependencyProperty.Register("IstSpalte1KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IstSpalte2KOProperty = DependencyProperty.Register("IstSpalte2KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IstSpalte3KOProperty = DependencyProperty.Register("IstSpalte3KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IstSpalte4KOProperty = DependencyProperty.Register("IstSpalte4KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IstSpalte5KOProperty = DependencyProperty.Register("IstSpalte5KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));
        public static readonly DependencyProperty IstSpalte6KOProperty = DependencyProperty.Register("IstSpalte6KO", typeof(bool), typeof(QuestionAnswerControl), new PropertyMetadata(false));

        /// <summary>
        /// Only delegates to the base class. The template parts are reached through bindings, not
        /// looked up here.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Kept as an override. Removing it would not change behaviour, since it only calls the
            // base method.
            base.OnApplyTemplate();
        }

        /// <summary>
        /// The getter casts what GetValue returns to KombinierteTexte. It is null until set,
        /// because the metadata gives no default.
        /// </summary>
        public Rechner.Anforderungsprofil.KombinierteTexte Texte
        {
            get
            {
                return (Rechner.Anforderungsprofil.KombinierteTexte)GetValue(TexteProperty);
            }
            set
            {
                SetValue(TexteProperty, value);
            }
        }
        /// <summary>
        /// Assigning through this setter calls SetValue, which runs the Frage coerce hook and
        /// updates IstKO.
        /// </summary>
        public Kundenverwaltung.AnforderungsprofilFrage Frage
        {
            get
            {
                return (Kundenverwaltung.AnforderungsprofilFrage)GetValue(FrageProperty);
            }
            set
            {
                SetValue(FrageProperty, value);
            }
        }
        /// <summary>
        /// Setting Ergebnis through this wrapper also refreshes IstKO from the current Frage, as
        /// well as the twelve column values.
        /// </summary>
        public Rechner.Anforderungsprofil.AnforderungsprofilRechnerErgebnis Ergebnis
        {
            get
            {
                return (Rechner.Anforderungsprofil.AnforderungsprofilRechnerErgebnis)GetValue(ErgebnisProperty);
            }
            set
            {
                SetValue(ErgebnisProperty, value);
            }
        }
        /// <summary>
        /// Only the six IstErfuellt properties depend on this input. No KO flag or visibility reads
        /// it.
        /// </summary>
        public Rechner.Anforderungsprofil.ColumnErgebnis Ergebnisse
        {
            get
            {
                return (Rechner.Anforderungsprofil.ColumnErgebnis)GetValue(ErgebnisseProperty);
            }
            set
            {
                SetValue(ErgebnisseProperty, value);
            }
        }
        /// <summary>
        /// The setter is public, but a value set directly is overwritten the next time Frage or a
        /// non-null Ergebnis is set.
        /// </summary>
        public bool IstKO
        {
            get { return (bool)GetValue(IstKOProperty); }
            set { SetValue(IstKOProperty, value); }
        }
        /// <summary>
        /// SpalteV1..6 are outputs of the Ergebnis hook. Writing them directly lasts only until the
        /// next non-null Ergebnis.
        /// </summary>
        public Visibility SpalteV1
        {
            get { return (Visibility)GetValue(SpalteV1Property); }
            set { SetValue(SpalteV1Property, value); }
        }
        public Visibility SpalteV2
        {
            get { return (Visibility)GetValue(SpalteV2Property); }
            set { SetValue(SpalteV2Property, value); }
        }
        public Visibility SpalteV3
        {
            get { return (Visibility)GetValue(SpalteV3Property); }
            set { SetValue(SpalteV3Property, value); }
        }
        public Visibility SpalteV4
        {
            get { return (Visibility)GetValue(SpalteV4Property); }
            set { SetValue(SpalteV4Property, value); }
        }
        public Visibility SpalteV5
        {
            get { return (Visibility)GetValue(SpalteV5Property); }
            set { SetValue(SpalteV5Property, value); }
        }
        public Visibility SpalteV6
        {
            get { return (Visibility)GetValue(SpalteV6Property); }
            set { SetValue(SpalteV6Property, value); }
        }
        /// <summary>
        /// IstErfuellt1..6 are outputs of the Ergebnisse hook and are replaced together whenever a
        /// non-null Ergebnisse is set.
        /// </summary>
        public eErgebnisAnforderungsprofil IstErfuellt1
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt1Property); }
            set { SetValue(IstErfuellt1Property, value); }
        }
        public eErgebnisAnforderungsprofil IstErfuellt2
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt2Property); }
            set { SetValue(IstErfuellt2Property, value); }
        }
        public eErgebnisAnforderungsprofil IstErfuellt3
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt3Property); }
            set { SetValue(IstErfuellt3Property, value); }
        }
        public eErgebnisAnforderungsprofil IstErfuellt4
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt4Property); }
            set { SetValue(IstErfuellt4Property, value); }
        }
        public eErgebnisAnforderungsprofil IstErfuellt5
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt5Property); }
            set { SetValue(IstErfuellt5Property, value); }
        }
        public eErgebnisAnforderungsprofil IstErfuellt6
        {
            get { return (eErgebnisAnforderungsprofil)GetValue(IstErfuellt6Property); }
            set { SetValue(IstErfuellt6Property, value); }
        }
        /// <summary>
        /// IstSpalte1KO..6 are replaced together by the Ergebnis hook, one for each Spalte KO field
        /// of the result.
        /// </summary>
        public bool IstSpalte1KO
        {
            get { return (bool)GetValue(IstSpalte1KOProperty); }
            set { SetValue(IstSpalte1KOProperty, value); }
        }
        public bool IstSpalte2KO
        {
            get { return (bool)GetValue(IstSpalte2KOProperty); }
            set { SetValue(IstSpalte2KOProperty, value); }
        }
        public bool IstSpalte3KO
        {
            get { return (bool)GetValue(IstSpalte3KOProperty); }
            set { SetValue(IstSpalte3KOProperty, value); }
        }
        public bool IstSpalte4KO
        {
            get { return (bool)GetValue(IstSpalte4KOProperty); }
            set { SetValue(IstSpalte4KOProperty, value); }
        }
        public bool IstSpalte5KO
        {
            get { return (bool)GetValue(IstSpalte5KOProperty); }
            set { SetValue(IstSpalte5KOProperty, value); }
        }
        public bool IstSpalte6KO
        {
            get { return (bool)GetValue(IstSpalte6KOProperty); }
            set { SetValue(IstSpalte6KOProperty, value); }
        }
    }
}
