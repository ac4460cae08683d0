/*
 * Brush set subclass whose UpdateBrushes only calls the base implementation.
 */
namespace GalreTo
{
    public class ThemeBrushesRedesign : ThemeBrushes
    {
        protected override void UpdateBrushes(bool isThemeLight)
        {
            base.UpdateBrushes(isThemeLight);
        }
    }
}
