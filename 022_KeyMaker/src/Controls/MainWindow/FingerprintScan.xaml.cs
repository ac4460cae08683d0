/*
 * Shows a fingerprint scan's progress by making exactly one of eight image elements visible: an
 * empty image, three success stages, three failed stages and a full image. Setting
 * FingerprintPercentage or FingerprintFailed stores the value in a private field. Only when the
 * value actually changes does it call UpdateImages, which reads both fields and picks the image
 * from the percentage band and the failed flag. The Loaded handler calls the same method so the
 * starting state of 0 and not failed gets drawn, since the setters skip assignments that match the
 * current value.
 */
using System.Windows;
using System.Windows.Controls;

using GalreTo;

namespace KeyMaker.Controls.MainWindow
{
    /// <summary>
    /// Interaction logic for FingerprintScan.xaml
    /// </summary>
    public partial class FingerprintScan : ThemedUserControl
    {
        #region Public Variables

        /// <summary>
        /// Progress in percent. No range is enforced, so negative values display like 0 and values
        /// above 100 display like 100. Assigning the same value again does not redraw.
        /// </summary>
        public int FingerprintPercentage
        {
            get
            {
                return _Percentage;
            }
            set
            {
                if (_Percentage != value)
                {
                    _Percentage = value;
                    // Redraws with the new percentage and the current failed flag, so the two
                    // properties can be set in either order.
                    UpdateImages();
                }
            }
        }

        /// <summary>
        /// Switches between the success and failed image sets for the three middle bands; the empty
        /// and full images look the same in both states.
        /// </summary>
        public bool FingerprintFailed
        {
            get
            {
                return _Failed;
            }
            set
            {
                if (_Failed != value)
                {
                    _Failed = value;
                    UpdateImages();
                }
            }
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Backing fields read by UpdateImages; their defaults lead to the empty image once the
        /// control loads.
        /// </summary>
        int _Percentage = 0;

        bool _Failed = false;

        #endregion

        #region Constructors

        public FingerprintScan()
        {
            // Load XAML file
            InitializeComponent();

            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Draws the initial state, because with default values no setter has yet triggered
        /// UpdateImages.
        /// </summary>
        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Update UI
            UpdateImages();
        }

        /// <summary>
        /// Maps percentage and failed flag to a single visible image by testing bands from low to
        /// high: below 25, 25 to 49, 50 to 74, 75 to 99, and 100 or more. Every branch sets all
        /// eight elements, so whatever was shown before is hidden. For example, 60 with the failed
        /// flag set ends in the 50 to 74 branch and shows only failed_50; 60 without it shows
        /// success_50.
        /// </summary>
        private void UpdateImages()
        {
            // Check if failed
            if (_Failed == true)
            {
                // Below 25 the failed state still shows the plain empty image; there is no failed
                // stage for this band.
                if (_Percentage < 25)
                {
                    empty.Visibility = Visibility.Visible;
                    success_25.Visibility = Visibility.Hidden;
                    success_50.Visibility = Visibility.Hidden;
                    success_75.Visibility = Visibility.Hidden;
                    full.Visibility = Visibility.Hidden;
                    failed_25.Visibility = Visibility.Hidden;
                    failed_50.Visibility = Visibility.Hidden;
                    failed_75.Visibility = Visibility.Hidden;
                }
                else
                {
                    if (_Percentage < 50)
                    {
                        empty.Visibility = Visibility.Hidden;
                        success_25.Visibility = Visibility.Hidden;
                        success_50.Visibility = Visibility.Hidden;
                        success_75.Visibility = Visibility.Hidden;
                        full.Visibility = Visibility.Hidden;
                        failed_25.Visibility = Visibility.Visible;
                        failed_50.Visibility = Visibility.Hidden;
                        failed_75.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        if (_Percentage < 75)
                        {
                            empty.Visibility = Visibility.Hidden;
                            success_25.Visibility = Visibility.Hidden;
                            success_50.Visibility = Visibility.Hidden;
                            success_75.Visibility = Visibility.Hidden;
                            full.Visibility = Visibility.Hidden;
                            failed_25.Visibility = Visibility.Hidden;
                            failed_50.Visibility = Visibility.Visible;
                            failed_75.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // 75 to 99 while failed shows the last failed stage; reaching 100
                            // moves to the full image below.
                            if (_Percentage < 100)
                            {
                                empty.Visibility = Visibility.Hidden;
                                success_25.Visibility = Visibility.Hidden;
                                success_50.Visibility = Visibility.Hidden;
                                success_75.Visibility = Visibility.Hidden;
                                full.Visibility = Visibility.Hidden;
                                failed_25.Visibility = Visibility.Hidden;
                                failed_50.Visibility = Visibility.Hidden;
                                failed_75.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                // At 100 or more the full image is shown even though the scan is
                                // marked failed.
                                empty.Visibility = Visibility.Hidden;
                                success_25.Visibility = Visibility.Hidden;
                                success_50.Visibility = Visibility.Hidden;
                                success_75.Visibility = Visibility.Hidden;
                                full.Visibility = Visibility.Visible;
                                failed_25.Visibility = Visibility.Hidden;
                                failed_50.Visibility = Visibility.Hidden;
                                failed_75.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                }
            }
            else
            {
                // Success path: the same bands as above, using the success_ images for the middle
                // three.
                if (_Percentage < 25)
                {
                    empty.Visibility = Visibility.Visible;
                    success_25.Visibility = Visibility.Hidden;
                    success_50.Visibility = Visibility.Hidden;
                    success_75.Visibility = Visibility.Hidden;
                    full.Visibility = Visibility.Hidden;
                    failed_25.Visibility = Visibility.Hidden;
                    failed_50.Visibility = Visibility.Hidden;
                    failed_75.Visibility = Visibility.Hidden;
                }
                else
                {
                    if (_Percentage < 50)
                    {
                        empty.Visibility = Visibility.Hidden;
                        success_25.Visibility = Visibility.Visible;
                        success_50.Visibility = Visibility.Hidden;
                        success_75.Visibility = Visibility.Hidden;
                        full.Visibility = Visibility.Hidden;
                        failed_25.Visibility = Visibility.Hidden;
                        failed_50.Visibility = Visibility.Hidden;
                        failed_75.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        if (_Percentage < 75)
                        {
                            empty.Visibility = Visibility.Hidden;
                            success_25.Visibility = Visibility.Hidden;
                            success_50.Visibility = Visibility.Visible;
                            success_75.Visibility = Visibility.Hidden;
                            full.Visibility = Visibility.Hidden;
                            failed_25.Visibility = Visibility.Hidden;
                            failed_50.Visibility = Visibility.Hidden;
                            failed_75.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // 75 to 99 on success shows the last stage before full.
                            if (_Percentage < 100)
                            {
                                empty.Visibility = Visibility.Hidden;
                                success_25.Visibility = Visibility.Hidden;
                                success_50.Visibility = Visibility.Hidden;
                                success_75.Visibility = Visibility.Visible;
                                full.Visibility = Visibility.Hidden;
                                failed_25.Visibility = Visibility.Hidden;
                                failed_50.Visibility = Visibility.Hidden;
                                failed_75.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                // At 100 or more, including values above 100, only the full image
                                // is visible.
                                empty.Visibility = Visibility.Hidden;
                                success_25.Visibility = Visibility.Hidden;
                                success_50.Visibility = Visibility.Hidden;
                                success_75.Visibility = Visibility.Hidden;
                                full.Visibility = Visibility.Visible;
                                failed_25.Visibility = Visibility.Hidden;
                                failed_50.Visibility = Visibility.Hidden;
                                failed_75.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
