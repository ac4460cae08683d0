using System;
using JalriTro;
using Microsoft.FSharp.Core;

namespace KeyMaker
{
	public partial class MainWindow
	{
		/// <summary>
		/// Follows the main window store: while open, the window shows the page of its mode and the
		/// modal popup (or none); a closed mode closes the window.
		/// </summary>
		private void OnMainWindowStateChanged(Tuple<MainWindowState, FSharpOption<CredentialsState>> state)
		{
			var mainWindow = state.Item1;
			if (mainWindow.Mode is MainWindowMode.Opened opened)
			{
				Mode = opened.Item.Tag;
				RefreshModalPopup(mainWindow.Popup.DefaultValue(null));
			}
			else
			{
				Close();
			}
		}
	}
}
