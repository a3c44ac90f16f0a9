using System;
using System.Collections.Generic;
using System.Text;
using GALLARIA.EventArguments;

namespace ParseData
{
    /// <summary>
    /// The device packets: 0x0E, the name, each argument behind a 0x10, then 0x0F. Names and
    /// numbers are ASCII text, other text is one byte a character (Latin-1).
    /// </summary>
    public static class Packet
    {
        public const byte Start = 0x0E;
        public const byte Separator = 0x10;
        public const byte End = 0x0F;

        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// Builds a packet; an argument is a string, a number, a bool (1 or 0) or raw bytes.
        /// </summary>
        public static byte[] Build(string name, params object[] args)
        {
            List<byte> packet = new List<byte> { Start };
            packet.AddRange(Latin1.GetBytes(name));
            foreach (object arg in args)
            {
                packet.Add(Separator);
                if (arg is byte[])
                    packet.AddRange((byte[])arg);
                else if (arg is bool)
                    packet.Add((byte)((bool)arg ? '1' : '0'));
                else
                    packet.AddRange(Latin1.GetBytes(Convert.ToString(arg, System.Globalization.CultureInfo.InvariantCulture) ?? ""));
            }
            packet.Add(End);
            return packet.ToArray();
        }

        /// <summary>
        /// Splits one whole packet into its name and arguments; null when it is not framed.
        /// </summary>
        public static string[] Fields(byte[] packet)
        {
            if (packet == null || packet.Length < 3 || packet[0] != Start || packet[packet.Length - 1] != End)
                return null;
            string[] fields = Latin1.GetString(packet, 1, packet.Length - 2).Split((char)Separator);
            return fields[0].Length > 0 ? fields : null;
        }

        /// <summary>
        /// Takes every whole packet out of the bytes received so far. Bytes before a start are
        /// dropped, and a start that another start follows before its end is dropped too.
        /// </summary>
        public static List<byte[]> Extract(List<byte> received)
        {
            List<byte[]> packets = new List<byte[]>();
            while (true)
            {
                int start = received.IndexOf(Start);
                if (start < 0)
                {
                    received.Clear();
                    break;
                }
                received.RemoveRange(0, start);
                int next = received.IndexOf(Start, 1);
                int end = received.IndexOf(End, 1);
                if (end < 0)
                {
                    if (next > 0) received.RemoveRange(0, next);
                    else break;
                }
                else if (next > 0 && next < end)
                    received.RemoveRange(0, next);
                else
                {
                    packets.Add(received.GetRange(0, end + 1).ToArray());
                    received.RemoveRange(0, end + 1);
                }
            }
            return packets;
        }

