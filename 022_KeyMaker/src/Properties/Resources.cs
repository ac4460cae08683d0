using System.Drawing;
using System.Windows;

namespace KeyMaker.Properties
{
    /// <summary>
    /// The app's bitmap resources (its Resources.resx is not in the tree): the busy overlay of the
    /// tray icon, shipped as resources/busy.png.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Busy => Load("resources/busy.png");

        private static Bitmap Load(string name)
        {
            using var stream = Application.GetResourceStream(new Uri("pack://application:,,,/DraraFen;component/" + name)).Stream;
            using var bitmap = new Bitmap(stream);
            // A Bitmap read from a stream needs the stream for life; the copy does not.
            return new Bitmap(bitmap);
        }
    }
}
