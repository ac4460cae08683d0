/*
 * A confirmation dialog for deleting a GPG key. It shows the passed key's display info and email
 * through bindings to itself, and it centers over and dims the parent window while it is open.
 * Either button sets Result, restores the parent's opacity and then sets DialogResult, so Result
 * and DialogResult agree when the dialog closes.
 */
using EltaRio.Messaging;
using QuavaLin;
using GalreTo;
using DirectShowLib;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Interaction logic for DeleteGPGKeyPromptModal
    /// </summary>
    public partial class DeleteGPGKeyPromptModal : ThemedWindow
    {
        private bool _Result;
        public DeleteGPGKeyPromptModal(Window parentWindow, GPGKey currentKey)
        {
            InitializeComponent();
            DataContext = this;
            Owner = parentWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Both button handlers set the owner's Opacity back to 1 before closing, which undoes
            // this dimming.
            Owner.Opacity = 0.5;

            CurrentKey = currentKey;
        }

        public bool Result
        {
            get { return _Result; }
        }

        public string Info
        {
            // Info and Email return an empty string when no key was passed, so their bindings show
            // blank text.
            get { return CurrentKey == null ? string.Empty : CurrentKey.DisplayKeyInfo; }
        }

        public string Email
        {
            get { return CurrentKey == null ? string.Empty : CurrentKey.Email; }
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private GPGKey CurrentKey
        {
            get;
            set;
        }

        private void Delete_Clicked(object sender, RoutedEventArgs e)
        {
            _Result = true;
            Owner.Opacity = 1;

            // Setting DialogResult closes the window when it was opened with ShowDialog.
            DialogResult = true;
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            _Result = false;
            Owner.Opacity = 1;

            DialogResult = false;
        }
    }
}
