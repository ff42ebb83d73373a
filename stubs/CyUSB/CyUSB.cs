// Stand-in for Cypress's CyUSB.dll and the ADL5201/ADL5202 evaluation board's FX2 behind it:
// one simulated board that takes the firmware and the vendor control requests and prints each to standard output.
// It holds only the members that ADL5202_rev0 calls; with the real board, reference Cypress's CyUSB.dll instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CyUSB
{
    /// <summary>
    /// Imitates the CyUSB library with one simulated board that prints each call to standard output
    /// and stores control writes per request code.
    /// </summary>
    public static class CyConst
    {
        public const byte DEVICES_CYUSB = 0x01;
        public const byte TGT_DEVICE = 0x00;
        public const byte REQ_VENDOR = 0x40;
        public const byte DIR_TO_DEVICE = 0x00;
        public const byte DIR_FROM_DEVICE = 0x80;
    }

    public class USBDeviceList
    {
        private readonly List<CyFX2Device> devices = new List<CyFX2Device>();

        public event EventHandler DeviceAttached;
        public event EventHandler DeviceRemoved;

        public USBDeviceList(byte deviceMask)
        {
            // Adds one simulated board whenever the mask has the CyUSB flag, while the real list
            // enumerates attached hardware.
            if ((deviceMask & CyConst.DEVICES_CYUSB) != 0) devices.Add(new CyFX2Device());
        }

        // Unplugs the simulated board, or plugs a new one in; only a test's own call does either.
        public void Unplug()
        {
            foreach (CyFX2Device device in devices) device.ControlEndPt.Unplugged = true;
            devices.Clear();
            Console.WriteLine("Board unplugged");
            if (DeviceRemoved != null) DeviceRemoved(this, EventArgs.Empty);
        }

        public void PlugIn()
        {
            devices.Add(new CyFX2Device());
            Console.WriteLine("Board plugged in");
            if (DeviceAttached != null) DeviceAttached(this, EventArgs.Empty);
        }

        public int Count
        {
            get { return devices.Count; }
        }

        public CyFX2Device this[int index]
        {
            get { return devices[index]; }
        }
    }

    public class CyFX2Device
    {
        private readonly byte[] externalRam = new byte[0x10000];

        public CyFX2Device()
        {
            ControlEndPt = new CyControlEndPoint();
        }

        public CyControlEndPoint ControlEndPt { get; private set; }

        public void Reset(int hold)
        {
            // Only prints the hold value, while the real Reset holds or releases the FX2's CPU.
            Console.WriteLine("Reset {0}", hold);
        }

        // Intel HEX: ":" count(1) address(2) type(1) data(count) checksum(1), all bytes summing to 0 mod 256.
        public bool LoadExternalRam(string fwFilename)
        {
            bool loaded = File.Exists(fwFilename);
            if (loaded)
            {
                foreach (string line in File.ReadAllLines(fwFilename).Where(l => l.Trim().Length > 0))
                {
                    byte[] record;
                    string text = line.Trim();
                    try
                    {
                        record = Enumerable.Range(0, (text.Length - 1) / 2)
                            .Select(i => byte.Parse(text.Substring(1 + 2 * i, 2), NumberStyles.HexNumber)).ToArray();
                    }
                    catch (FormatException)
                    {
                        record = new byte[0];
                    }
                    if (text[0] != ':' || text.Length % 2 == 0 || record.Length < 5 || record.Length != record[0] + 5
                        || record.Sum(b => b) % 256 != 0)
                    {
                        loaded = false;
                        break;
                    }
                    if (record[3] == 0x01) break;
                    if (record[3] == 0x00) Array.Copy(record, 4, externalRam, (record[1] << 8) | record[2], record[0]);
                }
            }
            Console.WriteLine("LoadExternalRam {0}: {1}", fwFilename, loaded);
            return loaded;
        }
    }

    public class CyControlEndPoint
    {
        private readonly Dictionary<byte, byte[]> sent = new Dictionary<byte, byte[]>();

        public byte Target { get; set; }
        public byte ReqType { get; set; }
        public byte Direction { get; set; }
        public byte ReqCode { get; set; }
        public ushort Value { get; set; }
        public ushort Index { get; set; }
        internal bool Unplugged { get; set; }

        public bool XferData(ref byte[] buf, ref int len)
        {
            if (Unplugged)
            {
                Console.WriteLine("XferData 0x{0:X2} failed: board unplugged", ReqCode);
                return false;
            }
            if (Direction == CyConst.DIR_TO_DEVICE)
            {
                sent[ReqCode] = buf.Take(len).ToArray();
            }
            else
            {
                byte[] last;
                // Reads echo the bytes last written under the same request code, or nothing,
                // instead of device data.
                if (!sent.TryGetValue(ReqCode, out last)) last = new byte[0];
                len = Math.Min(len, last.Length);
                Array.Copy(last, buf, len);
            }
            Console.WriteLine("XferData 0x{0:X2} value 0x{1:X4} index {2} {3}: {4}", ReqCode, Value, Index,
                Direction == CyConst.DIR_TO_DEVICE ? "to device" : "from device",
                BitConverter.ToString(buf, 0, len).Replace("-", " "));
            return true;
        }
    }
}
