using System;
using System.Text;

namespace SMSCenter
{
    /// <summary>
    /// Helpers for the length-prefixed data files and SMS_Center.ini, and for the checks of the
    /// Options dialog. Every byte stands for one character through Encoding.Default, the
    /// encoding the files are written and read with.
    /// </summary>
    class Library
    {
        // 2-byte little-endian form of the number (tags of SMS_Center.ini)
        public string WordToLittleEndianString(int Value)
        {
            return Encoding.Default.GetString(new byte[] { (byte)Value, (byte)(Value >> 8) });
        }

        // 4-byte little-endian form of the number (lengths of entries and records)
        public string LongWordToLittleEndianString(int Value)
        {
            return Encoding.Default.GetString(BitConverter.GetBytes(Value), 0, 4);
        }

        public int LittleEndianStringToWord(string Value)
        {
            byte[] Bytes = Encoding.Default.GetBytes(Value);
            return Bytes[0] | (Bytes[1] << 8);
        }

        public uint LittleEndianStringToLongWord(string Value)
        {
            byte[] Bytes = Encoding.Default.GetBytes(Value);
            return (uint)(Bytes[0] | (Bytes[1] << 8) | (Bytes[2] << 16) | (Bytes[3] << 24));
        }

        // true for a non-empty string of decimal digits
        public bool CheckIfStringIsNumberString(string Value)
        {
            if (string.IsNullOrEmpty(Value))
                return false;
            foreach (char c in Value)
                if (c < '0' || c > '9')
                    return false;
            return true;
        }

        // true for a port number 1..65535
        public bool StringIsValidIPPort(string Value)
        {
            int Port;
            return CheckIfStringIsNumberString(Value) && int.TryParse(Value, out Port) && Port >= 1 && Port <= 65535;
        }

        // true for a dotted IPv4 address of four numbers 0..255
        public bool StringIsValidIPAddress(string Value)
        {
            string[] Parts = (Value ?? "").Split('.');
            if (Parts.Length != 4)
                return false;
            foreach (string Part in Parts)
            {
                int Number;
                if (!CheckIfStringIsNumberString(Part) || Part.Length > 3 || !int.TryParse(Part, out Number) || Number > 255)
                    return false;
            }
            return true;
        }
    }
}
