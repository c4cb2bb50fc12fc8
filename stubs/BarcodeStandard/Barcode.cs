/*
 * Stands in for the barcode library the receipt printer used: only the members WinPrint calls.
 * Encode turns a text into Code 128 (a leading run of four or more digits in code set C, the rest
 * in code set B, characters 32 to 126), adds the modulo-103 checksum and the stop pattern, and
 * draws the bars with SkiaSharp into a bitmap of the asked width and height. GetImageData gives
 * that bitmap back as PNG bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SkiaSharp;

namespace BarcodeStandard
{
    public enum Type
    {
        Code128
    }

    public enum SaveTypes
    {
        Png
    }

    public class Barcode
    {
        /// <summary>
        /// Bar and space widths, in modules, of the Code 128 symbols by value: 0 to 102 are data and
        /// shift symbols, 103 to 105 are Start A, B and C, 106 is the stop pattern (with its final bar).
        /// </summary>
        private static readonly string[] Patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        private const int CodeB = 100;
        private const int StartB = 104;
        private const int StartC = 105;
        private const int Stop = 106;

        private SKBitmap _bitmap;

        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Draws the text as a Code 128 symbol, bars in the foreground colour on the background, into
        /// a width by height image. Whole modules are used when they fit, centred; a longer symbol is
        /// squeezed to the width instead.
        /// </summary>
        public void Encode(Type type, string data, SKColor foreColor, SKColor backColor, int width, int height)
        {
            if (type != Type.Code128)
                throw new NotSupportedException("Only Code128 is supported.");
            if (width <= 0 || height <= 0)
                throw new ArgumentOutOfRangeException(nameof(width), "Width and height must be positive.");

            string modules = EncodeModules(data);

            var bitmap = new SKBitmap(width, height);
            using (var canvas = new SKCanvas(bitmap))
            using (var paint = new SKPaint { Color = foreColor, IsAntialias = false, Style = SKPaintStyle.Fill })
            {
                canvas.Clear(backColor);

                float moduleWidth = width / modules.Length;
                if (moduleWidth < 1)
                    moduleWidth = (float)width / modules.Length;
                float left = (width - moduleWidth * modules.Length) / 2;

                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i] == '1')
                        canvas.DrawRect(SKRect.Create(left + i * moduleWidth, 0, moduleWidth, height), paint);
                }
            }

            _bitmap?.Dispose();
            _bitmap = bitmap;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The last encoded image in the given format.
        /// </summary>
        public byte[] GetImageData(SaveTypes saveType)
        {
            if (_bitmap == null)
                throw new InvalidOperationException("Nothing has been encoded yet.");

            using (var image = SKImage.FromBitmap(_bitmap))
            using (var encoded = image.Encode(SKEncodedImageFormat.Png, 100))
            {
                return encoded.ToArray();
            }
        }

        /// <summary>
        /// The symbol as a string of modules, '1' for bar and '0' for space, from the start code to
        /// the end of the stop pattern.
        /// </summary>
        private static string EncodeModules(string data)
        {
            if (string.IsNullOrEmpty(data))
                throw new ArgumentException("Nothing to encode.", nameof(data));

            var values = new List<int>();
            int digits = 0;
            while (digits < data.Length && data[digits] >= '0' && data[digits] <= '9')
                digits++;
            digits -= digits % 2;

            int pos = 0;
            if (digits >= 4)
            {
                values.Add(StartC);
                for (; pos < digits; pos += 2)
                    values.Add((data[pos] - '0') * 10 + (data[pos + 1] - '0'));
                if (pos < data.Length)
                    values.Add(CodeB);
            }
            else
            {
                values.Add(StartB);
            }

            for (; pos < data.Length; pos++)
            {
                char c = data[pos];
                if (c < 32 || c > 126)
                    throw new ArgumentException("Character '" + c + "' cannot be encoded in Code 128 B.", nameof(data));
                values.Add(c - 32);
            }

            int checksum = values[0];
            for (int i = 1; i < values.Count; i++)
                checksum += values[i] * i;
            values.Add(checksum % 103);
            values.Add(Stop);

            var modules = new StringBuilder();
            foreach (int value in values)
            {
                string widths = Patterns[value];
                for (int i = 0; i < widths.Length; i++)
                    modules.Append(i % 2 == 0 ? '1' : '0', widths[i] - '0');
            }
            return modules.ToString();
        }
    }
}
