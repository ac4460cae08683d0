/*
 * A toast activator made visible to COM under a distinct GUID. Activation always sets Activated,
 * and only the "allow" and "deny" arguments complete the static TaskCompletionSource with true or
 * false, which lets awaiting code continue.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Notifications;

namespace KeyMaker
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NotificationActivator.INotificationActivationCallback))]
    [Guid("D14528B0-FE47-4A1E-B12E-0311C758B01D"), ComVisible(true)]
    public class NotificationActivatorStaging : NotificationActivator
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
                // Completing an already finished task throws, and a null source throws too, so one
                // fresh source must be prepared per toast.
                NotificationReturnResult.SetResult(true);
            }
            else if (invokedArgs == "deny")
            {
                NotificationReturnResult.SetResult(false);
            }
        }
    }
}
