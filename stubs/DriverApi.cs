// Stand-in for the host editor's driver API, which the host hands to the driver's screens as m_api:
// a keyed store of the driver's settings and the conversions between a device address in text and
// its device item. A device item holds the number in bytes 0-1 and the type code in bytes 2-3, both
// little-endian, and for POINT, POINT_ and REC the index of the address type in byte 4.
// Every call returns 0 on success.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace BradeVel.BaseClasses.EditDriver
{
    public class DriverApi
    {
        // The bit group's types (bit true) and the word group's (bit false), by name.
        private static readonly Dictionary<string, ushort> s_bitTypes = new Dictionary<string, ushort>
        {
            { "STOP", 0xE0 }, { "ORG", 0xE1 }, { "JOGP", 0xE2 }, { "JOGM", 0xE3 }, { "INCHP", 0xE4 },
            { "INCHM", 0xE5 }, { "SERVO", 0xE6 }, { "BRK", 0xE7 }, { "RESET", 0xE8 },
            { "INB", 0x80 }, { "OUTB", 0x81 }, { "OPTB", 0x82 },
        };
        private static readonly Dictionary<string, ushort> s_wordTypes = new Dictionary<string, ushort>
        {
            { "START", 0x6F }, { "POINT", 0x60 }, { "POINT_", 0x61 }, { "TEACH", 0x70 }, { "DELETE", 0x6E },
            { "K", 0x62 }, { "D", 0x63 }, { "IN", 0x80 }, { "OUT", 0x81 }, { "OPT", 0x82 }, { "WIN", 0x65 },
            { "WOUT", 0x66 }, { "ALM", 0x67 }, { "WARN", 0x68 }, { "REC", 0x64 }, { "MSG", 0x69 },
            { "IF", 0x6D }, { "CONT", 0x6A }, { "ROBOT", 0x6B }, { "VER", 0x6C }, { "RUNALM", 0x71 },
        };
        private static readonly string[] s_noAddressTypes =
        {
            "START", "STOP", "ORG", "JOGP", "JOGM", "INCHP", "INCHM", "SERVO", "BRK", "RESET",
            "TEACH", "DELETE", "MSG", "IF", "CONT", "ROBOT", "VER", "RUNALM",
        };
        private static readonly string[] s_pointAddressTypes = { "M", "P", "S", "AC", "DC", "Q", "ZL", "ZH", "N", "J", "F", "T" };
        private static readonly string[] s_recAddressTypes = { "F", "T", "P", "S", "M", "N", "C", "V", "I", "O" };
        private const ushort SYSTEM_DEVICE_TYPE = 0x63;

        private readonly Hashtable m_values = new Hashtable();

        public object this[string key]
        {
            get { return m_values[key]; }
            set { m_values[key] = value; }
        }

        public int StringToDeviceItem(ushort usModel, string strAddress, ref byte[] pby, bool bBit)
        {
            int i = 0;
            while (i < strAddress.Length && !char.IsDigit(strAddress[i]))
                i++;
            string strName = strAddress.Substring(0, i);
            string strNumber = strAddress.Substring(i);
            ushort usType;
            if (!(bBit ? s_bitTypes : s_wordTypes).TryGetValue(strName, out usType))
                return -1;
            if (Array.IndexOf(s_noAddressTypes, strName) >= 0)
            {
                if (strNumber.Length != 0)
                    return -1;
                pby = new byte[] { 0, 0, (byte)usType, (byte)(usType >> 8) };
                return 0;
            }

            string[] addressTypes = AddressTypes(strName);
            int iAddressType = -1;
            uint uiMax = ushort.MaxValue;
            if (addressTypes != null)
            {
                int iDot = strNumber.IndexOf('.');
                if (iDot < 0)
                    return -1;
                iAddressType = Array.IndexOf(addressTypes, strNumber.Substring(iDot + 1));
                if (iAddressType < 0)
                    return -1;
                strNumber = strNumber.Substring(0, iDot);
                uiMax = strName == "REC" ? 99u : 999u;
            }
            uint uiNumber;
            if (!uint.TryParse(strNumber, NumberStyles.None, CultureInfo.InvariantCulture, out uiNumber) || uiNumber > uiMax)
                return -1;

            pby = new byte[addressTypes != null ? 5 : 4];
            pby[0] = (byte)uiNumber;
            pby[1] = (byte)(uiNumber >> 8);
            pby[2] = (byte)usType;
            pby[3] = (byte)(usType >> 8);
            if (addressTypes != null)
                pby[4] = (byte)iAddressType;
            return 0;
        }

        public int DeviceItemToString(ushort usModel, byte[] pby, ref string strAddress, bool bBit)
        {
            if (pby == null || pby.Length < 4)
                return -1;
            int iNumber = pby[0] | pby[1] << 8;
            int iType = pby[2] | pby[3] << 8;
            foreach (KeyValuePair<string, ushort> type in bBit ? s_bitTypes : s_wordTypes)
            {
                if (type.Value != iType)
                    continue;
                string[] addressTypes = AddressTypes(type.Key);
                if (Array.IndexOf(s_noAddressTypes, type.Key) >= 0)
                    strAddress = type.Key;
                else if (addressTypes == null)
                    strAddress = type.Key + iNumber;
                else if (pby.Length > 4 && pby[4] < addressTypes.Length)
                    strAddress = type.Key + iNumber.ToString(type.Key == "REC" ? "D2" : "D3") + "." + addressTypes[pby[4]];
                else
                    return -1;
                return 0;
            }
            return -1;
        }

        public bool IsSystemDeviceItem(byte[] pby)
        {
            return (pby[2] | pby[3] << 8) == SYSTEM_DEVICE_TYPE;
        }

        // fBit: 0 the system devices, 1 the bit devices, 2 the word devices.
        public int GetDefaultAddress(ushort usModel, byte fBit, ref byte[] pby)
        {
            return StringToDeviceItem(usModel, fBit == 1 ? "INB0" : "D0", ref pby, fBit == 1);
        }

        private static string[] AddressTypes(string strName)
        {
            if (strName == "POINT" || strName == "POINT_")
                return s_pointAddressTypes;
            return strName == "REC" ? s_recAddressTypes : null;
        }
    }
}
