/*
 * Shows a registration progress page that only sets its own data context, and its load and unload
 * handlers do nothing.
 */
using ALLATIA;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.MainWindowViews
{
	public partial class RegistrationProgressView : MainWindowView
	{
		public RegistrationProgressView(MainWindow parent) : base(parent)
		{
			InitializeComponent();
			DataContext = this;
		}
		private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
		{
		}

	}
}
