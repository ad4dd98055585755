/*
 * Stack panel that collapses itself on loading when HidePro and ProLock are both true. HidePro
 * starts from the application settings, and ProLock defaults to false. The check runs on each
 * Loaded event and only hides a panel that is currently visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
	public sealed class fpStackPanel : StackPanel
	{
		public static readonly DependencyProperty HideProProperty =
			DependencyProperty.Register("HidePro", typeof(bool), typeof(fpStackPanel), new PropertyMetadata(false));

		public static readonly DependencyProperty ProLockProperty =
			DependencyProperty.Register("ProLock", typeof(bool), typeof(fpStackPanel), new PropertyMetadata(false));

		public fpStackPanel()
		{
			DefaultStyleKey = typeof(fpStackPanel);
			// Set in the constructor, before XAML attributes apply, so a HidePro value given in
			// markup overrides the setting.
			HidePro = Finanzplaner.WPF.XmlDataWPF.Instance.Einstellungen.Optionen.ProModuleAusblenden;
			Loaded += delegate 
			{
				if (HidePro)
				{
					if (ProLock && Visibility == Visibility.Visible)
					{
						Visibility = Visibility.Collapsed;
					}
				}
			};
		}

		public Boolean HidePro
		{
			get { return ((Boolean)GetValue(HideProProperty)); }
			set { SetValue(HideProProperty, value); }
		}

		public Boolean ProLock
		{
			get { return ((Boolean)GetValue(ProLockProperty)); }
			set { SetValue(ProLockProperty, value); }
		}
	}
}
