/*
 * Abstract base for controls that show an image with light and dark variants, named by the
 * ImageLight and ImageDark strings. Derived classes implement LoadImage, and the base calls it
 * when either string changes, on Loaded, when Themes.Instance switches its Current theme, and when
 * the current theme reports an IsLight change. Handlers on the static Themes.Instance are attached
 * on Loaded and removed on Unloaded. A PropertyChanging/PropertyChanged pair moves the IsLight
 * subscription from the outgoing theme to the incoming one. GetApplicationImage is a null-tolerant
 * lookup that derived classes can use inside LoadImage.
 */
namespace GalreTo
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public abstract class ThemedIconUserControl : ThemedUserControl, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Setting either wrapper goes through the dependency property, whose callback calls
        /// LoadImage even before the control has loaded.
        /// </summary>
        public string ImageLight { get => (string)GetValue(ImageLightProperty); set => SetValue(ImageLightProperty, value); }
        public string ImageDark { get => (string)GetValue(ImageDarkProperty); set => SetValue(ImageDarkProperty, value); }
        #endregion

        #region Properties: Dependency
        /// <summary>
        /// Both properties share OnImageResourceChanged, so changing either image string triggers
        /// the same reload.
        /// </summary>
        public static readonly DependencyProperty ImageLightProperty =
            DependencyProperty.Register(nameof(ImageLight), typeof(string), typeof(ThemedIconUserControl), new PropertyMetadata(OnImageResourceChanged));
        public static readonly DependencyProperty ImageDarkProperty =
            DependencyProperty.Register(nameof(ImageDark), typeof(string), typeof(ThemedIconUserControl), new PropertyMetadata(OnImageResourceChanged));
        #endregion

        #region Constructors
        protected ThemedIconUserControl() : base()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }
        /// <summary>
        /// Handlers on the static Themes are removed on Unloaded; this finalizer detaches any that
        /// remain.
        /// </summary>
        ~ThemedIconUserControl()
        {
            Themes.Instance.PropertyChanging -= OnThemesPropertyChanging;
            Themes.Instance.PropertyChanged -= OnThemesPropertyChanged;
            Themes.Instance.Current.PropertyChanged -= OnCurrentThemePropertyChanged;
        }


        protected abstract void LoadImage();
        /// <summary>
        /// This returns null when resource is null, when imageSources is null, or when the key is
        /// absent. For example, a lookup of "x" in a dictionary without that key gives null rather
        /// than throwing.
        /// </summary>
        protected static ImageSource GetApplicationImage(IReadOnlyDictionary<string, ImageSource> imageSources, string resource)
        {
            return resource != null && imageSources?.TryGetValue(resource, out var image) == true ? image : null;
        }
        #endregion

        #region Events
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching first means a control that is loaded again does not subscribe twice.
            // Removing a handler that is not attached does nothing.
            DetachThemeHandlers();
            Themes.Instance.PropertyChanging += OnThemesPropertyChanging;
            Themes.Instance.PropertyChanged += OnThemesPropertyChanged;
            Themes.Instance.Current.PropertyChanged += OnCurrentThemePropertyChanged;
            // The image is loaded after subscribing so it matches the current theme from the
            // start.
            LoadImage();
        }
        private void OnUnloaded(object sender, RoutedEventArgs e) => DetachThemeHandlers();
        private void DetachThemeHandlers()
        {
            Themes.Instance.PropertyChanging -= OnThemesPropertyChanging;
            Themes.Instance.PropertyChanged -= OnThemesPropertyChanged;
            Themes.Instance.Current.PropertyChanged -= OnCurrentThemePropertyChanged;
        }
        private void OnThemesPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Themes raises PropertyChanging before it replaces the field, so sender.Current is
            // still the outgoing theme, and this unhooks from it.
            if (e.PropertyName == nameof(Themes.Current))
                ((Themes)sender).Current.PropertyChanged -= OnCurrentThemePropertyChanged;
        }
        private void OnThemesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // By now sender.Current is the new theme. The control hooks onto it and reloads,
            // because the new theme may differ in IsLight.
            if (e.PropertyName == nameof(Themes.Current))
            {
                ((Themes)sender).Current.PropertyChanged += OnCurrentThemePropertyChanged;
                LoadImage();
            }
        }
        private void OnCurrentThemePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names from the theme are ignored, so only a light/dark switch reloads
            // the image.
            if (e.PropertyName == nameof(Theme.IsLight))
                LoadImage();
        }
        /// <summary>
        /// The dependency property system calls this static callback. The `as` cast skips any
        /// sender that is not a ThemedIconUserControl.
        /// </summary>
        private static void OnImageResourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) => (sender as ThemedIconUserControl)?.LoadImage();
        #endregion
    }
}
