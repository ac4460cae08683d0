/*
 * Markup extension that loads a BitmapImage from a pack URI built from an assembly name, a
 * directory and a file name.
 */
namespace UiHelpers
{
    using System;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    [Serializable]
    public class ResourceImageExtension : System.Windows.Markup.MarkupExtension
    {
        public string Assembly { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var name = this.Name;
            if (name == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            var name0 = this.Assembly ?? System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            var dir = this.Directory;
            return new BitmapImage(new Uri($"pack://application:,,,/{name0};component/{dir}/{name}"));
        }
    }
}
