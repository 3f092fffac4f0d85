namespace CMS_WS_Windows_Player
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		/// <summary>
		/// Load the settings, show the main window and open Home, which plays back once.
		/// </summary>
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);

			Data data = Data.Load();
			data.StartUpForPlay = true;
			data.Frame = new Frame();
			this.MainWindow = new Window { Title = (string)FindResource("AppName"), Content = data.Frame };
			data.Frame.Navigate(new Home(data));
			this.MainWindow.Show();
		}
	}
}
