/*
 * Message options for a toast that decide what a click does. The three constructors choose the
 * mode: without an extra argument the click does not open the main window, the overload with a
 * bool sets Open, and the overload with a string sets Open and Select and records that profile
 * name. Every constructor routes clicks to OnClicked and freezes the toast while the mouse is over
 * it. OnClicked brings up the main window, and selects the profile if one was given. When nothing
 * is to be opened, a warning or error notification opens the main window and shows the error
 * report form with the stored context.
 */
using System;
using ToastNotifications.Core;

namespace KeyMaker
{
    public class NotificationOptions : MessageOptions
    {
        private bool Select;
        private bool Open;
        private string SelectProfile;
        private KmClient.NotifyIcon.NotifyIconInfoFlags Flags;
        private string Context;

        public NotificationOptions(KmClient.NotifyIcon.NotifyIconInfoFlags flags, string context)
        {
            Open = false;
            Select = false;
            SelectProfile = null;
            Flags = flags;
            Context = context;

            // The same click handler and hover freezing are set in all three constructors. Only
            // the stored mode fields differ between them.
            NotificationClickAction = new Action<NotificationBase>(OnClicked);
            FreezeOnMouseEnter = true;
            UnfreezeOnMouseLeave = true;
        }

        public NotificationOptions(KmClient.NotifyIcon.NotifyIconInfoFlags flags, string context, bool open)
        {
            Open = true;
            Select = false;
            SelectProfile = null;
            Flags = flags;
            Context = context;

            NotificationClickAction = new Action<NotificationBase>(OnClicked);
            FreezeOnMouseEnter = true;
            UnfreezeOnMouseLeave = true;
        }

        public NotificationOptions(KmClient.NotifyIcon.NotifyIconInfoFlags flags, string context, string select)
        {
            Open = true;
            Select = true;
            SelectProfile = select;
            Flags = flags;
            Context = context;

            NotificationClickAction = new Action<NotificationBase>(OnClicked);
            FreezeOnMouseEnter = true;
            UnfreezeOnMouseLeave = true;
        }

        private void OnClicked(NotificationBase notification)
        {
            if (Open)
            {
                if (Select)
                {
                    // If a main window already exists, it is brought forward and the profile is
                    // selected on it directly.
                    if (MainWindow.Current != null)
                    {
                        MainWindow.Current.Activate();

                        MainWindow.Current.SelectProfile(SelectProfile);
                    }
                    else
                    {
                        // With no window to select on, the profile is stored on the application
                        // before a new main window is requested.
                        App.CurrentApplication.SelectedProfile = SelectProfile;

                        JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewMainWindow(JalriTro.MainWindowAction.Open));
                    }
                }
                else
                {
                    JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewMainWindow(JalriTro.MainWindowAction.Open));
                }

            }
            else if ((Flags & (KmClient.NotifyIcon.NotifyIconInfoFlags.WARNING | KmClient.NotifyIcon.NotifyIconInfoFlags.ERROR)) != 0)
            {
                JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.Open);

                MainWindow.Current.ShowErrorReportForm(Context);
            }
        }
    }
}
