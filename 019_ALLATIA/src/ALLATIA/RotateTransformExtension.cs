/*
 * Markup extension that builds a rotation transform from Angle, CenterX and CenterY set in XAML;
 * each property is backed by a plain field, so an unset one stays 0.
 */
using System;
using System.Windows.Markup;

namespace ALLATIA;

[Serializable]
public partial class RotateTransformExtension : MarkupExtension
{
    internal double AngleValue;

    internal double CenterXValue;

    internal double CenterYValue;

    public double Angle { get => AngleValue; set => AngleValue = value; }

    public double CenterX { get => CenterXValue; set => CenterXValue = value; }

    public double CenterY { get => CenterYValue; set => CenterYValue = value; }

    /// <summary>
    /// Each call makes a new RotateTransform and does not consult the service provider.
    /// </summary>
    public override object ProvideValue(IServiceProvider serviceProvider) =>
        new System.Windows.Media.RotateTransform(Angle, CenterX, CenterY);
}
