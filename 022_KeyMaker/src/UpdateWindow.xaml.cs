/*
 * A themed window announcing an available release. It compares the offered version with the
 * running one and renders the release notes from Markdown into a flow document. Contents are built
 * when the window loads and again whenever UpdateRelease swaps in a different release. The install
 * button reports true through DialogResult, while the reminder and close buttons report false. The
 * custom chrome also opens the system menu from the icon and lets the window be dragged.
 */
using GalreTo;
using TelleNex;
using KmLocalization;
using KeyMaker.Markdown;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Win32 = CaltaBex.Win32;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for UpdateWindow.xaml
    /// </summary>
    public partial class UpdateWindow : ThemedWindow
    {
        /// <summary>
        /// Public so XAML bindings can read them through DataContext, and read by UpdateContents
        /// each time it rebuilds.
        /// </summary>
        public ManifestRelease _Release;
        public Version _Version;

        public IntPtr Handle
        {
            get
            {
                // Creates a new interop helper on every call. Before the native window exists,
                // this returns IntPtr.Zero.
                return new WindowInteropHelper(this).Handle;
            }
        }

        public UpdateWindow(ManifestRelease release, Version version)
        {
            _Release = release;
            _Version = version;

            InitializeComponent();

            Icon = App.CurrentApplication.ApplicationIcon;
            UpdateIcon.Source = App.CurrentApplication.ApplicationImage256;
            // The window is its own binding source. The text and notes are not filled in here but
            // on Loaded.
            DataContext = this;
        }

        public void UpdateRelease(ManifestRelease release, Version version)
        {
            _Release = release;
            _Version = version;

            // Rebuilds immediately, so an open window shows the new release without reloading.
            UpdateContents();
        }

        private void UpdateContents()
        {
            // A new converter is configured on each rebuild. Headings 1 to 4 step down from 28 to
            // 16 points, each with a line height equal to its font size, body text is 12 points,
            // and links are green and underlined.
            var markdown = new Markdown.Markdown();
            markdown.Heading1Style = new Style(typeof(Paragraph));
            markdown.Heading1Style.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.Heading1Style.Setters.Add(new Setter(TextBlock.FontSizeProperty, 28.0));
            markdown.Heading1Style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.SemiBold));
            markdown.Heading1Style.Setters.Add(new Setter(TextBlock.LineHeightProperty, 28.0));

            markdown.Heading2Style = new Style(typeof(Paragraph));
            markdown.Heading2Style.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.Heading2Style.Setters.Add(new Setter(TextBlock.FontSizeProperty, 24.0));
            markdown.Heading2Style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.SemiBold));
            markdown.Heading2Style.Setters.Add(new Setter(TextBlock.LineHeightProperty, 24.0));

            markdown.Heading3Style = new Style(typeof(Paragraph));
            markdown.Heading3Style.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.Heading3Style.Setters.Add(new Setter(TextBlock.FontSizeProperty, 20.0));
            markdown.Heading3Style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.SemiBold));
            markdown.Heading3Style.Setters.Add(new Setter(TextBlock.LineHeightProperty, 20.0));

            markdown.Heading4Style = new Style(typeof(Paragraph));
            markdown.Heading4Style.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.Heading4Style.Setters.Add(new Setter(TextBlock.FontSizeProperty, 16.0));
            markdown.Heading4Style.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.SemiBold));
            markdown.Heading4Style.Setters.Add(new Setter(TextBlock.LineHeightProperty, 16.0));

            markdown.DocumentStyle = new Style(typeof(FlowDocument));
            markdown.DocumentStyle.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.DocumentStyle.Setters.Add(new Setter(TextBlock.FontSizeProperty, 12.0));
            markdown.DocumentStyle.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Normal));
            markdown.DocumentStyle.Setters.Add(new Setter(TextBlock.LineHeightProperty, 12.0));

            markdown.LinkStyle = new Style(typeof(Hyperlink));
            markdown.LinkStyle.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Green));
            markdown.LinkStyle.Setters.Add(new Setter(TextBlock.FontFamilyProperty, new FontFamily("Segoe UI")));
            markdown.LinkStyle.Setters.Add(new Setter(TextBlock.FontSizeProperty, 12.0));
            markdown.LinkStyle.Setters.Add(new Setter(TextBlock.TextDecorationsProperty, TextDecorations.Underline));
            markdown.LinkStyle.Setters.Add(new Setter(TextBlock.FontWeightProperty, FontWeights.Normal));

            // The localized message receives the offered version first and the running version
            // second. For example, offered 2.1.0 and running 2.0.0 fill the first and second
            // placeholders.
            Version version = App.AppVersion;

            labelVersion.Text = String.Format(Localization.updateWindowMessage, _Version.ToString(), version.ToString());
            // The release notes are expected in Markdown and become the FlowDocument shown in the
            // description box.
            textDescription.Document = markdown.Transform(_Release.Notes);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateContents();
        }

        private void buttonReminder_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void buttonInstall_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void AppIcon_Clicked(object sender, RoutedEventArgs e)
        {
            // The mouse position is converted to screen coordinates because TrackPopupMenu places
            // the menu in screen space.
            Point pointInWindow = Mouse.GetPosition(this);
            Point pointInScreen = this.PointToScreen(pointInWindow);

            // TPM_RETURNCMD makes the call return the chosen command ID instead of posting it, and
            // 0 means the menu was dismissed.
            int result = Win32.TrackPopupMenu(Win32.GetSystemMenu(Handle, false), Win32.TPM_LEFTALIGN | Win32.TPM_LEFTBUTTON | Win32.TPM_RETURNCMD, (int)pointInScreen.X, (int)pointInScreen.Y, 0, Handle, IntPtr.Zero);
            if (result != 0)
            {
                // The chosen system command, such as move or close, is sent back to the window as
                // WM_SYSCOMMAND so that Windows carries it out.
                Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, (IntPtr)result, IntPtr.Zero);
            }
        }

        private void Close_Clicked(object sender, RoutedEventArgs e)
        {
            // Reports the same result as the reminder button, so the caller treats closing as
            // declining for now.
            DialogResult = false;

            Close();
        }

        private void ThemedWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