        public static string ToHex(byte[] data)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in data) hex.Append(b.ToString("X2"));
            return hex.ToString();
        }

        /// <summary>
        /// Reads hex text back into bytes; null when it is not hex.
        /// </summary>
        public static byte[] FromHex(string hex)
        {
            if (hex == null || hex.Length % 2 != 0) return null;
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                if (!byte.TryParse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i]))
                    return null;
            return data;
        }
    }

    /// <summary>
    /// Magnetic stripe tracks as the reader sends them: start sentinel ('%' on track 1, ';' on
    /// tracks 2 and 3), the data, the end sentinel '?' and the LRC character.
    /// </summary>
    public static class MSR
    {
        /// <summary>
        /// Returns the track with or without its sentinels; with checksum the LRC character is
        /// checked and kept, and a track that fails the check comes back empty. Null when the
        /// track is not framed by its sentinels.
        /// </summary>
        public static string Track(string raw, int track, bool sentinels, bool checksum)
        {
            if (raw.Length == 0)
                return "";
            char startSentinel = (track == 1) ? '%' : ';';
            int end = raw.IndexOf('?');
            if (raw[0] != startSentinel || end < 1 || raw.Length > end + 2)
                return null;
            string body = raw.Substring(1, end - 1);
            string text = sentinels ? raw.Substring(0, end + 1) : body;
            if (!checksum)
                return text;
            if (raw.Length != end + 2 || raw[end + 1] != LRC(raw.Substring(0, end + 1), track))
                return "";
            return text + raw[end + 1];
        }

        /// <summary>
        /// The longitudinal redundancy check of ISO/IEC 7811: the exclusive or of every character
        /// from start to end sentinel, taken as 6-bit values on track 1 and 4-bit values on
        /// tracks 2 and 3.
        /// </summary>
        public static char LRC(string framed, int track)
        {
            int offset = (track == 1) ? 0x20 : 0x30;
            int mask = (track == 1) ? 0x3F : 0x0F;
            int lrc = 0;
            foreach (char c in framed)
                lrc ^= (c - offset) & mask;
            return (char)(lrc + offset);
        }

        /// <summary>
        /// Fills an MSR event from the three raw tracks; null when a track is malformed.
        /// </summary>
        public static OnReceivedMSR Parse(string[] tracks, bool sentinels, bool checksum, byte[] data)
        {
            if (tracks.Length != 3)
                return null;
            string t1 = Track(tracks[0], 1, sentinels, checksum);
            string t2 = Track(tracks[1], 2, sentinels, checksum);
            string t3 = Track(tracks[2], 3, sentinels, checksum);
            if (t1 == null || t2 == null || t3 == null)
                return null;
            return new OnReceivedMSR { MSRtrack1 = t1, MSRtrack2 = t2, MSRtrack3 = t3, msrData = data };
        }
    }

    /// <summary>
    /// Machine readable zones of ICAO 9303: passports (two lines of 44), ID cards (three lines of
    /// 30) and the two lines of 36 of other travel documents.
    /// </summary>
    public static class MRZ
    {
        private static string Field(string line, int start, int length)
        {
            return line.Substring(start, length).Replace('<', ' ').Trim();
        }

        private static void Names(OnReceivedOCR ocr, string names)
        {
            int split = names.IndexOf("<<");
            ocr.Surname = (split < 0) ? names.Replace('<', ' ').Trim() : names.Substring(0, split).Replace('<', ' ').Trim();
            ocr.Givenname = (split < 0) ? "" : names.Substring(split + 2).Replace('<', ' ').Trim();
        }

        /// <summary>
        /// Fills an OCR event from the lines; null when they fit none of the three layouts.
        /// </summary>
        public static OnReceivedOCR Parse(string[] lines, byte[] data)
        {
            OnReceivedOCR ocr = new OnReceivedOCR { ocrData = data };
            if (lines.Length == 2 && lines[0].Length == lines[1].Length && (lines[0].Length == 44 || lines[0].Length == 36))
            {
                string l1 = lines[0], l2 = lines[1];
                ocr.MRZline1 = l1;
                ocr.MRZline2 = l2;
                ocr.Type = Field(l1, 0, 2);
                ocr.Code = Field(l1, 2, 3);
                Names(ocr, l1.Substring(5));
                ocr.PassportNo = Field(l2, 0, 9);
                ocr.Nationality = Field(l2, 10, 3);
                ocr.DateOfBirth = Field(l2, 13, 6);
                ocr.Sex = Field(l2, 20, 1);
                ocr.DateOfExpiry = Field(l2, 21, 6);
                ocr.OptionalData1 = (l1.Length == 44) ? Field(l2, 28, 14) : Field(l2, 28, 7);
            }
            else if (lines.Length == 3 && lines[0].Length == 30 && lines[1].Length == 30 && lines[2].Length == 30)
            {
                string l1 = lines[0], l2 = lines[1];
                ocr.MRZline1 = l1;
                ocr.MRZline2 = l2;
                ocr.MRZline3 = lines[2];
                ocr.Type = Field(l1, 0, 2);
                ocr.Code = Field(l1, 2, 3);
                ocr.PassportNo = Field(l1, 5, 9);
                ocr.OptionalData1 = Field(l1, 15, 15);
                ocr.DateOfBirth = Field(l2, 0, 6);
                ocr.Sex = Field(l2, 7, 1);
                ocr.DateOfExpiry = Field(l2, 8, 6);
                ocr.Nationality = Field(l2, 15, 3);
                ocr.OptionalData2 = Field(l2, 18, 11);
                Names(ocr, lines[2]);
            }
            else
                return null;
            return ocr;
        }
    }

    /// <summary>
    /// One flight leg of an IATA bar coded boarding pass (Resolution 792), by item number.
    /// </summary>
    public class BCBP_Segment
    {
        public string item_no_26;
        public string item_no_38;
        public string item_no_42;
        public string item_no_43;
        public string item_no_46;
        public string item_no_71;
        public string item_no_104;
    }

    /// <summary>
    /// Boarding pass in format "M": the passenger, then one segment a leg.
    /// </summary>
    public class BCBP_M
    {
        public string item_no_01;
        public string item_no_11;
        public BCBP_Segment[] segment;
    }

    /// <summary>
    /// Boarding pass in format "S": one leg, its items flat.
    /// </summary>
    public class BCBP_S : BCBP_Segment
    {
        public string item_no_01;
        public string item_no_11;
    }

    public static class BCBP
    {
        // Mandatory items: 1 format, 5 number of legs, 11 passenger name, 253 e-ticket, then a
        // leg of 37 characters: 7 PNR, 26 from, 38 to, 42 carrier, 43 flight, 46 date, 71
        // compartment, 104 seat, 107 check-in number, 113 status, and item 6, the hex size of
        // the leg's conditional data that follows.
        private const int LegStart = 23;
        private const int LegLength = 37;

        private static BCBP_Segment Leg(string data, int at, BCBP_Segment leg)
        {
            leg.item_no_26 = data.Substring(at + 7, 3).Trim();
            leg.item_no_38 = data.Substring(at + 10, 3).Trim();
            leg.item_no_42 = data.Substring(at + 13, 3).Trim();
            leg.item_no_43 = data.Substring(at + 16, 5).Trim();
            leg.item_no_46 = data.Substring(at + 21, 3).Trim();
            leg.item_no_71 = data.Substring(at + 24, 1).Trim();
            leg.item_no_104 = data.Substring(at + 25, 4).Trim();
            return leg;
        }

        /// <summary>
        /// Reads a format "M" boarding pass; null when the data is none.
        /// </summary>
        public static BCBP_M ParseM(string data)
        {
            int legs;
            if (data.Length < LegStart + LegLength || data[0] != 'M' || !int.TryParse(data.Substring(1, 1), out legs) || legs < 1)
                return null;
            BCBP_M pass = new BCBP_M { item_no_01 = "M", item_no_11 = data.Substring(2, 20).Trim(), segment = new BCBP_Segment[legs] };
            int at = LegStart;
            for (int i = 0; i < legs; i++)
            {
                int conditional;
                if (data.Length < at + LegLength || !int.TryParse(data.Substring(at + 35, 2), System.Globalization.NumberStyles.HexNumber, null, out conditional))
                    return null;
                pass.segment[i] = Leg(data, at, new BCBP_Segment());
                at += LegLength + conditional;
            }
            return pass;
        }

        /// <summary>
        /// Reads a format "S" boarding pass, laid out like the first leg of format "M"; null when
        /// the data is none.
        /// </summary>
        public static BCBP_S ParseS(string data)
        {
            if (data.Length < LegStart + LegLength - 2 || data[0] != 'S')
                return null;
            BCBP_S pass = (BCBP_S)Leg(data, LegStart, new BCBP_S());
            pass.item_no_01 = "S";
            pass.item_no_11 = data.Substring(2, 20).Trim();
            return pass;
        }
    }
}
