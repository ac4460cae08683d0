/*
 * A COM-visible toast activator, registered under its own GUID, that turns a click on a toast's
 * "allow" or "deny" button into the result of the static TaskCompletionSource. OnActivated always
 * sets Activated first. Any other argument leaves the task pending.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Notifications;

namespace KeyMaker
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NotificationActivator.INotificationActivationCallback))]
    [Guid("B16E4AE5-F770-4855-8DA1-56F718C2EB2A"), ComVisible(true)]
    public class NotificationActivatorDevel : NotificationActivator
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
                // NotificationReturnResult must be assigned before activation, and SetResult
                // throws if the task has already completed, so each toast needs a fresh source.
                NotificationReturnResult.SetResult(true);
            }
            else if (invokedArgs == "deny")
            {
                NotificationReturnResult.SetResult(false);
            }
        }
    }
}
