/*
 * Converts between byte lists and the text forms a user types or reads: an escaped input string, a
 * packed hex string, and printable, hex, decimal and binary views. It also provides three
 * local-time stamp formats and a hex-digit test. The parsing methods turn a string into a
 * List<byte>. The DataTo* methods go the other way, each building its result by appending one
 * formatted piece per byte. DataToInput and DataToHexInput write the same notations that
 * InputStringToByteArray and InputHexStringToByteArray read.
 */
using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Diese Klasse stellt einige Methoden zur verfügung um valide Strings zu erstellen 
    /// um diese zum Device zu schreiben. Es gibt auch Funktionen um ViewStrings zu erstellen
    /// etc.
    /// <see cref="LorveRen.Converts class"/>
    /// </summary>
    public class Converts
    {
        /// <summary>
        /// 24-hour local time to the second. The Monitor variant adds milliseconds, and the Log
        /// variant wraps that in square brackets followed by three spaces.
        /// </summary>
        public static string getTimestamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string getTimestampMonitor()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        public static string getTimestampLog()
        {
            return DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss.fff]   ");
        }

        /// <summary>
        /// One escape found in the input: the parsed byte and the index of its leading '0'.
        /// </summary>
        private struct HexValue
        {
            public byte value;
            public int position;
        }

        /// <summary>
        /// Works in two passes. The first records every index where "0x" starts with at least four
        /// characters left and parses the next two characters as hex, so invalid digits such as
        /// "0xG1" make Convert.ToByte throw. The second pass emits a recorded byte and skips that
        /// escape's four characters, and otherwise casts each character to a byte. Example:
        /// "A0x0DB" gives 65, 13, 66.
        /// </summary>
        public static List<byte> InputStringToByteArray (string txt)
        {
            List<byte> ret = new List<byte>();            
            List<HexValue> HexValues = new List<HexValue>();
            for (int i = 0; i < txt.Length; i++)
            {
                string temp = txt.Substring(i);
                if ((temp.Length >= 4) && (temp[0] == '0') && (temp[1] == 'x') )
                {
                    HexValue hexV;
                    hexV.position = i;
                    hexV.value = Convert.ToByte(txt.Substring(i+2,2),16);
                    HexValues.Add(hexV);
                }
            }

            for (int i = 0; i < txt.Length; i++)
            {
                bool Replaced = false;
                for (int j = 0; j < HexValues.Count; j++)
                {
                    if (HexValues[j].position == i)
                    {
                        ret.Add(HexValues[j].value);
                        Replaced = true;
                        break;
                    }
                }
                if (Replaced)
                {
                    // Together with the loop's own increment, this moves past all four characters
                    // of the escape, so positions recorded inside it are never reached.
                    i+=3;
                    continue;
                }
                // A char is 16 bits, so in the default unchecked context this cast keeps only its
                // low 8 bits.
                ret.Add((byte)txt[i]);
            }
            return ret;

        }

        /// <summary>
        /// Reads the input two characters at a time as hex with no separators, so "0D0A" gives 13,
        /// 10. An odd length makes the final Substring throw.
        /// </summary>
        public static List<byte> InputHexStringToByteArray (string txt)
        {
            List<byte> ret = new List<byte>();
            for (int i = 0; i < txt.Length; i += 2)
            {
                ret.Add(Convert.ToByte(txt.Substring(i,2), 16));
            }
            return ret;
        }

        public static string DataToAscii(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                // Only 32 to 126, the printable ASCII range, are shown as themselves. Every other
                // byte becomes '*', so the result has exactly one character per byte.
                if ((data[i] < 32) || (data[i] > 126))
                {
                    ret += "*";
                }
                else
                {
                    ret += (char)data[i];
                }
            }

            return ret;
        }

        public static string DataToInput(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                if ((data[i] < 32) || (data[i] > 126))
                {
                    // Bytes outside 32..126 are written as an uppercase 0x escape, e.g. 10 becomes
                    // "0x0A", which InputStringToByteArray parses back to the same byte.
                    ret += string.Format("0x{0:X2}",data[i]);
                }
                else
                {
                    ret += (char)data[i];
                }
            }

            return ret;
        }

        public static string DataToHexInput(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                // Two uppercase digits per byte with no separator, the form
                // InputHexStringToByteArray expects.
                ret += string.Format("{0:X2}", data[i]);
            }

            return ret;
        }

        public static string DataToHex(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                 // Each byte is followed by a space, so a non-empty result ends with a trailing
                 // space.
                 ret += string.Format("{0:X2} ", data[i]);
            }

            return ret;
        }

        public static string DataToDec(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                // D3 pads each value to three digits, e.g. 5 becomes "005 ".
                ret += data[i].ToString("D3") + " ";
            }

            return ret;
        }

        public static string DataToBin(List<byte> data)
        {
            string ret = "";
            for (int i = 0; i < data.Count; i++)
            {
                // Convert.ToString with base 2 drops leading zeros, so PadLeft restores all eight
                // bits: 5 becomes "00000101 ".
                ret += Convert.ToString(data[i], 2).PadLeft(8, '0') + " ";
            }

            return ret;
        }

        /// <summary>
        /// True only for 0-9, A-F and a-f; the x of a 0x prefix is rejected.
        /// </summary>
        public static bool IsHex(char c)
        {
            switch (c)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                case 'A':
                case 'B':
                case 'C':
                case 'D':
                case 'E':
                case 'F':
                case 'a':
                case 'b':
                case 'c':
                case 'd':
                case 'e':
                case 'f':
                    return true;
                default:
                    return false;

            }
        }
    }
}
