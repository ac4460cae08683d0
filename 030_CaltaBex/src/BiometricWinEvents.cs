using System.Diagnostics.Eventing.Reader;
using BILogging;

namespace CaltaBex
{
  public static class BiometricWinEvents
  {

    /// <summary>
    /// Subscribes to events 1605 and 1702 in the Biometrics operational log. StopVerify
    /// unsubscribes by id alone, so the ids must match.
    /// </summary>
    public static void StartVerify()
    {
      // authentication attempt, with an incorrect/non-matching template
      WinEventWatcher.Subscribe(1605, "Microsoft-Windows-Biometrics/Operational", 0, false, VerifyEvent);
      // automatic authentication was successful, PC was left unattended for over an hour, and user has to use password, pin, or BIO to unlock PC
      WinEventWatcher.Subscribe(1702, "Microsoft-Windows-Biometrics/Operational", 0, false, VerifyEvent);
    }

    public static void StopVerify()
    {
      WinEventWatcher.Unsubscribe(1605);
      WinEventWatcher.Unsubscribe(1702);
    }

    /// <summary>
    /// Subscribes to events 1010 and 1015. StopChanged must unsubscribe the same ids.
    /// </summary>
    public static void StartChanged()
    {
      // User's biometric template was changed
      WinEventWatcher.Subscribe(1010, "Microsoft-Windows-Biometrics/Operational", 0, false, ChangedEvent);
      // User's biometric credential was added
      WinEventWatcher.Subscribe(1015, "Microsoft-Windows-Biometrics/Operational", 0, false, ChangedEvent);
    }

    public static void StopChanged()
    {
      WinEventWatcher.Unsubscribe(1010);
      WinEventWatcher.Unsubscribe(1015);
    }

    public static void VerifyEvent(EventRecord eventRecord, string sid)
    {
      // Guards the index, since records may carry fewer properties than expected.
      if (eventRecord.Properties.Count >= 2)
      {
        eventRecord.Properties[1].ToString();
      }
    }

    public static void ChangedEvent(EventRecord eventRecord, string sid)
    {
    }

  }
}
