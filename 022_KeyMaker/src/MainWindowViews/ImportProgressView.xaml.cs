/*
 * Shows import progress. On every import store state change, the view works out whether display
 * info can be fetched and sends the answer back to that store as a FetchAppDisplayInfo action. The
 * buttons navigate home, to the view platforms action, or back to the page the import came from.
 */
using DalriLio;
using ALLATIA;
using JalriTro;
using System;
using System.Windows;
using System.Windows.Controls;

namespace KeyMaker.MainWindowViews
{
	public partial class ImportProgressView : MainWindowView
	{
		private IDisposable _Subscription;

		private ImportType _Type;

		public ImportProgressView(MainWindow parent) : base(parent)
		{
			InitializeComponent();
			DataContext = this;
		}

		private void ThemedUserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
			_Subscription = NetMap.importCredentialsIStore.Subscribe(state =>
			{
				var token = state.QRCodeToken;
				var getAppDisplayInfo = NetMap.getAppDisplayInfo;
				// This is true only when getAppDisplayInfo returns a value for the current token
				// and the state also holds a request.
				var run = getAppDisplayInfo(token).Exists() && state.Request.Exists();
				NetMap.importCredentialsIStore.Send(
					ImportCredentialsAction.NewFetchAppDisplayInfo(run));
			});
		}

		private void ThemedUserControl_Unloaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// There is no null check here, so this relies on Loaded having run first.
			_Subscription.Dispose();
		}

		private void ViewPlatforms_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			MainWindow.Current?.OnViewPlatforms();
		}

		private void Cancel_Clicked(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
			FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
		}

		private void Back_Clicked(object sender, RoutedEventArgs e)
		{
			// Camera mode returns to the camera page, and every other mode returns to manual code
			// entry.
			if (NetMap.importCredentialsIStore.State.Mode.IsCameraMode)
			{
				NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCamera));
			}
			else
			{
				NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
			}
			FocusDirector.FocusElementByAction(FocusAction.ForceFirstEligible);
		}
	}
}
