/*
 * Declares the attached properties that switch on and style a focus adorner on any element, and
 * finds the adorner layer that should host it. Only IsEnabled carries metadata, with a default of
 * false and the change callback OnIsEnableChanged, so toggling that property is what triggers
 * work. The other four are registered without metadata and simply hold values: Padding and
 * StrokeThickness default to zero, while Stroke and CornerRadius default to null.
 * getTopMostAdornerLayer builds an F# sequence of tree objects starting from the element, keeps
 * only the Visuals and returns the first adorner layer it can obtain.
 */
namespace UiHelpers
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;
    using App.Behaviors;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;

    [Serializable]
    public partial class FocusAdorner : Adorner
    {
        public static DependencyProperty IsEnabledProperty { get; }
        public static DependencyProperty PaddingProperty { get; }
        public static DependencyProperty StrokeProperty { get; }
        public static DependencyProperty StrokeThicknessProperty { get; }
        public static DependencyProperty CornerRadiusProperty { get; }

        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(FocusAdorner.IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(FocusAdorner.IsEnabledProperty, value);
        }

        public static Thickness GetPadding(DependencyObject obj)
        {
            return (Thickness)obj.GetValue(FocusAdorner.PaddingProperty);
        }

        public static void SetPadding(DependencyObject obj, Thickness value)
        {
            obj.SetValue(FocusAdorner.PaddingProperty, value);
        }

        public static Brush GetStroke(DependencyObject obj)
        {
            return (Brush)obj.GetValue(FocusAdorner.StrokeProperty);
        }

        public static void SetStroke(DependencyObject obj, Brush value)
        {
            obj.SetValue(FocusAdorner.StrokeProperty, value);
        }

        public static double GetStrokeThickness(DependencyObject obj)
        {
            return (double)obj.GetValue(FocusAdorner.StrokeThicknessProperty);
        }

        public static void SetStrokeThickness(DependencyObject obj, double value)
        {
            obj.SetValue(FocusAdorner.StrokeThicknessProperty, value);
        }

        /// <summary>
        /// Nullable, so an unset radius reads as null and can be told apart from an explicit 0.
        /// </summary>
        public static double? GetCornerRadius(DependencyObject obj)
        {
            return (double?)obj.GetValue(FocusAdorner.CornerRadiusProperty);
        }

        public static void SetCornerRadius(DependencyObject obj, double? value)
        {
            obj.SetValue(FocusAdorner.CornerRadiusProperty, value);
        }

        static FocusAdorner()
        {
            // WPF calls OnIsEnableChanged only when the value actually changes, not for the
            // initial default of false.
            FocusAdorner.IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool),
                typeof(FocusAdorner),
                new FrameworkPropertyMetadata(false, OnIsEnableChanged));
            FocusAdorner.PaddingProperty = DependencyProperty.RegisterAttached("Padding", typeof(Thickness),
                typeof(FocusAdorner),
                null);
            FocusAdorner.StrokeProperty = DependencyProperty.RegisterAttached("Stroke", typeof(Brush),
                typeof(FocusAdorner),
                null);
            FocusAdorner.StrokeThicknessProperty = DependencyProperty.RegisterAttached("StrokeThickness", typeof(double),
                typeof(FocusAdorner),
                null);
            FocusAdorner.CornerRadiusProperty = DependencyProperty.RegisterAttached("CornerRadius", typeof(double?),
                typeof(FocusAdorner),
                null);
        }

        internal static FSharpOption<AdornerLayer> getTopMostAdornerLayer(UIElement element)
        {
            DependencyObject start = element;
            // The Unfold state is an F# list seeded with the element itself, and ParentWalkStep
            // produces each next item from it.
            var seq0 = SeqModule.Unfold<FSharpList<DependencyObject>, DependencyObject>(
                FocusAdornerHelpers.ParentWalkStep.Instance,
                FSharpList<DependencyObject>.Cons(start, FSharpList<DependencyObject>.Empty));
            var item = FocusAdornerHelpers.GetAdornerLayerFunc.Instance;
            // Reverse forces the whole sequence to be built before anything is picked, and puts
            // the last-produced items first. The filter runs before Cast, so Cast only sees
            // objects that passed IsVisualCheckFunc.
            var seq1 = SeqModule.Filter<DependencyObject>(FocusAdornerHelpers.IsVisualCheckFunc.Instance,
                SeqModule.Reverse<DependencyObject>(seq0));
            // Yields Some with the first layer GetAdornerLayerFunc returns, or None when no item
            // produces one.
            return SeqModule.TryPick<Visual, AdornerLayer>(item, SeqModule.Cast<Visual>(seq1));
        }
    }
}
