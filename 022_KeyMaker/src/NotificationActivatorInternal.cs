/*
 * A toast activator exposed to COM under a separate GUID. When a toast is activated it records
 * that in Activated and, for the "allow" and "deny" arguments, completes the shared static task
 * with true or false.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Notifications;

namespace KeyMaker
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NotificationActivator.INotificationActivationCallback))]
    [Guid("069E7AD7-F0AA-443D-8EC1-DE48784D8D61"), ComVisible(true)]
    public class NotificationActivatorInternal : NotificationActivator
    {
        public static TaskCompletionSource<bool> NotificationReturnResult;
        public static string AppName;
        public static string ToastTag;
        public static string ToastGroup;
        public static Action ShowMainWindow;
        public static bool Activated;

        public override void OnActivated(string invokedArgs, NotificationUserInput userInput, string appUserModelId)
        {
            Activated = true;

            if (invokedArgs == "allow")
            {
                // This fails if NotificationReturnResult is still null or was already completed by
                // an earlier click, so callers must create a new source for each toast.
                NotificationReturnResult.SetResult(true);
            }
            else if (invokedArgs == "deny")
            {
                NotificationReturnResult.SetResult(false);
            }
        }
    }
}
