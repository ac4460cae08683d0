/*
 * Opens a link, given as a string, Uri or Hyperlink, with the shell's default handler. The
 * parameter is first turned into a URL string, and a blank result does nothing. Launch failures
 * are sent to Sentry and written to the log instead of thrown.
 */
using System;
using System.Windows.Documents;
using System.Windows.Input;
using System.Diagnostics;
using Sentry;
using BILogging;

namespace KeyMaker.Markdown;

public class NavigateToUriCommand : ICommand
{
    public event EventHandler? CanExecuteChanged;

    public void Execute(object? parameter)
    {
        var url = GetUrlFromCommandParameter(parameter);
        try
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                // Shell execute hands the URL to the handler the OS has registered for it, rather
                // than starting it as an executable path.
                var startInfo = new ProcessStartInfo(url) { UseShellExecute = true };

                Process.Start(startInfo);
            }
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            Log.Write($"Failed to open URL ({url}): {ex}");
            // Did not crash, could not navigate - let's silently continue on
        }
    }

    public bool CanExecute(object? parameter)
    {
        // We always allow navigation commands
        return true;
    }

    static string? GetUrlFromCommandParameter(object? parameter)
    {
        // A Hyperlink with no NavigateUri gives null here, so Execute skips it.
        return parameter switch
        {
            string s => s,
            Uri uri => uri.AbsoluteUri,
            Hyperlink hyperlink => hyperlink.NavigateUri?.AbsoluteUri,
            _ => null
        };
    }
}
