/*
 * Shows the profile list beside a single detail card and keeps the app's selected profile, the
 * list selection and the card in step. The Mode property is the one place where cards are swapped:
 * it cancels any running export as needed, removes the old card, builds the card for the new mode
 * and hands it the profile selected in the list. List selection changes, calls from other views
 * and the load handler all drive Mode. The static CurrentView lets other code reach the live
 * instance and is cleared on unload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using BI = ALLATIA;
using GalreTo = ALLATIA.Theme;

using Log = RalveBex.Logger;

using KML = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
	/// <summary>
	/// Interaction logic for ProfilesView.xaml
	/// </summary>
	public partial class ProfilesView : ALLATIA.MainWindowView
	{
		/// <summary>
		/// Set before InitializeComponent in the constructor and reset to null in the Unloaded
		/// handler.
		/// </summary>
		public static ProfilesView CurrentView = null;

		/// <summary>
		/// Null in None mode; otherwise the card currently held in contentProfile.
		/// </summary>
		ProfileViews.CardView _CurrentCard = null;

		ViewMode _Mode;

		public enum ViewMode
		{
			None,
			Profile,
			Info,
            Export,
            ExportProgress,
		}

		/// <summary>
		/// Profile View Mode
		/// </summary>
		public ViewMode Mode
		{
			get => _Mode;
			set
			{
				// Assigning the current mode again does nothing, so the card is not rebuilt and
				// keeps its profile.
				if (_Mode != value)
				{
					// Leaving Export always cancels the export; leaving ExportProgress cancels it
					// unless the move is back to Export.
					if (_Mode == ViewMode.Export)
					{
                        ((MainWindow)ParentWindow).CoreClient.CancelExportProfiles();
					}
					else if (_Mode == ViewMode.ExportProgress)
					{
						if (value != ViewMode.Export)
						{
							((MainWindow)ParentWindow).CoreClient.CancelExportProfiles();
						}
					}

					// The old card is removed before the new one is created, so contentProfile
					// holds at most one card.
					if (_CurrentCard != null)
					{
						contentProfile.Children.Remove(_CurrentCard);
						_CurrentCard = null;
					}

					_Mode = value;
					switch (_Mode)
					{
						// None creates no card, so the profile assignment below is skipped.
						case ViewMode.None:
							{
								contentBorder.Visibility = Visibility.Hidden;
							}
							break;
						case ViewMode.Profile:
							{
								_CurrentCard = new ProfileViews.ProfileView(this);
								contentProfile.Children.Add(_CurrentCard);
								contentBorder.Visibility = Visibility.Visible;
							}
							break;
						case ViewMode.Info:
							{
								_CurrentCard = new ProfileViews.InfoView(this);
								contentProfile.Children.Add(_CurrentCard);
								contentBorder.Visibility = Visibility.Visible;
							}
							break;
                        case ViewMode.Export:
                            {
                                _CurrentCard = new ProfileViews.ExportView(this);
                                contentProfile.Children.Add(_CurrentCard);
                                contentBorder.Visibility = Visibility.Visible;
                            }
                            break;
                        case ViewMode.ExportProgress:
                            {
                                _CurrentCard = new ProfileViews.ExportProgressView(this);
                                contentProfile.Children.Add(_CurrentCard);
                                contentBorder.Visibility = Visibility.Visible;
                            }
                            break;
					}

					// A new card gets whatever the list shows as selected, which may be null.
					if (_CurrentCard != null)
					{
						var profile = listBoxProfiles.SelectedItem as CaltaBex.Profile;
						_CurrentCard.CurrentProfile = profile;
					}
				}
			}
		}

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="parent">The MainWindow where the view will be placed.</param>
		public ProfilesView(MainWindow parent)
			: base(parent)
		{
			CurrentView = this;
			InitializeComponent();
			this.DataContext = this;
		}

		/// <summary>
		/// Called when the user selects a profile from another view.
		/// </summary>
		/// <param name="profile">The profile to be selected.</param>
		public override void OnSelectProfile(CaltaBex.Profile profile)
		{
			// Only the card is updated here; the list selection is left unchanged.
			if (_CurrentCard != null)
			{
				_CurrentCard.CurrentProfile = profile;
			}
		}

		/// <summary>
		/// Called when the user selects a profile by its handle.
		/// </summary>
		/// <param name="handle">The handle of the profile to be selected.</param>
		public override void OnSelectProfileHandle(string handle)
		{
			// A null handle, an unknown handle or a profile not in the list all end with nothing
			// selected.
			if (handle == null)
			{
				// Deselect currently selected profile
				listBoxProfiles.SelectedItem = null;
				return;
			}

			var profile = App.CurrentApplication.GetProfile(handle);
			if (profile != null)
			{
				if (listBoxProfiles.Items.Contains(profile))
				{
					listBoxProfiles.SelectedItem = profile;
					return;
				}
			}
			listBoxProfiles.SelectedItem = null;
		}

		/// <summary>
		/// Called when a list of profiles has been loaded.
		/// </summary>
		public override void OnProfilesUpdated()
		{
			if (((MainWindow)this.ParentWindow).HasProfiles)
			{
				var profiles = ((MainWindow)this.ParentWindow).Profiles;
				var handle = App.CurrentApplication.SelectedProfile;

				// For example, 3 profiles show the multiple-count text formatted with 3, while 1
				// uses the single-count text.
				var count = profiles.Length;
				if (count == 1)
				{
					this.ProfileCount.Text = KML.credentialViewCountSingle;
				}
				else
				{
					this.ProfileCount.Text = string.Format(KML.credentialViewCountMultiple, count);
				}

				foreach (var p in profiles)
				{
					if (p != null)
					{
						p.PropertyChanged += ProfilePropertyChanged;
					}
				}

				listBoxProfiles.ItemsSource = ((MainWindow)this.ParentWindow).Profiles;
				// The handle read before ItemsSource was replaced is used to restore the selection
				// in the new list.
				var selected = App.CurrentApplication.GetProfile(handle);
				if (selected != null)
				{
					if (listBoxProfiles.Items.Contains(selected))
					{
						// Select currently selected profile
						listBoxProfiles.SelectedItem = selected;
						return;
					}
				}

				// Deselect currently selected profile
				listBoxProfiles.SelectedItem = null;
			}
			else
			{
				// With no profiles, navigation goes to the NoProfiles page and the list is not
				// touched.
				JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewNavigate(JalriTro.MainWindowPage.NoProfiles));
			}
		}

		/// <summary>
		/// Called from another view to show the profile info card.
		/// </summary>
		public void ShowInfo()
		{
			Mode = ViewMode.Info;
		}

		/// <summary>
		/// Called from another view to show the profile card.
		/// </summary>
		public void ShowProfile()
		{
			Mode = ViewMode.Profile;
		}

		public void ShowExport(string token)
		{
			Mode = ViewMode.Export;
			// ExportView.CurrentView is read only after the Mode change above has created the
			// export card.
			ProfileViews.ExportView.CurrentView.CurrentToken = token;
		}

		private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
		{
			OnProfilesUpdated();
		}

		private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			CurrentView = null;
			// Only Export cancels here; an export in ExportProgress mode is left running.
			if (Mode == ViewMode.Export)
			{
				((MainWindow)ParentWindow).CoreClient.CancelExportProfiles();
			}
		}

		private void ViewPlatforms_Click(object sender, RoutedEventArgs e)
		{
			((MainWindow)ParentWindow).OnViewPlatforms();
		}

		private void ListProfiles_SelectionChanged(object sender, RoutedEventArgs e)
		{
			var profile = listBoxProfiles.SelectedItem as CaltaBex.Profile;
			// In both export modes the setter has created a card, so _CurrentCard is not null
			// here.
			if (Mode == ViewMode.Export || Mode == ViewMode.ExportProgress)
			{
				// Picking a different profile cancels the export and falls through to show that
				// profile; picking the same one keeps the export card.
				if (profile != _CurrentCard.CurrentProfile)
				{
					((MainWindow)ParentWindow).CoreClient.CancelExportProfiles();
				}
				else
				{
					return;
				}
			}

			if (profile != null)
			{
				App.CurrentApplication.SelectedProfile = profile.Handle;
				// If Mode is already Profile, the setter leaves the existing card as it is.
				Mode = ViewMode.Profile;
			}
			else
			{
				App.CurrentApplication.SelectedProfile = null;
				Mode = ViewMode.None;
			}

			((MainWindow)this.ParentWindow).SelectedProfile(profile);
		}

		private void ProfilePropertyChanged(object source, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Only a change to "Image" triggers a redraw; other property names are ignored.
			if (args.PropertyName == "Image")
			{
				this.InvalidateVisual();
			}
		}

		private void AddProfile_Click(object sender, RoutedEventArgs e)
		{
			JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.NewNavigate(JalriTro.MainWindowPage.AddProfile));
		}
	}
}
