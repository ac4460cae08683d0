/*
 * A COM-registered toast activator with its own GUID that sets Activated on any activation. It
 * completes the static NotificationReturnResult task with the user's choice only when the invoked
 * argument is exactly "allow" or "deny".
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Notifications;

namespace KeyMaker
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NotificationActivator.INotificationActivationCallback))]
    [Guid("6D3EA5E5-B8F9-44E7-A639-85507AAC8272"), ComVisible(true)]
    public class NotificationActivatorRolling : NotificationActivator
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
                // The source must be non-null when the toast is clicked, and it can complete only
                // once, because a repeated SetResult throws.
                NotificationReturnResult.SetResult(true);
            }
            else if (invokedArgs == "deny")
            {
                NotificationReturnResult.SetResult(false);
            }
        }
    }
}
