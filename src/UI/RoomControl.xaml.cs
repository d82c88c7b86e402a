/*
 * Main window that pairs a quick access icon with its area. The constructor gives both the same
 * new Guid and routes the icon's click to ShowQuickAccessArea. That method shows the area only
 * when the identifiers match. The window maximizes once it has loaded.
 */
using System;
using System.Windows;

namespace PellaLix.UI
{
	public partial class RoomControl : Window
    {
		public RoomControl()
		{
			this.InitializeComponent();

			Guid controlIdentifier = Guid.NewGuid();
			this.QuickAccessIcon.ControlIdentifier = controlIdentifier;
			this.QuickAccessControl.ControlIdentifier = controlIdentifier;
			this.QuickAccessIcon.ShowQuickAccessArea = this.ShowQuickAccessArea;
		}

        /// <summary>
        /// Shows the quick access area whose identifier matches the icon's
        /// </summary>
        private void ShowQuickAccessArea(object sender, EventArgs e)
        {
            // The cast expects the args to be QuavadexIntelUniteEventArgs, which the icon's
            // Button_Click sends.
            if (((QuavadexIntelUniteEventArgs)e).ControlIdentifier == this.QuickAccessControl.ControlIdentifier)
            {
                this.QuickAccessControl.Visibility = Visibility.Visible;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }
    }
}
