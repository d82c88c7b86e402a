using System.Windows;

namespace PellaLix.UI
{
	public partial class RoomControl : Window
    {
		public RoomControl()
		{
			this.InitializeComponent();
		}

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Maximized on Loaded so the window fills the screen once shown.
            this.WindowState = WindowState.Maximized;
        }
    }
}
