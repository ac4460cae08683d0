/*
 * Chooses the credential icon for a multi-binding: the first value picks a key pair (PIV) or
 * passkey image, and the second picks the dark or light variant. Conversion is one-way only.
 */
using static EltaRio.Basic;
using QuavaLin;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace KeyMaker
{
    // -----------------------------------
    // Converter used in custom icon set selection for light vs. dark theme
    // -----------------------------------
    public class ThemedImageSelectorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not the bool true counts as false, so unset bindings produce the
            // light passkey image.
            var isKeyPair = values[0] is bool isKeyPairTemp && isKeyPairTemp;
            var isDarkTheme = values[1] is bool isDarkThemeTemp && isDarkThemeTemp;

            if (!isKeyPair)
            {
                return isDarkTheme ? CredentialImages.PasskeyDarkImage : CredentialImages.PasskeyLightImage;
            }

            return isDarkTheme ? CredentialImages.PivKeyDarkImage : CredentialImages.PivKeyLightImage;
        }


        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
