/*
 * Converts between an integer color value and a six-digit hexadecimal string. The integer holds
 * red in its lowest part, green times 256 and blue times 65536, while the string lists red, green
 * and blue in that order. For values in range, the two public methods are inverses of each other.
 */
namespace CYLATRO.Domain.Wawi.Services.StammdatenVerwaltung
{
    using CYLATRO.Domain.Contracts.Services.StammdatenVerwaltung;
    using System;

    public class RgbValueMediaColorTranslator : DomainServiceBase, IRgbValueMediaColorTranslator
    {
        private const int RgbRatioRed = 1;
        private const int RgbRatioGreen = 256;
        private const int RgbRatioBlue = 65536;
        public const int MaximumRgbValue = 16777215;
        public const int MinimumRgbValue = 0;

        public string GetColorFromRgbValue(int rgbValue)
        {
            // The range check keeps every extracted part within a byte, which byte.Parse in
            // GetRgbPartOfDecimalNumber depends on.
            if (rgbValue < MinimumRgbValue || rgbValue > MaximumRgbValue)
            {
                throw new ArgumentOutOfRangeException("rgbValue");
            }

            var mediaColor = GetColorFromRgbValueParts(rgbValue);
            return mediaColor;
        }

        /// <summary>
        /// Reads the first six characters as three hex pairs, so the code must start directly with
        /// the digits; "FF0000" gives 255 and "000001" gives 65536.
        /// </summary>
        public int GetRgbValueFromColor(string hexadecimalColorCode)
        {
            var redByte = GetByteValueFromHexadecimalColorCode(string.Format("{0}{1}", hexadecimalColorCode[0], hexadecimalColorCode[1]));
            var greenByte = GetByteValueFromHexadecimalColorCode(string.Format("{0}{1}", hexadecimalColorCode[2], hexadecimalColorCode[3]));
            var blueByte = GetByteValueFromHexadecimalColorCode(string.Format("{0}{1}", hexadecimalColorCode[4], hexadecimalColorCode[5]));
            var rgbValue = (redByte + (greenByte * RgbRatioGreen) + (blueByte * RgbRatioBlue));
            return rgbValue;
        }

        private string GetColorFromRgbValueParts(int rgbValue)
        {
            // Parts are taken from the highest ratio down, each call passing on the remainder:
            // 65791 gives blue 1 with remainder 255, then green 0, then red 255, so the result is
            // "FF0001".
            var blue = GetRgbPartOfDecimalNumber(rgbValue, RgbRatioBlue, out rgbValue);
            var green = GetRgbPartOfDecimalNumber(rgbValue, RgbRatioGreen, out rgbValue);
            var red = GetRgbPartOfDecimalNumber(rgbValue, RgbRatioRed, out rgbValue);
            return string.Format("{0:X2}{1:X2}{2:X2}", red, green, blue);
        }

        /// <summary>
        /// Integer division yields the part; the remainder goes out through colorCode for the next,
        /// smaller ratio.
        /// </summary>
        private byte GetRgbPartOfDecimalNumber(int decimalColorCode, int rgbRatioNumber, out int colorCode)
        {
            var colorAmount = decimalColorCode / rgbRatioNumber;
            var modulo = colorAmount * rgbRatioNumber;
            colorCode = decimalColorCode - modulo;
            return byte.Parse(colorAmount.ToString());
        }

        private int GetByteValueFromHexadecimalColorCode(string hexadecimalColorCode)
        {
            return int.Parse(hexadecimalColorCode, System.Globalization.NumberStyles.HexNumber);
        }
    }
}
