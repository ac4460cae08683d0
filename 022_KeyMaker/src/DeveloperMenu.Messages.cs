using System.Windows;

namespace KeyMaker;

public static partial class DeveloperMenu
{
    /// <summary>
    /// Shows the smart card the service created, with its values also put on the clipboard to copy.
    /// </summary>
    private static void ShowCopyableMessage(string containerName, string instanceId, string reader, string pivDeviceId, string title)
    {
        var text = $"Container: {containerName}\nInstance: {instanceId}\nReader: {reader}\nPIV device: {pivDeviceId}";
        Clipboard.SetText(text);
        MessageBox.Show(text + "\n\n(copied to the clipboard)", title, MessageBoxButton.OK, MessageBoxImage.Information);
    }
}
