/*
 * Receives toast activations through COM under its own GUID. It marks Activated, then resolves the
 * static TaskCompletionSource as true for "allow" and false for "deny". Other invocation arguments
 * leave the pending task untouched.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Notifications;

namespace KeyMaker
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NotificationActivator.INotificationActivationCallback))]
    [Guid("CDEC8C55-8350-41C8-B97A-93C0397FC1FC"), ComVisible(true)]
    public class NotificationActivatorProduction : NotificationActivator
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
                // SetResult can complete a given task only once, and a second call throws. The
                // source must be created before the toast is shown.
                NotificationReturnResult.SetResult(true);
            }
            else if (invokedArgs == "deny")
            {
                NotificationReturnResult.SetResult(false);
            }
        }
    }
}
