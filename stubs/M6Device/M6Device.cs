// Stand-in for the M6 access-control controller: a plain console program, not the device's
// firmware. It reads frames from standard input and writes replies to standard output, so socat
// can put it behind a pseudo-terminal that the configurator opens as its serial port:
//   socat PTY,link=/tmp/ttyM6,raw,echo=0 EXEC:"mono M6Device.exe --sn 12345"
// Options (all optional): --version MAJOR.MINOR, --sn DECIMAL, --cpuid 8 HEX DIGITS.
using System;
using System.Globalization;
using System.IO;

namespace M6Configurator
{
    class M6Device
    {
        // Factory settings block, in the layout of the 0x09 read reply: address, one byte, mode,
        // secure mode, UID interface, key type, sector, block, 16-byte key, lock type, lock time,
        // door type, door time, button type, LED type, sound, all-card flag.
        static readonly byte[] Factory = {
            1, 0x02, 0, 0, 2, 0, 1, 0,
            0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
            0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
            1, 3, 2, 10, 1, 0, 0, 0 };

        byte[] settings = (byte[])Factory.Clone();
        byte[] password = { 0x34, 0x12 };
        byte major = 1, minor = 0;
        ushort serial = 1;
        uint cpuid = 0x12345678;
        Stream output;

        byte Address { get { return settings[0]; } }

        static void Main(string[] args)
        {
            M6Device dev = new M6Device();
            for (int i = 0; i + 1 < args.Length; i += 2)
                dev.SetOption(args[i], args[i + 1]);
            dev.output = Console.OpenStandardOutput();
            dev.Run(Console.OpenStandardInput());
        }

        void SetOption(string name, string value)
        {
            switch (name)
            {
                case "--version":
                    string[] parts = value.Split('.');
                    major = byte.Parse(parts[0]);
                    minor = byte.Parse(parts[1]);
                    break;
                case "--sn": serial = ushort.Parse(value); break;
                case "--cpuid": cpuid = uint.Parse(value, NumberStyles.HexNumber); break;
                default: throw new ArgumentException("unknown option " + name);
            }
        }

        // A frame has no end mark: bytes gather from each 0xC0 until ResivePak accepts them.
        void Run(Stream input)
        {
            byte[] raw = new byte[255];
            int len = 0;
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == 0xC0) len = 0;
                if (len == raw.Length) len = 0;
                raw[len++] = (byte)b;
                SlipFrameCodec codec = new SlipFrameCodec();
                if (len > 1 && codec.ResivePak(raw, len))
                {
                    len = 0;
                    if (codec.gbRxBuf[0] == Address) Handle(codec.gbRxBuf);
                }
            }
        }

        void Handle(byte[] rx)
        {
            byte cmd = rx[1];
            int n = rx[2];
            switch (cmd)
            {
                case 0x03: // info
                    Reply(cmd, 0, major, minor, (byte)serial, (byte)(serial >> 8), 0, 0,
                        (byte)cpuid, (byte)(cpuid >> 8), (byte)(cpuid >> 16), (byte)(cpuid >> 24));
                    break;
                case 0x08: // restore factory settings
                    settings = (byte[])Factory.Clone();
                    break;
                case 0x09: // settings memory
                    if (rx[3] == 0x01)
                    {
                        byte[] data = new byte[2 + settings.Length];
                        data[0] = 1;
                        settings.CopyTo(data, 2);
                        Reply(cmd, data);
                    }
                    else if (rx[3] == 0x02)  // seven fixed bytes, the settings, the password
                    {
                        byte asked = Address;
                        Array.Copy(rx, 3 + 7, settings, 0, settings.Length);
                        Array.Copy(rx, 3 + n - 2, password, 0, 2);
                        ReplyFrom(asked, cmd, 0x01);
                    }
                    break;
            }
        }

        void Reply(byte cmd, params byte[] data)
        {
            ReplyFrom(Address, cmd, data);
        }

        void ReplyFrom(byte addr, byte cmd, params byte[] data)
        {
            byte[] tx = new byte[3 + data.Length];
            tx[0] = addr;
            tx[1] = cmd;
            tx[2] = (byte)data.Length;
            data.CopyTo(tx, 3);
            SlipFrameCodec codec = new SlipFrameCodec();
            codec.SendPak(tx, tx.Length);
            output.Write(codec.gbTxBuf, 0, codec.counter);
            output.Flush();
        }
    }
}
