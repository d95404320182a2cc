/*
 * Converts one ARGB color among four forms: a "#AARRGGBB" string, four two-digit hex strings, four
 * bytes, and a WPF Color. Each constructor takes one form, fills in the others channel by channel
 * with hexToByte or byteToHex, and then builds the combined hex string. The string, hex-part and
 * byte constructors also build the Color, while the Color constructor keeps the one it is given.
 * All properties are read-only, so an instance never changes after construction. The two
 * conversion helpers are public and also work on their own, with no particular constructor needed
 * first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace MyColorSprite
{
    // Purpose : Make 'Color Object' out of ColorInHex
    // Var to be made : Object's ColorInHex and A/R/G/B in Byte
    public class ColorExpression
    {
        /// <summary>
        /// Base of the digits: hexToByte multiplies the left digit by it, and byteToHex divides by
        /// it and takes the remainder.
        /// </summary>
        private const int hexValue = 16;

        /// <summary>
        /// Starts empty, so after the parameterless constructor colorInHex is an empty string, the
        /// per-channel hex strings are null, the bytes are zero and the Color has all channels 0.
        /// </summary>
        private string _colorInHex = string.Empty;
        private string _colorAInHex;
        private string _colorRInHex;
        private string _colorGInHex;
        private string _colorBInHex;

        private Byte _colorAinByte;
        private Byte _colorRinByte;
        private Byte _colorGinByte;
        private Byte _colorBinByte;

        private Color _colorFromARGB;


        public ColorExpression()
        {
        }
        /// <summary>
        /// Expects "#AARRGGBB". Index 0 is skipped whatever it holds, and a string shorter than
        /// nine characters makes Substring throw. For "#ff3366cc" the parts become "FF", "33", "66"
        /// and "CC", and the bytes become 255, 51, 102 and 204.
        /// </summary>
        public ColorExpression(String colorHex)
        {
            _colorInHex = colorHex.ToUpper();
            _colorAInHex = _colorInHex.Substring(1, 2);
            _colorRInHex = _colorInHex.Substring(3, 2);
            _colorGInHex = _colorInHex.Substring(5, 2);
            _colorBInHex = _colorInHex.Substring(7, 2);

            _colorAinByte = hexToByte(_colorAInHex);
            _colorRinByte = hexToByte(_colorRInHex);
            _colorGinByte = hexToByte(_colorGInHex);
            _colorBinByte = hexToByte(_colorBInHex);

            // Rebuilt from the four parts, so any characters after the ninth are dropped and the
            // first character is always '#'.
            _colorInHex = "#" + _colorAInHex + _colorRInHex + _colorGInHex + _colorBInHex;

            _colorFromARGB = Color.FromArgb(_colorAinByte, _colorRinByte, _colorGinByte, _colorBinByte);
        }
        /// <summary>
        /// The four strings are stored as given, so lowercase input stays lowercase in the hex
        /// properties and in colorInHex. The bytes still come out right because hexToByte
        /// uppercases its own copy.
        /// </summary>
        public ColorExpression(String a, String r, String g, String b)
        {
            _colorAInHex = a;
            _colorRInHex = r;
            _colorGInHex = g;
            _colorBInHex = b;

            _colorAinByte = hexToByte(_colorAInHex);
            _colorRinByte = hexToByte(_colorRInHex);
            _colorGinByte = hexToByte(_colorGInHex);
            _colorBinByte = hexToByte(_colorBInHex);

            _colorInHex = "#" + _colorAInHex + _colorRInHex + _colorGInHex + _colorBInHex;

            _colorFromARGB = Color.FromArgb(_colorAinByte, _colorRinByte, _colorGinByte, _colorBinByte);
        }
        /// <summary>
        /// For the bytes (200, 0, 15, 255) the hex parts are "C8", "00", "0F" and "FF", and
        /// colorInHex is "#C8000FFF".
        /// </summary>
        public ColorExpression(Byte a, Byte r, Byte g, Byte b)
        {
            _colorAinByte = a;
            _colorRinByte = r;
            _colorGinByte = g;
            _colorBinByte = b;

            _colorAInHex = byteToHex(a);
            _colorRInHex = byteToHex(r);
            _colorGInHex = byteToHex(g);
            _colorBInHex = byteToHex(b);

            _colorInHex = "#" + _colorAInHex + _colorRInHex + _colorGInHex + _colorBInHex;

            _colorFromARGB = Color.FromArgb(_colorAinByte, _colorRinByte, _colorGinByte, _colorBinByte);
        }
        /// <summary>
        /// The channels are read off the given Color, which is stored as the Color property as it
        /// is instead of being rebuilt from the bytes.
        /// </summary>
        public ColorExpression(Color clrFromARGB)
        {
            _colorFromARGB = clrFromARGB;
            _colorAinByte = _colorFromARGB.A;
            _colorRinByte = _colorFromARGB.R;
            _colorGinByte = _colorFromARGB.G;
            _colorBinByte = _colorFromARGB.B;

            _colorAInHex = byteToHex(_colorAinByte);
            _colorRInHex = byteToHex(_colorRinByte);
            _colorGInHex = byteToHex(_colorGinByte);
            _colorBInHex = byteToHex(_colorBinByte);

            _colorInHex = "#" + _colorAInHex + _colorRInHex + _colorGInHex + _colorBInHex;
        }

        /// <summary>
        /// Reads only the first two characters, so longer strings are cut and a string under two
        /// characters throws. For "C8": 12 * 16 + 8 = 200. The largest result is "FF" = 255, so
        /// Convert.ToByte stays in range.
        /// </summary>
        public Byte hexToByte(string hexStrTemp)
        {
            Byte colorInByte = 0; //color as 256-based(0~255)

            String leftOne;
            String rightOne;
            string hexStr = hexStrTemp.ToUpper();
            leftOne = hexStr.Substring(0, 1);
            rightOne = hexStr.Substring(1, 1);
            int tempNum = hexToByteOneToOne(leftOne) * (hexValue) + hexToByteOneToOne(rightOne);

            colorInByte = System.Convert.ToByte(tempNum);

            return colorInByte;
        }
        /// <summary>
        /// Maps one uppercase hex character to 0–15 by scanning the table. Any string that is not
        /// in the table, lowercase letters included, gives 0.
        /// </summary>
        private Byte hexToByteOneToOne(String colorInHex)
        {
            String[] hexArray = new String[]{
                "0","1","2","3","4","5","6","7",
                "8","9","A","B","C","D","E","F"
            };
            int colorIn10 = 0;
            for (int i = 0; i < hexArray.Length; i++)
            {
                if (hexArray[i] == colorInHex)
                { colorIn10 = i; }
            }
            return System.Convert.ToByte(colorIn10);
        }
        /// <summary>
        /// colorInByte / hexValue is an integer division done before the result goes into the
        /// double, so the quotient is already whole and Convert.ToInt32 does no rounding. Both
        /// indexes stay within 0–15. For 200: 200 / 16 = 12 ("C") and 200 % 16 = 8 ("8"), giving
        /// "C8". The output is always two uppercase digits, so a value under 16 gets a leading
        /// zero.
        /// </summary>
        public String byteToHex(Byte colorInByte)
        {
            string colorInHex = string.Empty;

            int tempInt = 0;
            int tempInt2 = 0;
            double temp = colorInByte / (hexValue);
            String[] hexArray = new String[]{
                "0","1","2","3","4","5","6","7",
                "8","9","A","B","C","D","E","F"
            };

            tempInt = System.Convert.ToInt32(temp);
            tempInt2 = (colorInByte % (hexValue));

            colorInHex = hexArray[tempInt] + hexArray[tempInt2];

            return colorInHex;
        }

        public Byte colorAInByte
        {
            get
            {
                return _colorAinByte;
            }
        }
        public Byte colorRInByte
        {
            get
            {
                return _colorRinByte;
            }
        }
        public Byte colorGInByte
        {
            get
            {
                return _colorGinByte;
            }
        }
        public Byte colorBInByte
        {
            get
            {
                return _colorBinByte;
            }
        }
        public String colorAInHex
        {
            get
            {
                return _colorAInHex;
            }
        }
        public String colorRInHex
        {
            get
            {
                return _colorRInHex;
            }
        }
        public String colorGInHex
        {
            get
            {
                return _colorGInHex;
            }
        }
        public String colorBInHex
        {
            get
            {
                return _colorBInHex;
            }
        }
        public String colorInHex
        {
            get
            {
                return _colorInHex;
            }
        }
        public Color colorFromARGB
        {
            get
            {
                return _colorFromARGB;
            }
        }
    }
}
