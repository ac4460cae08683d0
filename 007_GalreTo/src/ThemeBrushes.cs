/*
 * Builds the WPF brushes for a light or dark theme: a few are copied from the Windows system
 * colors via Themes.UISettings, and the rest are parsed from hex strings, many chosen by mode.
 * UpdateTheme records the mode, lets the virtual UpdateBrushes rebuild every brush property, and
 * then raises PropertyChanged for each public property so that bindings read the new brushes. The
 * Theme* accessors store nothing of their own. They pick among the stored accent shades using the
 * recorded mode, so they give consistent results only after UpdateTheme has run at least once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Windows.UI.ViewManagement;
using Color = System.Windows.Media.Color;

namespace GalreTo
{

    public class ThemeBrushes : INotifyPropertyChanged
    {

        /// <summary>
        /// One converter instance is reused for every hex string parsed in UpdateBrushes.
        /// </summary>
        private readonly BrushConverter _BrushConverter = new();
        /// <summary>
        /// This is false until UpdateTheme sets it, so before that the Theme* getters behave as if
        /// the theme were dark.
        /// </summary>
        private bool _IsThemeLight;

        #region Classic Properties

        /// <summary>
        /// Brush properties stay null until UpdateBrushes first assigns them. The protected setter
        /// lets derived classes assign their own brushes in an UpdateBrushes override.
        /// </summary>
        public virtual Brush Background { get; protected set; }
        public virtual Brush Foreground { get; protected set; }
        public virtual Brush Window { get; protected set; }
        public virtual Brush Hover { get; protected set; }
        public virtual Brush Error { get; protected set; }

        public virtual Brush AccentDark3 { get; protected set; }
        public virtual Brush AccentDark2 { get; protected set; }
        public virtual Brush AccentDark1 { get; protected set; }
        public virtual Brush Accent { get; protected set; }
        public virtual Brush AccentLight1 { get; protected set; }
        public virtual Brush AccentLight2 { get; protected set; }
        public virtual Brush AccentLight3 { get; protected set; }
        public virtual Brush TextLink { get; protected set; }
        /// <summary>
        /// These pass through unchanged in both modes, unlike the accent accessors below.
        /// </summary>
        public virtual Brush ThemeBackground
        {
            get { return Background; }
        }
        public virtual Brush ThemeForeground
        {
            get { return Foreground; }
        }
        public virtual Brush ThemeAccentDark3
        {
            // In a dark theme the dark and light shades trade places. With _IsThemeLight false,
            // ThemeAccentDark3 returns AccentLight3, and with it true it returns AccentDark3.
            get { return _IsThemeLight ? AccentDark3 : AccentLight3; }
        }
        public virtual Brush ThemeAccentDark2
        {
            get { return _IsThemeLight ? AccentDark2 : AccentLight2; }
        }
        public virtual Brush ThemeAccentDark1
        {
            get { return _IsThemeLight ? AccentDark1 : AccentLight1; }
        }
        public virtual Brush ThemeAccent
        {
            get { return Accent; }
        }
        public virtual Brush ThemeAccentLight1
        {
            // This mirrors ThemeAccentDark1. With _IsThemeLight false it returns AccentDark1.
            get { return _IsThemeLight ? AccentLight1 : AccentDark1; }
        }
        public virtual Brush ThemeAccentLight2
        {
            get { return _IsThemeLight ? AccentLight2 : AccentDark2; }
        }
        public virtual Brush ThemeAccentLight3
        {
            get { return _IsThemeLight ? AccentLight3 : AccentDark3; }
        }

        #endregion

        #region Redesign Properties

        /// <summary>
        /// These are filled in the same UpdateBrushes pass as the classic set, so both sets are
        /// always rebuilt together.
        /// </summary>
        public virtual Brush BaseColor1 { get; protected set; }
        public virtual Brush BaseColor2 { get; protected set; }
        public virtual Brush BaseColor3 { get; protected set; }
        public virtual Brush BaseColor4 { get; protected set; }
        public virtual Brush BaseColor5 { get; protected set; }
        public virtual Brush BaseColor6 { get; protected set; }
        public virtual Brush BaseColor7 { get; protected set; }
        public virtual Brush BaseColor8 { get; protected set; }
        public virtual Brush Primary { get; protected set; }
        public virtual Brush PrimaryHover { get; protected set; }
        public virtual Brush Destructive { get; protected set; }
        public virtual Brush DestructiveHover { get; protected set; }
        public virtual Brush Grayed { get; protected set; }
        public virtual Brush Disabled { get; protected set; }
        public virtual Brush Success { get; protected set; }
        public virtual Brush SuccessAccent { get; protected set; }
        public virtual Brush Warning { get; protected set; }
        public virtual Brush WarningAccent { get; protected set; }
        public virtual Brush Danger { get; protected set; }
        public virtual Brush DangerHover { get; protected set; }
        public virtual Brush DangerSurface { get; protected set; }

        #endregion

        public event PropertyChangedEventHandler? PropertyChanged;

        public void UpdateTheme(bool isThemeLight)
        {
            // The flag is set before notifications go out, so any Theme* getter read by a binding
            // handler already sees the new mode.
            _IsThemeLight = isThemeLight;
            // The brushes are rebuilt before notifying, so listeners never read the previous
            // mode's brushes after the event.
            UpdateBrushes(isThemeLight);

            // GetType() reflects on the runtime type, so the properties of a subclass are
            // included. Computed Theme* properties have no setter of their own, and this loop is
            // what makes them notify at all.
            foreach (var property in GetType().GetProperties())
            {
                NotifyPropertyChanged(property.Name);
            }
        }

        /// <summary>
        /// The system-colored brushes ignore isThemeLight and take whatever Windows reports. The
        /// hex-based brushes are either fixed or picked with the light value first and the dark
        /// value second.
        /// </summary>
        protected virtual void UpdateBrushes(bool isThemeLight)
        {
            Foreground = GetSystemThemedBrush(UIColorType.Foreground);
            Background = GetSystemThemedBrush(UIColorType.Background);

            AccentLight1 = GetSystemThemedBrush(UIColorType.AccentLight1);
            AccentLight2 = GetSystemThemedBrush(UIColorType.AccentLight2);
            AccentLight3 = GetSystemThemedBrush(UIColorType.AccentLight3);
            Accent = GetSystemThemedBrush(UIColorType.Accent);

            AccentDark1 = GetSystemThemedBrush(UIColorType.AccentDark1);
            AccentDark2 = GetSystemThemedBrush(UIColorType.AccentDark2);
            AccentDark3 = GetSystemThemedBrush(UIColorType.AccentDark3);

            // Error, Destructive, DestructiveHover, TextLink, Disabled, Success and the Warning
            // pair use the same hex in both modes.
            Error = GetManuallyThemedBrush("#D32222");

            // Buttons
            Destructive = GetManuallyThemedBrush("#D32222");
            DestructiveHover = GetManuallyThemedBrush("#B20D0D");
            TextLink = GetManuallyThemedBrush("#1D88EC");

            // Status 
            Disabled = GetManuallyThemedBrush("#BBBBBB");
            Success = GetManuallyThemedBrush("#D0F0A8");
            SuccessAccent = GetManuallyThemedBrush("#6EAE1E");

            Warning = GetManuallyThemedBrush("#E8D264");
            WarningAccent = GetManuallyThemedBrush("#b0a010");

            // Eight-digit strings carry alpha first, as #AARRGGBB. Six-digit strings produce
            // opaque brushes.
            Danger = GetManuallyThemedBrush(isThemeLight ? "#FFD32222" : "#FFE99090");
            DangerHover = GetManuallyThemedBrush(isThemeLight ? "#FFB01C1C" : "#0AE99090");
            DangerSurface = GetManuallyThemedBrush(isThemeLight ? "#FFFFECEC" : "#FFE99090");

            BaseColor1 = GetManuallyThemedBrush(isThemeLight ? "#1C1C1C" : "#E0E0E0");
            BaseColor2 = GetManuallyThemedBrush(isThemeLight ? "#383838" : "#C4C4C4");
            BaseColor3 = GetManuallyThemedBrush(isThemeLight ? "#545454" : "#A8A8A8");
            BaseColor4 = GetManuallyThemedBrush(isThemeLight ? "#707070" : "#8C8C8C");
            BaseColor5 = GetManuallyThemedBrush(isThemeLight ? "#8C8C8C" : "#707070");
            BaseColor6 = GetManuallyThemedBrush(isThemeLight ? "#A8A8A8" : "#545454");
            BaseColor7 = GetManuallyThemedBrush(isThemeLight ? "#C4C4C4" : "#383838");
            BaseColor8 = GetManuallyThemedBrush(isThemeLight ? "#EFEFEF" : "#444444");

            // Surfaces/UI colors
            Hover = GetManuallyThemedBrush(isThemeLight ? "#EFEFEF" : "#565656");
            Window = GetManuallyThemedBrush(isThemeLight ? "#FFFFFF" : "#121212");

            // Buttons
            Primary = GetManuallyThemedBrush(isThemeLight ? "#587ED0" : "#2C58B5");
            PrimaryHover = GetManuallyThemedBrush(isThemeLight ? "#2C58B5" : "#587ED0");

            // Status 
            Grayed = GetManuallyThemedBrush(isThemeLight ? "#BBBBBB" : "#F7F7F7");
        }

        /// <summary>
        /// Called with no argument from a property, CallerMemberName supplies that property's name.
        /// UpdateTheme passes each name explicitly instead.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Converters
        protected Brush GetSystemThemedBrush(UIColorType colorType)
        {
            // The system color comes back as a Windows.UI.Color, and its four channels are copied
            // one to one into a new WPF SolidColorBrush.
            var colorValue = Themes.UISettings.GetColorValue(colorType);

            // Convert Windows.UI.Color to System.Windows.Media.Color
            return new SolidColorBrush(Color.FromArgb(colorValue.A, colorValue.R, colorValue.G, colorValue.B));
        }

        protected Brush GetManuallyThemedBrush(string hex)
        {
            // The `as Brush` cast yields null rather than throwing if the converter's result is
            // not a Brush.
            return _BrushConverter.ConvertFromInvariantString(hex) as Brush;
        }

        #endregion
    }
}
