using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Steuerelemente {
	/// <summary>
	/// Kontextmenüelement
	/// </summary>
	public sealed class fpContextMenuItem : UserControl {

		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register("Header", typeof(string), typeof(fpContextMenuItem), new PropertyMetadata(""));

		public static readonly DependencyProperty ImageSourceProperty =
			DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(fpContextMenuItem), new PropertyMetadata(null));

		private Border _Border { get; set; }

		public fpContextMenu ContextParent { get; set; }

		/// <summary>
		/// The template must contain a Border named "Border"; otherwise the cast yields null and
		/// the subscription throws.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this._Border = this.GetTemplateChild("Border") as Border;
			// The callback runs before the menu hides; ContextParent must be set by then, or the
			// click throws after the action has already run.
			this._Border.MouseLeftButtonDown += (object s, MouseButtonEventArgs e) => {
				this.innerFunc.Invoke(s, e);
				this.ContextParent.Hide();
			};
		}

		public string Header {
			get {
				return (string)this.GetValue(fpContextMenuItem.HeaderProperty);
			}
			set {
				this.SetValue(fpContextMenuItem.HeaderProperty, value);
			}
		}

		public ImageSource ImageSource {
			get { return (ImageSource)this.GetValue(fpContextMenuItem.ImageSourceProperty); }
			set { this.SetValue(fpContextMenuItem.ImageSourceProperty, value); }
		}

		private ContextMenuItemDelegate innerFunc;

		/// <summary>
		/// Initialisiert das Element
		/// </summary>
		public fpContextMenuItem(string caption,ImageSource Source,ContextMenuItemDelegate func) {
			// Selects this type's default theme style, which supplies the template read in
			// OnApplyTemplate.
			this.DefaultStyleKey = typeof(fpContextMenuItem);
			this.ImageSource = Source;
			this.Header = caption;
			this.Caption = caption;
			this.innerFunc = func;
		}

		/// <summary>
		/// The caption given at construction; fpContextMenu.GetContextMenuItem finds the item by it.
		/// </summary>
		public string Caption { get; private set; }

		/// <summary>
		/// Changes the shown text; the item keeps its Caption.
		/// </summary>
		public void SetHeader(string header) {
			this.Header = header;
		}

		/// <summary>
		/// Receives the clicked border and the mouse event; callers that need neither pass
		/// "delegate { ... }".
		/// </summary>
		public delegate void ContextMenuItemDelegate(object sender, MouseButtonEventArgs e);
	}
}
