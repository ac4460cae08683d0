/*
 * Shows the screen for exporting a credential in V3 mode with a code that the user types or
 * pastes. Keystrokes and pastes do not write the bound properties directly. They are sent as
 * actions to the shared export-credential store, and a store subscription copies the resulting
 * code and token back into InputCode and CurrentToken for binding. That subscription exists only
 * between Loaded and Unloaded. The step 1 subtitle is built in code with a link that opens in the
 * default browser.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using QuavaLin;
using DalriLio;
using ZendaLix;
using ALLATIA;
using BILogging;
using DorraFen.EndPointVars;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using KmLocalization;
using JalriTro;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews.CredentialViews;

public partial class ExportV3View : CardView
{
    private string? _InputCode = "";
    public string? InputCode
    {
        get => _InputCode;
        private set => SetProperty(ref _InputCode, value);
    }

    private string? _CurrentToken;
    public string? CurrentToken
    {
        get => _CurrentToken;
        private set => SetProperty(ref _CurrentToken, value);
    }

    private readonly string _credentialID;

    private IDisposable? _Subscription;

    public ExportV3View(CredentialsView parent) : base(parent)
    {
        InitializeComponent();
        // Requires a selected credential on the parent. Its ID is captured once here and sent
        // later when switching to camera mode.
        _credentialID = parent.SelectedCredential!.ID;
        DataContext = this;

        // Set the Step 1 subtitle with clickable URL
        SetupStep1SubtitleText();
    }

    public void OnTextInput(object sender, TextCompositionEventArgs e)
    {
        // This branch reads the clipboard, so this control text is handled as a paste. Ordinary
        // typed characters go through the loop below instead.
        if (e.ControlText  == "\u0016")
        {
            var text = Clipboard.GetText();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Keeps only letters and digits, at most nine, and uppercases them, so "ab-12 cd 34ef"
            // becomes "AB12CD34E". The whole code is replaced through Set rather than appended.
            var code = new string(text.Where(char.IsLetterOrDigit).Take(9).ToArray()).ToUpperInvariant();
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.NewSet(code)));
            return;
        }

        var s = e.Text;
        foreach (var c in s)
        {
            // A backspace character removes the last code character in the store. Every other
            // character is appended, and any validation is left to the store.
            if (c == 0x08) // Backspace
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.DropLast));
            }
            else
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.NewAppend(c)));
            }
        }
    }

    private IDisposable SubscribeExportCredentialReducer()
    {
        // Repeated identical states are skipped. InputCode changes only while the store is in V3
        // code mode with a code value present, so otherwise it keeps its last value. CurrentToken
        // is set on every emitted state and becomes null when there is no token.
        return NetMap.exportCredentialIStore.SubscribeSkippingRepeats(state =>
        {
            if (state.Mode is ExportCredentialMode.ExportingV3 exportV3 &&
                exportV3.Item is ExportV3Mode.CodeMode codeMode)
            {
                var code = codeMode.Item;
                if (code != null && code.TryGetValue(out var codeState))
                {
                    InputCode = codeState.Code;
                }
            }

            CurrentToken = state.Token.DefaultValue<string?>(null);
        });
    }

    /// <summary>
    /// Rebuilds the subtitle as localized text followed by a link, and clearing first stops
    /// repeated calls from duplicating the inlines. The link points at the configured download URL,
    /// or at a fixed address when that setting is null or empty. The shown text drops the scheme,
    /// so a target with host h and path /p reads h/p.
    /// </summary>
    private void SetupStep1SubtitleText()
    {
        // Get the download URL and create a clickable link
        var r = new System.Uri(string.IsNullOrEmpty(EndPointVars.KeyMakerDownloadURL)
            ? "https://downloads.vendor.example/downloads"
            : EndPointVars.KeyMakerDownloadURL);

        // Display without scheme (https://)
        var displayUrl = r.Host + r.PathAndQuery;

        // Clear existing inlines
        Step1SubtitleText.Inlines.Clear();

        // Add the subtitle text
        Step1SubtitleText.Inlines.Add(new Run(Localization.exportV3Step1Subtitle));

        // Add the clickable link
        var hyperlink = new Hyperlink(new Run(displayUrl))
        {
            NavigateUri = r,
            Foreground = ThemeBrushes.TextLink,
            TextDecorations = null
        };

        // A Hyperlink in a TextBlock outside a navigation host does not open the page by itself,
        // so this handler does it.
        hyperlink.RequestNavigate += DownloadUrl_RequestNavigate;

        // Add underline on hover
        hyperlink.MouseEnter += (s, e) => hyperlink.TextDecorations = TextDecorations.Underline;
        hyperlink.MouseLeave += (s, e) => hyperlink.TextDecorations = null;

        Step1SubtitleText.Inlines.Add(hyperlink);
    }

    private void DownloadUrl_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
        try
        {
            // UseShellExecute hands the address to the shell, so it opens in the default browser.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
        }
        catch (System.Exception ex)
        {
            // A failure is logged rather than thrown, and the event is still marked handled below.
            Log.Write(LogMode.Error, "Failed to open download URL in ExportV3View: " + ex.Message);
        }

        e.Handled = true;
    }

    private void Export_Cancel(object sender, RoutedEventArgs e)
    {
        // The handler only sends the cancel action, and any change of view follows from the store.
        NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExportV3);
    }

    private void CardView_Loaded(object sender, RoutedEventArgs e)
    {
        OnLoaded();
        // Subscribing on Loaded and disposing on Unloaded stops the store from updating the view
        // while it is off screen.
        _Subscription = SubscribeExportCredentialReducer();
    }

    private void CardView_Unloaded(object sender, RoutedEventArgs e)
    {
        _Subscription?.Dispose();
        OnUnloaded();
    }

    private void OpenCamera_Clicked(object sender, RoutedEventArgs e)
    {
        var reducerState = ExportV3Mode.CameraMode;
        // Switches the V3 export to camera mode for the credential ID captured at construction.
        NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewNavigateExportV3(reducerState, _credentialID));
        FocusDirector.FocusElementByAction(FocusAction.KeyRepositoryFirstTextInput);
    }
}
