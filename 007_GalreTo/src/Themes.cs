/*
 * Holds the active Theme as a singleton, Instance, which starts on Classic. Setting Current raises
 * PropertyChanging, swaps the theme, raises PropertyChanged, and then calls Update on the new
 * theme. Windows color changes reported by UISettings are run on AppDispatcher and refresh the
 * current theme, so AppDispatcher must be assigned before any such change arrives.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;

namespace GalreTo
{
    public class Themes : INotifyPropertyChanged, INotifyPropertyChanging
    {
        private Theme _current;

        /// <summary>
        /// Static initializers run in textual order, so UISettings and Classic exist before the
        /// Instance constructor uses them.
        /// </summary>
        public static Windows.UI.ViewManagement.UISettings UISettings { get; } = new ();
        public static Theme Classic { get; } = new Theme(new ThemeBrushes());
        public static Theme Redesign { get; } = new Theme(new ThemeBrushesRedesign());
        public static Themes Instance { get; } = new Themes(Classic);
        public static Dispatcher AppDispatcher { get; set; }

        public Theme Current
        {
            [return: NotNull]
            get => _current;
            set
            {
                // Rejecting null keeps the NotNull promise on the getter.
                if (value == null) throw new ArgumentNullException(nameof(value));

                // Assigning the theme that is already current does nothing: no events are raised
                // and Update is not called.
                if (!Equals(_current, value))
                {
                    // This is raised before the field changes, so listeners can still detach from
                    // the old theme.
                    PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(nameof(Current)));
                    _current = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Current)));
                    // Update runs after PropertyChanged, so handlers that reload from the new
                    // theme may see it before Update.
                    _current?.Update();
                }
            }
        }

        #region Events: INotifyPropertyChanged
        public event PropertyChangedEventHandler? PropertyChanged;
        public event PropertyChangingEventHandler? PropertyChanging;
        #endregion

        #region Constructors
        private Themes(Theme current)
        {
            // This goes through the setter, so Classic has Update called once at startup. No
            // handlers can be attached yet, so neither event fires here.
            Current = current;

            UISettings.ColorValuesChanged += OnColorChanged;
        }
        #endregion

        #region Event Invokers
        protected void OnColorChanged(Windows.UI.ViewManagement.UISettings settings, object obj)
        {
            // Invoke runs Update synchronously on the dispatcher's thread and blocks this callback
            // until it finishes.
            AppDispatcher.Invoke(() =>
            {
                Current?.Update();
            });
        }

        #endregion
    }
}
