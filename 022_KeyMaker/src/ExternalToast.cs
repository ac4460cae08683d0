/*
 * Shows an app toast as a Windows toast notification and, when the user activates that
 * notification, turns its arguments back into app actions. Show moves itself onto the dispatcher
 * thread and flattens the toast's markdown into plain text plus hyperlinks. It then adds up to
 * five link buttons and packs the text, icon tag, credential and context into notification
 * arguments, with semicolons escaped. The static constructor hooks the activation handler, which
 * splits the arguments on ';' and restores escaped semicolons. The handler then selects the
 * credential, activates or opens the main window, re-sends the toast as an internal toast, and
 * opens http or https links in the shell.
 */
using static EltaRio.Notifications;
using DalriLio;
using KmLocalization;
using Microsoft.Toolkit.Uwp.Notifications;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Documents;
using System.Windows.Threading;
using KeyMaker.Markdown;
using ToastDuration = Microsoft.Toolkit.Uwp.Notifications.ToastDuration;
using Microsoft.FSharp.Core;

namespace KeyMaker
{
    public static class ExternalToast
    {
        /// <summary>
        /// Show writes arguments under these keys and the activation handler reads them back under
        /// the same keys, so a renamed key on one side stops that value from round-tripping; the
        /// button argument spells out "link=" by hand and must stay equal to ArgumentKeyLink.
        /// </summary>
        private const string ArgumentKeyText = "text";
        private const string ArgumentKeyIcon = "icon";
        private const string ArgumentKeyId = "id";
        private const string ArgumentKeyContext = "context";
        private const string ArgumentKeyOpen = "open";
        private const string ArgumentKeyLink = "link";
        /// <summary>
        /// Stands in for ';' inside argument values, because the activation handler splits the
        /// whole argument string on ';' before it restores this token.
        /// </summary>
        private const string SemicolonEscapeToken = "<<SEMI>>";

        /// <summary>
        /// A static constructor runs once, before the first use of the class, so activations are
        /// only handled once something in the process has touched ExternalToast.
        /// </summary>
        static ExternalToast()
        {
            ToastNotificationManagerCompat.OnActivated += ToastNotificationManagerCompat_OnActivated;
        }

        public static void Show(Toast toast)
        {
            // When called off the UI thread, the method re-runs itself synchronously through
            // Dispatcher.Invoke and returns, so everything below runs only on the dispatcher
            // thread.
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                App.CurrentApplication.Dispatcher.Invoke(() =>
                {
                    Show(toast);
                });

                return;
            }

            // An explicit short or long duration wins; otherwise error toasts stay long and all
            // others short, e.g. an error icon with no duration gives Long and an info icon gives
            // Short.
            ToastDuration duration = toast.Duration switch
            {
                { IsShortDuration: true } => ToastDuration.Short,
                { IsLongDuration: true } => ToastDuration.Long,
                _ => toast.Icon.IsErrorIcon ? ToastDuration.Long : ToastDuration.Short
            };

            // Icons matching none of the four cases give a null title, so the header line below is
            // skipped.
            string title = toast.Icon switch
            {
                { IsInfoIcon: true } => Localization.accessibilityItemToastInfo,
                { IsSuccessIcon: true } => Localization.accessibilityItemToastSuccess,
                { IsWarningIcon: true } => Localization.accessibilityItemToastWarning,
                { IsErrorIcon: true } => Localization.accessibilityItemToastError,
                _ => default
            };

            // Only Paragraph blocks contribute text and links; any other block type from the
            // markdown parser is dropped.
            var textBlocks = Markdown.Markdown.ParseBlocks(toast.Text);
            var plainText = new System.Text.StringBuilder();
            var _links = new List<(string Display, string Link)>();

            foreach(var textBlock in textBlocks)
            {
                if(textBlock is Paragraph elem)
                {
                    var (PlainText, Hyperlinks) = elem.Inlines.ParseInlines();
                    plainText.AppendLine(PlainText);
                    _links.AddRange(Hyperlinks);
                }
            }

            ToastContentBuilder builder = new ToastContentBuilder(); 
            if (TryGetIconImageUri(toast.Icon, out var uri))
            {
                //Set the ToastIcon.
                builder.AddAppLogoOverride(uri, ToastGenericAppLogoCrop.Circle);
            }

            if (!string.IsNullOrEmpty(title))
            {
                //Set the Header
                builder.AddText(title);
            }

