/*
 * Builds the app's status icon and shows it in the task tray and on the main window's taskbar
 * entry. ShowIcon is the entry point: it recomputes the DPI multiplier, then updates the tray,
 * then the taskbar. The icons are built lazily and cached in static fields. Each overlay icon is
 * drawn onto _appBitmap, which the AppIcon getter loads. GetIcon reads AppIcon before choosing an
 * overlay, so the bitmap exists before any overlay is composed. The taskbar step uses _appIcon,
 * which the tray step has already loaded. Cached icons and bitmaps keep the DPI multiplier in
 * effect when they were first built.
 */
using EndPointVars = DorraFen.EndPointVars;
using KmClient;
using KmLocalization;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    // Manages the tasktray and taskbar icon that show the current status.
    public class IconMgr
    {
        /// <summary>
        /// Normal shows the plain app icon; GetIcon maps Busy and FoundUpdate to their overlaid
        /// icons.
        /// </summary>
        public enum IconType
        {
            Normal,
            Busy,
            FoundUpdate,
        }

        /// <summary>
        /// Created once, and only when the app window exists; later calls only swap its Icon.
        /// </summary>
        private static NotifyIcon? _notifyIcon;

        static Brush _foundUpdateDefaultBrush = Brushes.Red;

        // The icon is 16x16 if the taskbar is shorter than 32 pixels, 32x32 if not.
        // The display scaling factor is taken into account.
        static int _iconSize = 32;
        /// <summary>
        /// Either 1 or 2, recomputed on every ShowIcon; it scales icon sizes, overlay sizes and the
        /// circle radius.
        /// </summary>
        static int _dpiMultiplier = 1;
        static Icon? _appIcon = null;
        static Bitmap? _appBitmap = null;

        static Bitmap? _taskBarCircle = null;
        static Icon? _foundUpdateIcon = null;
        static Icon? _busyIcon = null;

        public static void ShowIcon(IconType type)
        {
            GetDPIMultiplier();
            ShowTaskTrayIcon(type);
            ShowTaskBarIcon(type);
        }

        static void GetDPIMultiplier()
        {
            // Reset on each call, so a drop in scaling returns the multiplier to 1.
            _dpiMultiplier = 1;

            double dpiScaling = 1.0;
            if (MainWindow.Current == null)
            {
                // Without a main window, a throw-away control is used
                dpiScaling = System.Windows.Media.VisualTreeHelper
                    .GetDpi(new System.Windows.Controls.Control())
                    .PixelsPerDip;
            }
            else
            {
                dpiScaling = System.Windows.Media.VisualTreeHelper.GetDpi(MainWindow.Current).PixelsPerDip;
            }

            // Only scaling of 200% or more doubles sizes; for example, 175% gives PixelsPerDip
            // 1.75 and keeps the multiplier at 1.
            if (dpiScaling >= 2.0)
            {
                _dpiMultiplier = 2;
            }
        }

        /// <summary>
        /// On first access, loads both the icon and the bitmap that overlays are drawn onto; the
        /// multiplier at that moment fixes which bitmap is used for the rest of the run.
        /// </summary>
        static Icon AppIcon
        {
            get
            {
                if (_appIcon == null)
                {
                    BILogging.Log.Write(
                        "IconMgr:AppIcon Loading Icon " + EndPointVars.EndPointVars.IconURI
                    );

                    // The icon is made from the HICON of a bitmap decoded from the resource
                    // stream.
                    using (
                        Stream? stream = Application
                            .GetResourceStream(
                                new Uri(
                                    EndPointVars.EndPointVars.IconURI,
                                    UriKind.RelativeOrAbsolute
                                )
                            )
                            .Stream
                    )
                        _appIcon = Icon.FromHandle(new Bitmap(stream).GetHicon());
                }

                if (_appBitmap == null)
                {
                    BILogging.Log.Write(
                        "IconMgr:AppIcon Loading Icon "
                            + EndPointVars.EndPointVars.ImageURI32
                    );

                    Uri uri;
                    // At multiplier 1 the 32-pixel image is loaded, and at multiplier 2 the
                    // 64-pixel image.
                    if (_dpiMultiplier == 1)
                    {
                        uri = new Uri(
                            EndPointVars.EndPointVars.ImageURI32,
                            UriKind.RelativeOrAbsolute
                        );
                    }
                    else
                    {
                        uri = new Uri(
                            EndPointVars.EndPointVars.ImageURI64,
                            UriKind.RelativeOrAbsolute
                        );
                    }

                    using (Stream? stream = Application.GetResourceStream(uri).Stream)
                    {
                        _appBitmap = new Bitmap(stream);
                    }
                }

                return _appIcon;
            }
        }

        /// <summary>
        /// True only for the staging and production channels; SetTaskTrayIcon then passes a
        /// notify-icon GUID from the endpoint configuration.
        /// </summary>
        static bool UseGuid
        {
            get
            {
                switch (EndPointVars.EndPointVars.Channel)
                {
                    case "staging":
                    case "production":
                        return true;

                    default:
                        return false;
                }
            }
        }

        // Pastes a smaller version of the overlay into the corner of the app
        // image and returns the result as an Icon.
        static Icon ApplyOverlay(Bitmap? bitmap, int size)
        {
            // Recomputes _iconSize before composing so the composite matches the current taskbar.
            SetIconSizeByTaskBarHeight();

            // Scale the overlay to the smaller size
            Bitmap scaledOverlay = new Bitmap(bitmap, size, size);

            // The overlay goes in the bottom-right corner, at offset _iconSize - size; for
            // example, _iconSize 32 and size 22 give an offset of 10, so the overlay covers pixels
            // 10 to 31.
            Bitmap composite = new Bitmap(_iconSize, _iconSize);

            using (Graphics graph = Graphics.FromImage(composite))
            {
                // Draw the background app icon into the whole composite
                Rectangle ImageSize = new Rectangle(
                    new Point(0, 0),
                    new Size(_iconSize, _iconSize)
                );
                // The source and destination rectangles are the same, so the top-left _iconSize
                // square of the app bitmap is copied pixel for pixel without scaling.
                graph.DrawImage(_appBitmap, ImageSize, ImageSize, GraphicsUnit.Pixel);

                // Draw the smaller overlay image inset into the background
                int offset = _iconSize - size;
                Rectangle OverlaySize = new Rectangle(new Point(0, 0), new Size(size, size));
                Rectangle Position = new Rectangle(
                    new Point(offset, offset),
                    new Size(size, size)
                );

                graph.DrawImage(scaledOverlay, Position, OverlaySize, GraphicsUnit.Pixel);
            }

            return Icon.FromHandle(composite.GetHicon());
        }

        /// <summary>
        /// Turns a center and radius into the bounding box FillEllipse expects; for example, center
        /// 10 and radius 6 give a 12x12 box at (4,4).
        /// </summary>
        static void FillCircle(Graphics g, Brush brush, float centerX, float centerY, float radius)
        {
            g.FillEllipse(
                brush,
                centerX - radius,
                centerY - radius,
                radius + radius,
                radius + radius
            );
        }

        /// <summary>
        /// A 20x20 bitmap (40x40 at multiplier 2) with a red circle of radius 6 (12) at its center;
        /// it is cached, so its size is fixed by the multiplier at first access.
        /// </summary>
        public static Bitmap FoundUpdateBitmap
        {
            get
            {
                if (_taskBarCircle == null)
                {
                    _taskBarCircle = new Bitmap(20 * _dpiMultiplier, 20 * _dpiMultiplier);
                    using (Graphics g = Graphics.FromImage(_taskBarCircle))
                    {
                        FillCircle(
                            g,
                            _foundUpdateDefaultBrush,
                            10 * _dpiMultiplier,
                            10 * _dpiMultiplier,
                            6 * _dpiMultiplier
                        );
                    }
                }

                return _taskBarCircle;
            }
        }

        // Draws the app image and a red circle at its far corner, and returns
        // the result as an Icon.
        static Icon ApplyCircleOverlay(int size)
        {
            SetIconSizeByTaskBarHeight();

            Bitmap composite = new Bitmap(_iconSize, _iconSize);

            using (Graphics graph = Graphics.FromImage(composite))
            {
                // Draw the background app icon into the whole composite
                Rectangle ImageSize = new Rectangle(
                    new Point(0, 0),
                    new Size(_iconSize, _iconSize)
                );
                graph.DrawImage(_appBitmap, ImageSize, ImageSize, GraphicsUnit.Pixel);

                // Draw a circle at the "far" corner of the background icon
                int centerOffset = _iconSize - size + size / 2;

                FillCircle(graph, _foundUpdateDefaultBrush, centerOffset, centerOffset, 6 * _dpiMultiplier);
            }
            return Icon.FromHandle(composite.GetHicon());
        }

        static Icon? FoundUpdateIcon
        {
            get
            {
                if (_foundUpdateIcon == null)
                {
                    // Built once, with a 12-pixel corner square scaled by the multiplier.
                    _foundUpdateIcon = ApplyCircleOverlay(12 * _dpiMultiplier);
                }
                return _foundUpdateIcon;
            }
        }

        static Icon? BusyIcon
        {
            get
            {
                if (_busyIcon == null)
                {
                    // The Busy resource image is scaled to 22 pixels (44 at multiplier 2) and
                    // inset into the corner.
                    _busyIcon = ApplyOverlay(Properties.Resources.Busy, 22 * _dpiMultiplier);
                }
                return _busyIcon;
            }
        }

        static void SetIconSizeByTaskBarHeight()
        {
            // Taskbar height is taken as the primary screen height minus the working-area height;
            // for example, 1080 - 1040 = 40 ≥ 32 gives 32. A working area as tall as the screen
            // gives 0, which selects 16.
            _iconSize =
                System
                    .Windows
                    .Forms
                    .Screen
                    .PrimaryScreen
                    .Bounds.Height - System
                    .Windows
                    .Forms
                    .Screen
                    .PrimaryScreen
                    .WorkingArea.Height >= 32
                ? 32
                : 16;
            // At multiplier 2, the example above becomes 64.
            _iconSize *= _dpiMultiplier;
        }

        static void ShowTaskTrayIcon(IconType type)
        {
            (Icon icon, bool useGuid) = GetIcon(type);
            SetTaskTrayIcon(icon, useGuid);
        }

        static (Icon, bool) GetIcon(IconType type)
        {
            // AppIcon is read even for Busy and FoundUpdate, because that load fills _appBitmap,
            // which the overlays draw on.
            Icon icon = AppIcon;

            switch (type)
            {
                case IconType.Busy:
                    icon = BusyIcon;
                    break;
                case IconType.FoundUpdate:
                    icon = FoundUpdateIcon;
                    break;
            }

            return (icon, UseGuid);
        }

        static void SetTaskTrayIcon(Icon icon, bool useGuid)
        {
            // Without an app window nothing is created, and a later ShowIcon tries again.
            if (_notifyIcon == null)
            {
                // If app window does not exist then no status to be shown in tasktray
                if (
                    App.CurrentApplication != null
                    && App.CurrentApplication.AppWindow != null
                )
                {
                    // Stays empty when UseGuid is false.
                    string guid = "";

                    // Select User Or Machine Mode Notification Icon Guid
                    if (!useGuid)
                    {
                        // Channels other than staging and production use no GUID
                    }
                    else if (App.Globals.InstallMode == TelleNex.InstallMode.UserMode)
                    {
                        // User-mode and machine-mode installs read different configuration keys
                        // for the GUID.
                        guid = EndPointVars.EndPointVars.GetValue("ZEROENV_WINDOWS_USER_NOTIFY_ICON");
                    }
                    else
                    {
                        guid = EndPointVars.EndPointVars.GetValue("ZEROENV_WINDOWS_SYSTEM_NOTIFY_ICON");
                    }
                    BILogging.Log.Write("IconMgr:ShowIcon Creating TaskTray Icon.");
                    _notifyIcon = new NotifyIcon(App.CurrentApplication.AppWindow, guid, icon);
                    _notifyIcon.Tip = Localization.appName;
                    _notifyIcon.Show();
                }
                else
                {
                    BILogging.Log.Write(
                        "IconMgr:ShowIcon Application Window not open"
                    );
                }
            }
            else
            {
                BILogging.Log.Write("IconMgr:ShowIcon Updating TaskTray icon");
                _notifyIcon.Icon = icon;
            }
        }

        static void ShowTaskBarIcon(IconType type)
        {
            if (MainWindow.Current != null)
            {
                BILogging.Log.Write("IconMgr:ShowTaskBarIcon Updating MainWindow");
                SetIconSizeByTaskBarHeight();
                // Always uses the plain _appIcon, scaled to _iconSize; the status itself is passed
                // separately through SetTaskBarState.
                MainWindow.Current.Icon = Imaging.CreateBitmapSourceFromHIcon(
                    _appIcon.Handle,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromWidthAndHeight(_iconSize, _iconSize)
                );
                MainWindow.Current.SetTaskBarState(type);
                MainWindow.Current.InvalidateVisual();
                MainWindow.Current.UpdateLayout();
            }
            else
            {
                BILogging.Log.Write(
                    "IconMgr:ShowTaskBarIcon Can't update MainWindow"
                );
            }
        }

        public static void Remove()
        {
            // Does nothing if the tray icon was never created; the field is not cleared, so a
            // later ShowIcon updates this same object.
            _notifyIcon?.Remove();
        }
    }
}
