// Stand-in for the ToastNotifications package (not served by NuGet): the option and notification
// types that KeyMaker's NotificationOptions derives from and names.
using System;

namespace ToastNotifications.Core
{
    public abstract class NotificationBase { }

    public class MessageOptions
    {
        public Action<NotificationBase> NotificationClickAction { get; set; }
        public bool FreezeOnMouseEnter { get; set; }
        public bool UnfreezeOnMouseLeave { get; set; }
    }
}
