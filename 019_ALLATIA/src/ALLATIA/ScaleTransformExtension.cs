/*
 * Markup extension that builds a new ScaleTransform from ScaleX, ScaleY and a center point on each
 * ProvideValue call, without using the service provider.
 */
using System;
using System.Windows.Markup;

namespace ALLATIA;

[Serializable]
public partial class ScaleTransformExtension : MarkupExtension
{
    /// <summary>
    /// Unset fields stay 0, so leaving ScaleX or ScaleY out of the markup gives a scale of 0 on
    /// that axis.
    /// </summary>
    internal double ScaleXValue;

    internal double ScaleYValue;

    internal double CenterXOffsetValue;

    internal double CenterYOffsetValue;

    public double ScaleX { get => ScaleXValue; set => ScaleXValue = value; }

    public double ScaleY { get => ScaleYValue; set => ScaleYValue = value; }

    public double CenterX { get => CenterXOffsetValue; set => CenterXOffsetValue = value; }

    public double CenterY { get => CenterYOffsetValue; set => CenterYOffsetValue = value; }

    public override object ProvideValue(IServiceProvider serviceProvider) =>
        new System.Windows.Media.ScaleTransform(ScaleX, ScaleY, CenterX, CenterY);
}
