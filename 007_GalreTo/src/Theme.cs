using System.ComponentModel;
using System.Windows.Media;
using Windows.UI.ViewManagement;

namespace GalreTo
{
    /// <summary>
    /// One theme: its brushes, fonts and whether the system is in light mode. Current and Light are
    /// the older names of Themes.Instance.Current and IsLight.
    /// </summary>
    public class Theme : INotifyPropertyChanged
    {
        public Theme(ThemeBrushes brushes) => Brushes = brushes;

        public static Theme Current => Themes.Instance.Current;

        public ThemeBrushes Brushes { get; }
        public FontFamily FontUI { get; private set; }
        public FontFamily FontMono { get; private set; }
        public bool IsLight { get; private set; }
        public bool Light => IsLight;

        public event PropertyChangedEventHandler? PropertyChanged;

        public void Initialize(FontFamily fontUI, FontFamily fontMono)
        {
            FontUI = fontUI;
            FontMono = fontMono;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FontUI)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FontMono)));
        }

        /// <summary>
        /// Re-reads the system background: light mode when it is a light colour (perceived
        /// brightness (2R+5G+B)/8 above half scale), then rebuilds the brushes.
        /// </summary>
        public void Update()
        {
            var background = Themes.UISettings.GetColorValue(UIColorType.Background);
            IsLight = 2 * background.R + 5 * background.G + background.B > 8 * 128;
            Brushes.UpdateTheme(IsLight);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsLight)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Light)));
        }
    }
}
