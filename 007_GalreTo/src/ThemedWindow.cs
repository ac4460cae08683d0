using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace GalreTo
{
    /// <summary>
    /// Base of the app's windows: property-change notice, the current theme's brushes, and its font and
    /// colours applied to the window.
    /// </summary>
    public class ThemedWindow : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        public ThemeBrushes ThemeBrushes => Themes.Instance.Current.Brushes;

        public ThemedWindow()
        {
            // Bound through Themes.Instance, so a theme switch or a light/dark change restyles the window.
            SetBinding(FontFamilyProperty, new Binding("Current.FontUI") { Source = Themes.Instance });
            SetBinding(BackgroundProperty, new Binding("Current.Brushes.Window") { Source = Themes.Instance });
            SetBinding(ForegroundProperty, new Binding("Current.Brushes.Foreground") { Source = Themes.Instance });
        }

        protected void NotifyPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and notifies only when the value differs; returns whether it changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            NotifyPropertyChanged(propertyName);
            return true;
        }
    }
}