            // AppendLine ends each paragraph and line break with Environment.NewLine, which is
            // "\r\n" on Windows, so removing it joins the lines with nothing between them, e.g.
            // paragraphs "Hello" and "world" become "Helloworld".
            plainText.Replace("\r\n", "");
            // Set the Text.
            builder.AddText(plainText.ToString());
            // Windows 10 can have a maximum of 5 buttons in a Toast.
            foreach (var link in ParseLinks(_links).Take(5))
            {
                // ParseLinks removes duplicates before Take(5), so the buttons are five distinct
                // links at most; the link is escaped because it travels inside the same ';'-split
                // argument string.
                builder.AddButton(string.Format(Localization.toastGoToLinkCallToAction, link.Display), ToastActivationType.Foreground, $"link={SanitizeArgument(link.Link)}");
            }

            // Any exception while adding arguments or showing the notification is swallowed, so a
            // failed toast is silent to the caller.
            try
            {
                builder.AddArgument(ArgumentKeyText, SanitizeArgument(toast.Text));
                builder.AddArgument(ArgumentKeyIcon, toast.Icon.Tag);
                // A missing credential or context becomes null; the activation handler discards
                // pairs with empty values, so these keys then come back as absent.
                builder.AddArgument(ArgumentKeyId, toast.Credential.Map(SanitizeArgument).DefaultValue(null));
                builder.AddArgument(ArgumentKeyContext, toast.Context.Map(SanitizeArgument).DefaultValue(null));
                builder.AddArgument(ArgumentKeyOpen, toast.Open);
                builder.SetToastDuration(duration);
                builder.Show();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks the Toast constructor matching the icon and sends a ShowToast action to
        /// toastIStore, attaching Context only when it is non-empty; an icon matching none of the
        /// five branches sends nothing.
        /// </summary>
        private static void SendInternalToast(ToastIcon icon, string text, string context)
        {
            BILogging.Log.Write("ExternalToast User clicked toast. Displaying external toast as an internal toast.");
            if (icon == ToastIcon.ErrorIcon)
            {
                if (!string.IsNullOrEmpty(context))
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewError(text).With(Context: context)));
                }
                else
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewError(text)));
                }
            }
            else if (icon == ToastIcon.InfoIcon)
            {
                if (!string.IsNullOrEmpty(context))
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewInfo(text).With(Context: context)));
                }
                else
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewInfo(text)));
                }
            }
            else if (icon == ToastIcon.WarningIcon)
            {
                if (!string.IsNullOrEmpty(context))
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewWarning(text).With(Context: context)));
                }
                else
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewWarning(text)));
                }
            }
            else if (icon == ToastIcon.SuccessIcon)
            {
                if (!string.IsNullOrEmpty(context))
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewSuccess(text).With(Context: context)));
                }
                else
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.NewSuccess(text)));
                }
            }
            else if (icon == ToastIcon.NoIcon)
            {
                if (!string.IsNullOrEmpty(context))
                {
                    // NoIcon starts from Toast.Empty and sets only the text, so the internal toast
                    // carries no icon.
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.Empty.With(Text: text, Context: context)));
                }
                else
                {
                    JalriTro.NetMap.toastIStore.Send(JalriTro.ToastAction.NewShowToast(Toast.Empty.With(Text: text)));
                }
            }
        }

        /// <summary>
        /// Parses the activation argument by splitting on ';', restoring escaped semicolons,
        /// splitting each piece at its first '=', and dropping pairs with an empty key or value,
        /// e.g. "text=a&lt;&lt;SEMI&gt;&gt;b;icon=4" gives text "a;b" and icon "4"; ToDictionary
        /// throws if the same key appears twice.
        /// </summary>
        private static void ToastNotificationManagerCompat_OnActivated(ToastNotificationActivatedEventArgsCompat e)
        {
            // This method is likely to be called on a separate thread, so move it onto the UI thread.
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                App.CurrentApplication.Dispatcher.Invoke(() =>
                {
                    ToastNotificationManagerCompat_OnActivated(e);
                });

                return;
            }
            // Turning the argument into key-value pairs.
            var parsedArguments = e.Argument.Split(';').Select(RestoreArgument).Select(x => x.Split('=', 2)).Where(xs => xs.Length == 2 && !string.IsNullOrEmpty(xs[0]) && !string.IsNullOrEmpty(xs[1])).ToDictionary(xs => xs[0], xs => xs[1]);
            // Mapping all possible arguments here.
            var text = parsedArguments.GetArgument(ArgumentKeyText);
            // A missing or unparsable icon value falls back to NoIcon.
            var icon = parsedArguments.GetArgument(ArgumentKeyIcon, ParseToastIcon, ToastIcon.NoIcon);
            var id = parsedArguments.GetArgument(ArgumentKeyId);
            var context = parsedArguments.GetArgument(ArgumentKeyContext);
            var link = parsedArguments.GetArgument(ArgumentKeyLink);

            // Without text, no window is opened and no internal toast is sent, but a link argument
            // is still handled below, which is how link buttons work on their own.
            if (string.IsNullOrEmpty(text))
            {
                BILogging.Log.Write("ExternalToast User clicked toast, but no text is available.");
            }
            else
            {
                // The credential is selected before the window is opened or activated.
                if (!string.IsNullOrEmpty(id))
                {
                    BILogging.Log.Write($"ExternalToast Selecting credential {id}");
                    JalriTro.NetMap.credentialsIStore.Send(JalriTro.CredentialsAction.NewSelectCredential(id));
                }

                // If the MainWindow is open, we should just give it focus. Otherwise, open the MainWindow
                if (MainWindow.Current != null && !MainWindow.Current.IsActive)
                {
                    MainWindow.Current.Activate();
                }
                else
                {
                    // Reached both when no MainWindow exists and when the current one is already
                    // active.
                    BILogging.Log.Write("ExternalToast Opening MainWindow.");
                    JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.Open);
                }

                // If we got the arguments of the toast, we can try to show an internal toast.
                SendInternalToast(icon, text, context);
            }

            if (!string.IsNullOrEmpty(link))
            {
                if (Uri.TryCreate(link, UriKind.Absolute, out Uri linkUri)
                    && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(linkUri.AbsoluteUri) { UseShellExecute = true });
                }
                else
                {
                    BILogging.Log.Write("ExternalToast Ignoring link with unsupported scheme.");
                }
            }
        }
        
        /// <summary>
        /// Null passes through as null because of the ?. operator.
        /// </summary>
        private static string SanitizeArgument(string argument) => argument?.Replace(";", SemicolonEscapeToken);

        private static string RestoreArgument(string sanitized) => sanitized?.Replace(SemicolonEscapeToken, ";");

        /// <summary>
        /// Walks the inline tree depth-first with a stack seeded in reverse, so pops follow
        /// document order. Runs add text, Spans push their children in place, and LineBreaks add a
        /// newline. Hyperlinks become (display, link) pairs with the link taken from
        /// CommandParameter. Other inline types are ignored.
        /// </summary>
        private static (string PlainText, List<(string Display, string Link)> HyperLinks) ParseInlines(this IEnumerable<Inline> inlines)
        {
            var plainText = new System.Text.StringBuilder();
            var hyperLinks = new List<(string Display, string Link)>();
            var inlinesReversed = new Stack<Inline>(inlines.Reverse());

            // Decompose Inlines into plain text
            while (inlinesReversed.Count > 0)
            {
                var inlineNext = inlinesReversed.Pop();
                switch (inlineNext)
                {
                    case Run elem:
                        plainText.Append(elem.Text);
                        break;

                    // Hyperlink derives from Span in WPF, so this case must come before the Span
                    // case or links would be flattened into plain text; a link's own text is not
                    // added to plainText and only shows up as a button label.
                    case Hyperlink elem:

                        // Convert Link's elements to series of Run elements, identifying many levels to resolve.
                        var innerRunsText = new System.Text.StringBuilder();
                        // Only Runs and nested Spans contribute to the display text; line breaks
                        // or other inlines inside a link are skipped.
                        var innerInlinesReversed = new Stack<Inline>(elem.Inlines.Reverse());
                        while (innerInlinesReversed.Count > 0)
                        {
                            var inlineInner = innerInlinesReversed.Pop();
                            if(inlineInner is Run innerRun)
                            {
                                innerRunsText.Append(innerRun.Text);
                            }
                            else if(inlineInner is Span innerSpan)
                            {
                                foreach (var inline in innerSpan.Inlines.Reverse())
                                {
                                    innerInlinesReversed.Push(inline);
                                }
                            }
                        }

                        var displayText = innerRunsText.ToString();
                        var linkText = elem.CommandParameter?.ToString();

                        // When the display is exactly the same as the link, replace it with an empty string.
                        if (displayText == linkText)
                        {
                            displayText = "";
                        }

                        // If the link text is not valid, then we should continue to the next one.
                        if (string.IsNullOrEmpty(linkText))
                        {
                            // This break leaves the switch, not the loop, so a link with no target
                            // is skipped and parsing continues with the next inline.
                            break;
                        }

                        hyperLinks.Add((displayText, linkText));
                        break;

                    // If it's a Span, we need to explore the Span for Inlines, which could include Runs or Links.
                    case Span elem:
                        foreach (var inline in elem.Inlines.Reverse())
                        {
                            inlinesReversed.Push(inline);
                        }
                        break;
                    // If it's a Line Break, finish this line by adding a new LF to the plain text and continue parsing Inlines.
                    case LineBreak _:
                        plainText.AppendLine();
                        break;

                }
            }

            return (plainText.ToString(), hyperLinks);
        }

        private static IEnumerable<(string Link, string Display)> ParseLinks(IEnumerable<(string, string)> links)
        {
            var uniqueLinks = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            foreach (var (dis, lnk) in links)
            {
                // Skip empty links and links that start with file://.
                if (!string.IsNullOrWhiteSpace(lnk) && !lnk.StartsWith("file://", StringComparison.InvariantCultureIgnoreCase))
                {
                    // This is a legacy fix that may not have to happen anymore, but we do not know how many senders from the cloud
                    // had the issue of no scheme being set.
                    var sanitizedLink = lnk.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) || lnk.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase) ? lnk : $"https://{lnk}";

                    // Because && short-circuits, a link that fails Uri.TryCreate is never added to
                    // the set, so it cannot block a later valid copy.
                    if (Uri.TryCreate(sanitizedLink, UriKind.Absolute, out Uri uri) && uniqueLinks.Add(sanitizedLink))
                    {
                        var domain = uri.Host.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase) ? uri.Host.Substring("www.".Length) : uri.Host;
                        var display = string.IsNullOrWhiteSpace(dis) ? domain : dis.Trim();

                        yield return (sanitizedLink, display);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the fallback when the key is absent or when parse throws, so a malformed value
        /// never escapes the activation handler as an exception.
        /// </summary>
        private static T GetArgument<T>(this IReadOnlyDictionary<string, string> arguments, string key, Func<string, T> parse, T fallback = default)
        {
            if (arguments.TryGetValue(key, out string value))
            {
                try
                {
                    return parse(value);
                }
                catch
                {
                    return fallback;
                }
            }
            return fallback;
        }

        private static string GetArgument(this IReadOnlyDictionary<string, string> arguments, string key, string fallback = null) => arguments.GetArgument(key, s => s, fallback);

        /// <summary>
        /// Reads back the icon argument written from toast.Icon.Tag; 1 to 4 map to info, success,
        /// warning and error, and any other number or non-numeric text gives NoIcon.
        /// </summary>
        private static ToastIcon ParseToastIcon(string text)
        {
            if (int.TryParse(text, out int number))
            {
                return number switch
                {
                    1 => ToastIcon.InfoIcon,
                    2 => ToastIcon.SuccessIcon,
                    3 => ToastIcon.WarningIcon,
                    4 => ToastIcon.ErrorIcon,
                    _ => ToastIcon.NoIcon,
                };
            }
            return ToastIcon.NoIcon;
        }

        /// <summary>
        /// Uses the Images folder beside the entry assembly, and opening the file as a Bitmap
        /// (disposed at once) checks that it exists and loads; any failure returns false, and Show
        /// then adds no app logo.
        /// </summary>
        private static bool TryGetIconImageUri(ToastIcon icon, out Uri uri)
        {
            // Only these icon types are supported, all others are ignored.
            var assetFilename = icon switch
            {
                { IsInfoIcon: true } => "toast_info.png",
                { IsSuccessIcon: true } => "toast_success.png",
                { IsWarningIcon: true } => "toast_warning.png",
                { IsErrorIcon: true } => "toast_error.png",
                _ => default
            };

            // Fail if unsupported icon type.
            if (assetFilename == null)
            {
                uri = default;
                return false;
            }

            // The icons are installed in a separate path than .\KeyMaker\Images. We use Assembly.Location since it should always
            // be installed in the same directory as KeyMaker.exe.
            var executableDir = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            var assetPath = System.IO.Path.Combine(executableDir, "Images", assetFilename);

            try
            {
                using (var image = new System.Drawing.Bitmap(assetPath))
                {
                    uri = new Uri(assetPath);

                    return true;
                }
            }
            catch
            {
                uri = default;
                return false;
            }
        }
    }
}
