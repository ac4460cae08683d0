/*
 * Registers attached dependency properties that XAML and code can set on any DependencyObject: an
 * error flag, light and dark image sources with width, height, position and stretch settings, a
 * flag for forwarding navigation to children, and two object-valued triggers. Each one is
 * registered once in a static field when the class is first used. A public XxxProperty getter
 * returns that same field, and a Get/Set pair reads or writes the value. The pairs must keep the
 * registered names, for example "ForwardNavigationToChildren", so XAML can find them as attached
 * properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ALLATIA;

[Serializable]
public static class Properties
{
    /// <summary>
    /// Owner type is TextBox, and the default false lets GetHasError cast to bool safely on
    /// elements where the flag was never set.
    /// </summary>
    internal static readonly DependencyProperty HasErrorStore = DependencyProperty.RegisterAttached("HasError", typeof(bool), typeof(TextBox), new FrameworkPropertyMetadata(false));

    /// <summary>
    /// ImageLight and ImageDark default to null, so their getters return null until a source is
    /// assigned for that theme.
    /// </summary>
    internal static readonly DependencyProperty ImageLightStore = DependencyProperty.RegisterAttached("ImageLight", typeof(System.Windows.Media.ImageSource), typeof(Image), new FrameworkPropertyMetadata(null));

    internal static readonly DependencyProperty ImageDarkStore = DependencyProperty.RegisterAttached("ImageDark", typeof(System.Windows.Media.ImageSource), typeof(Image), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// Width and height are typed object, so any value, such as a string or a double, is stored as
    /// given with no coercion; both default to null.
    /// </summary>
    internal static readonly DependencyProperty ImageWidthStore = DependencyProperty.RegisterAttached("ImageWidth", typeof(object), typeof(Image), new FrameworkPropertyMetadata(null));

    internal static readonly DependencyProperty ImageHeightStore = DependencyProperty.RegisterAttached("ImageHeight", typeof(object), typeof(Image), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// ImagePosition starts at Left and ImageStretch at Uniform, and the getters return these on
    /// any element where they were never set.
    /// </summary>
    internal static readonly DependencyProperty ImagePositionStore = DependencyProperty.RegisterAttached("ImagePosition", typeof(ImagePosition), typeof(Image), new FrameworkPropertyMetadata(ImagePosition.Left));

    internal static readonly DependencyProperty ImageStretchStore = DependencyProperty.RegisterAttached("ImageStretch", typeof(System.Windows.Media.Stretch), typeof(Image), new FrameworkPropertyMetadata(System.Windows.Media.Stretch.Uniform));

    /// <summary>
    /// Registered with owner type object rather than a control type; the default is false.
    /// </summary>
    internal static readonly DependencyProperty ForwardNavigationStore = DependencyProperty.RegisterAttached("ForwardNavigationToChildren", typeof(bool), typeof(object), new FrameworkPropertyMetadata(false));

    /// <summary>
    /// Both trigger properties accept any object and default to null; their metadata has no change
    /// callback.
    /// </summary>
    internal static readonly DependencyProperty LiveRegionTriggerStore = DependencyProperty.RegisterAttached("LiveRegionChangedTrigger", typeof(object), typeof(object), new FrameworkPropertyMetadata(null));

    internal static readonly DependencyProperty ScrollIntoViewTriggerStore = DependencyProperty.RegisterAttached("ScrollIntoViewTrigger", typeof(object), typeof(object), new FrameworkPropertyMetadata(null));

    public static DependencyProperty HasErrorProperty => HasErrorStore;

    public static bool GetHasError(DependencyObject obj) => (bool)obj.GetValue(HasErrorProperty);

    public static void SetHasError(DependencyObject obj, bool value) => obj.SetValue(HasErrorProperty, value);

    public static DependencyProperty ImageLightProperty => ImageLightStore;

    public static System.Windows.Media.ImageSource GetImageLight(DependencyObject obj) => (System.Windows.Media.ImageSource)obj.GetValue(ImageLightProperty);

    public static void SetImageLight(DependencyObject obj, System.Windows.Media.ImageSource value) => obj.SetValue(ImageLightProperty, value);

    public static DependencyProperty ImageDarkProperty => ImageDarkStore;

    public static System.Windows.Media.ImageSource GetImageDark(DependencyObject obj) => (System.Windows.Media.ImageSource)obj.GetValue(ImageDarkProperty);

    public static void SetImageDark(DependencyObject obj, System.Windows.Media.ImageSource value) => obj.SetValue(ImageDarkProperty, value);

    public static DependencyProperty ImageWidthProperty => ImageWidthStore;

    /// <summary>
    /// Returns the raw stored object with no conversion to a number, or null when no width was set.
    /// </summary>
    public static object GetImageWidth(DependencyObject obj) => obj.GetValue(ImageWidthProperty);

    public static void SetImageWidth(DependencyObject obj, object value) => obj.SetValue(ImageWidthProperty, value);

    public static DependencyProperty ImageHeightProperty => ImageHeightStore;

    public static object GetImageHeight(DependencyObject obj) => obj.GetValue(ImageHeightProperty);

    public static void SetImageHeight(DependencyObject obj, object value) => obj.SetValue(ImageHeightProperty, value);

    public static DependencyProperty ImagePositionProperty => ImagePositionStore;

    /// <summary>
    /// The casts in this getter and in GetImageStretch rely on the registered enum defaults, so an
    /// unset element yields Left or Uniform rather than failing.
    /// </summary>
    public static ImagePosition GetImagePosition(DependencyObject obj) => (ImagePosition)obj.GetValue(ImagePositionProperty);

    public static void SetImagePosition(DependencyObject obj, ImagePosition value) => obj.SetValue(ImagePositionProperty, value);

    public static DependencyProperty ImageStretchProperty => ImageStretchStore;

    public static System.Windows.Media.Stretch GetImageStretch(DependencyObject obj) => (System.Windows.Media.Stretch)obj.GetValue(ImageStretchProperty);

    public static void SetImageStretch(DependencyObject obj, System.Windows.Media.Stretch value) => obj.SetValue(ImageStretchProperty, value);

    public static DependencyProperty ForwardNavigationToChildrenProperty => ForwardNavigationStore;

    public static bool GetForwardNavigationToChildren(DependencyObject obj) => (bool)obj.GetValue(ForwardNavigationToChildrenProperty);

    public static void SetForwardNavigationToChildren(DependencyObject obj, bool value) => obj.SetValue(ForwardNavigationToChildrenProperty, value);

    public static DependencyProperty LiveRegionChangedTriggerProperty => LiveRegionTriggerStore;

    public static object GetLiveRegionChangedTrigger(DependencyObject obj) => obj.GetValue(LiveRegionChangedTriggerProperty);

    public static void SetLiveRegionChangedTrigger(DependencyObject obj, object value) => obj.SetValue(LiveRegionChangedTriggerProperty, value);

    public static DependencyProperty ScrollIntoViewTriggerProperty => ScrollIntoViewTriggerStore;

    public static object GetScrollIntoViewTrigger(DependencyObject obj) => obj.GetValue(ScrollIntoViewTriggerProperty);

    public static void SetScrollIntoViewTrigger(DependencyObject obj, object value) => obj.SetValue(ScrollIntoViewTriggerProperty, value);
}
