/*
 * Replaces the standard message box with a themed dialog. The constructor only stores the message,
 * buttons and image. Window_Loaded then applies them once the controls exist: it picks a system
 * icon converted to a WPF bitmap, sets the text, sizes the content grid from the measured text
 * height, positions the buttons and centres the window. Each button handler records a
 * MessageBoxResult in Result and sets DialogResult to true, so callers read Result after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GalreTo;
using JalriTro;
using System.Windows.Controls;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for MessageWindow.xaml
    /// </summary>
    public partial class MessageWindow : Window
    {
        /// <summary>
        /// Kept until Window_Loaded, which is where they are applied to the controls.
        /// </summary>
        private MessageBoxButton _Buttons;
        private MessageBoxImage _Image;
        private string _Message;
        private MessageBoxResult _Result;        

        //-------------------------------------------------------------------------
        public MessageBoxResult Result
        {
            // Stays MessageBoxResult.None, the enum's zero value, if the window closes without a
            // button being pressed.
            get { return _Result; }
        }

        //-------------------------------------------------------------------------
        public MessageWindow(string message, MessageBoxButton buttons, MessageBoxImage image)
        {
            _Message = message;
            _Buttons = buttons;
            _Image = image;

            InitializeComponent();
            Icon = App.CurrentApplication.ApplicationIcon;
            
        }

        //-------------------------------------------------------------------------
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Hand, Stop, Exclamation and Asterisk share values with Error, Warning and
            // Information, so they land in these cases too.
            switch (_Image)
            {
                case MessageBoxImage.Information:
                    iconImage.Source = CreateBitmapSourceFromGDIBitmap(System.Drawing.SystemIcons.Information.ToBitmap());
                    break;
                case MessageBoxImage.Warning:
                    iconImage.Source = CreateBitmapSourceFromGDIBitmap(System.Drawing.SystemIcons.Warning.ToBitmap());
                    break;
                case MessageBoxImage.Question:
                    iconImage.Source = CreateBitmapSourceFromGDIBitmap(System.Drawing.SystemIcons.Question.ToBitmap());
                    break;
                case MessageBoxImage.Error:
                    iconImage.Source = CreateBitmapSourceFromGDIBitmap(System.Drawing.SystemIcons.Error.ToBitmap());
                    break;
                case MessageBoxImage.None:
                    iconImage.Visibility = Visibility.Collapsed;
                    // Without an icon, the text is shifted to the left margin and capped at 390
                    // units wide.
                    this.textMessage.Margin = new Thickness(20, 20, 0, 0);
                    this.textMessage.MaxWidth = 390;
                    break;

            }

            textMessage.Text = _Message;

            // Forces a layout pass so ActualHeight reflects the newly assigned text before it is
            // measured.
            textMessage.UpdateLayout();

            // Height is at least 32. For text 20 units high the grid becomes 40 + 32 + 50 = 122,
            // and for text 100 high it becomes 190.
            double textMessageHeight = Math.Max(32, textMessage.ActualHeight);

            gridContent.Height = 40 + textMessageHeight + 50;

            // Buttons are placed after the content height is set. The second UpdateLayout gives
            // Center the final ActualWidth and ActualHeight.
            SetupButtons();

            UpdateLayout();

            Center();
        }

        //-------------------------------------------------------------------------
        // https://stackoverflow.com/questions/1118596/how-to-use-system-windows-forms-icon-errors-informations/5881729#5881729
        // https://social.msdn.microsoft.com/Forums/vstudio/en-US/f0c426ca-b016-45db-b074-5ff8bdc4b2e1/wpf-how-to-show-windowsformshaveouricon?forum=wpf
        public static System.Windows.Media.Imaging.BitmapSource CreateBitmapSourceFromGDIBitmap(System.Drawing.Bitmap bitmap)
        {
            // A null bitmap throws before LockBits is touched.
            if (bitmap == null)
                throw new ArgumentNullException("bitmap");

            var rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);

            // Requesting Format32bppArgb converts whatever the icon bitmap holds into 32-bit
            // pixels. GDI+ stores these pixels in memory as blue, green, red, alpha, which is why
            // Bgra32 is passed below.
            BitmapData bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            try
            {
                // https://learn.microsoft.com/en-us/dotnet/desktop/winforms/advanced/how-to-make-imagelist-transparent?view=netframeworkdesktop-4.8
                // https://codereview.stackexchange.com/questions/18616/system-drawing-to-system-windows-controls-image
                int size = (rect.Width * rect.Height) * 4;

                // BitmapSource.Create copies the pixels out of the locked buffer, so the finally
                // block can unlock the bitmap right after the call returns.
                return BitmapSource.Create(
                    bitmap.Width,
                    bitmap.Height,
                    bitmap.HorizontalResolution,
                    bitmap.VerticalResolution,
                    PixelFormats.Bgra32,
                    null,
                    bitmapData.Scan0,
                    size,
                    bitmapData.Stride);
            }
            finally
            {
                bitmap.UnlockBits(bitmapData);
            }
        }

        //-------------------------------------------------------------------------
        private void SetupButtons()
        {
            // Position counts slots from the right margin. In each case, the button in the highest
            // slot is the default, for example OK in OKCancel.
            switch (_Buttons)
            {
                case MessageBoxButton.OK:
                    SetButton(buttonOK, 0, true);
                    break;

                case MessageBoxButton.OKCancel:
                    SetButton(buttonOK, 1, true);
                    SetButton(buttonCancel, 0, false);
                    break;

                case MessageBoxButton.YesNo:
                    SetButton(buttonYes, 1, true);
                    SetButton(buttonNo, 0, false);
                    break;

                case MessageBoxButton.YesNoCancel:
                    SetButton(buttonYes, 2, true);
                    SetButton(buttonNo, 1, false);
                    SetButton(buttonCancel, 0, false);
                    break;
            }
        }

        //-------------------------------------------------------------------------
        private void SetButton(System.Windows.Controls.Button button, int position, bool defaultButton)
        {
            // The right margin grows by 90 units per slot: slot 0 gives 10, slot 1 gives 100 and
            // slot 2 gives 190.
            button.Margin = new Thickness(0, 0, 10 + 90 * position, 10);
            button.Visibility = Visibility.Visible;
            button.IsDefault = defaultButton;

        }

        //-------------------------------------------------------------------------
        private void Center()
        {
            int x;
            int y;

            // With an owner, the target point is the owner's centre. Without one, it is the centre
            // of the working area of the screen found by CurrentScreen.
            if (Owner != null)
            {
                x = (int)((Owner.Left + (Owner.Left + Owner.ActualWidth)) / 2.0);
                y = (int)((Owner.Top + (Owner.Top + Owner.ActualHeight)) / 2.0);
            }
            else
            {
                // Get the rectangle object that represents the Working Area for the Current Screen
                System.Drawing.Rectangle workingRectangle = CurrentScreen().WorkingArea;

                // The working area is in device pixels; convert its centre to WPF units.
                System.Windows.Point center = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice.Transform(
                    new System.Windows.Point((workingRectangle.Right + workingRectangle.Left) / 2.0,
                                             (workingRectangle.Bottom + workingRectangle.Top) / 2.0));

                x = (int)center.X;  // X center
                y = (int)center.Y;  // Y center
            }
            // Subtracting half the window's own size turns the target centre point into the
            // window's top-left corner.
            x = (int)(x - (this.ActualWidth / 2));
            y = (int)(y - (this.ActualHeight / 2));

            this.Left = x;
            this.Top = y;
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Get the screen the GUI is currently displayed on.
        /// GUI sets WindowStartupLocation = "CenterOwner" which defaults to CenterScreen, which defaults to center on the Primary Desctop Screen.
        /// </summary>
        /// <returns>The current screen.</returns>
        protected System.Windows.Forms.Screen CurrentScreen()
        {
            // Picks the screen that contains the window's current top-left point.
            return Screen.FromPoint(new System.Drawing.Point((int)this.Left, (int)this.Top));
        }

        //-------------------------------------------------------------------------
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            _Result = MessageBoxResult.OK;
            // DialogResult is true for every button, including Cancel and No, so the choice must
            // be read from Result.
            DialogResult = true;
        }

        //-------------------------------------------------------------------------
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            _Result = MessageBoxResult.Cancel;
            DialogResult = true;
        }

        //-------------------------------------------------------------------------
        private void buttonYes_Click(object sender, RoutedEventArgs e)
        {
            _Result = MessageBoxResult.Yes;
            DialogResult = true;
        }

        //-------------------------------------------------------------------------
        private void buttonNo_Click(object sender, RoutedEventArgs e)
        {
            _Result = MessageBoxResult.No;
            DialogResult = true;
        }

    }
}
