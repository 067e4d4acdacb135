// Stand-in for the M6 access-control controller: a plain console program, not the device's
// firmware. It reads frames from standard input and writes replies to standard output, so socat
// can put it behind a pseudo-terminal that the configurator opens as its serial port:
//   socat PTY,link=/tmp/ttyM6,raw,echo=0 EXEC:"mono M6Device.exe --sn 12345"
// Options (all optional): --version MAJOR.MINOR, --sn DECIMAL, --cpuid 8 HEX DIGITS, and the
// card in the field: --uid HEX (up to 10 bytes), --atq 4 HEX DIGITS, --sak 2 HEX DIGITS; without
// --uid no card is in the field.
using System;
using System.Collections.Generic;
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

        // The card in the field: 16-byte blocks, a Key A and a Key B per sector, the EC3 keys.
        byte[] uid;
        ushort atq;
        byte sak;
        byte[][] blocks = New(40 * 4, 0x00);
        byte[][][] keys = { New(40, 0xFF), New(40, 0xFF) };
        byte[][] ec3Keys = New(6, 0xFF);
        // Card-object records by ID: password (4), version (2), type, UID length, UID (10), status.
        Dictionary<byte, byte[]> records = new Dictionary<byte, byte[]>();

        static byte[][] New(int count, byte fill)
        {
            byte[][] all = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                all[i] = new byte[16];
                for (int j = 0; j < 16; j++) all[i][j] = fill;
            }
            return all;
        }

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
                case "--uid":
                    uid = new byte[value.Length / 2];
                    for (int i = 0; i < uid.Length; i++)
                        uid[i] = byte.Parse(value.Substring(2 * i, 2), NumberStyles.HexNumber);
                    break;
                case "--atq": atq = ushort.Parse(value, NumberStyles.HexNumber); break;
                case "--sak": sak = byte.Parse(value, NumberStyles.HexNumber); break;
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
                case 0x40: // card info
                    if (uid == null) { Reply(cmd, 0x02); break; }
                    byte[] info = new byte[16];
                    info[1] = (byte)atq;
                    info[2] = (byte)(atq >> 8);
                    info[3] = sak;
                    info[5] = (byte)uid.Length;
                    uid.CopyTo(info, 6);
                    Reply(cmd, info);
                    break;
                case 0x43: // card block read (1), write (2), key change (3)
                    Card(rx);
                    break;
                case 0x44: // SL0 to SL3 (3), EC3 keys (1), status switch (2)
                    if (uid == null) { Reply(cmd, 0x02); break; }
                    if (rx[3] == 0x01)
                        for (int k = 0; k < ec3Keys.Length; k++) Array.Copy(rx, 4 + 16 * k, ec3Keys[k], 0, 16);
                    Reply(cmd, 0x01);
                    break;
                case 0x10: // door: open (1), long open (2)
                    Reply(cmd, (byte)(rx[3] == 0x01 || rx[3] == 0x02 ? 0x00 : 0x01));
                    break;
                case 0x45: // card objects
                    CardObject(rx);
                    break;
            }
        }

        // Data: sub-command, key type, sector, block, 16-byte key, then the block or the new key.
        void Card(byte[] rx)
        {
            byte[] key = keys[rx[4]][rx[5]];
            byte[] block = blocks[rx[5] * 4 + rx[6]];
            if (uid == null) { Reply(0x43, 0x02); return; }
            for (int i = 0; i < 16; i++)
                if (rx[7 + i] != key[i]) { Reply(0x43, 0x03); return; }
            switch (rx[3])
            {
                case 0x01:
                    byte[] data = new byte[17];
                    data[0] = 0x01;
                    block.CopyTo(data, 1);
                    Reply(0x43, data);
                    break;
                case 0x02:
                    Array.Copy(rx, 23, block, 0, 16);
                    Reply(0x43, 0x01);
                    break;
                case 0x03:
                    Array.Copy(rx, 23, key, 0, 16);
                    Reply(0x43, 0x01);
                    break;
            }
        }

        static byte[] FromFrame(byte[] rx)
        {
            byte[] record = new byte[19];
            Array.Copy(rx, 4, record, 0, 7);
            return record;
        }

        // Data: sub-command, then for most of them 4 password bytes, 2 version bytes, type and ID.
        void CardObject(byte[] rx)
        {
            byte sub = rx[3], id = rx[11];
            byte[] record;
            switch (sub)
            {
                case 0x01:
                    byte[] reply = new byte[21];
                    reply[0] = 0x01;
                    reply[1] = sub;
                    if (records.TryGetValue(id, out record)) record.CopyTo(reply, 2);
                    Reply(0x45, reply);
                    break;
                case 0x02:
                    records[id] = FromFrame(rx);
                    Reply(0x45, 0x01, sub, rx[4], rx[5], rx[6], rx[7]);
                    break;
                case 0x04:
                    if (uid == null) { Reply(0x45, 0x02, sub); break; }
                    if (!records.TryGetValue(id, out record)) records[id] = record = FromFrame(rx);
                    record[7] = (byte)uid.Length;
                    Array.Clear(record, 8, 10);
                    uid.CopyTo(record, 8);
                    record[18] = 1;
                    Reply(0x45, 0x01, sub);
                    break;
                case 0x06:
                    records.Remove(id);
                    Reply(0x45, 0x01, sub);
                    break;
                case 0x07:
                    records.Clear();
                    Reply(0x45, 0x01, sub);
                    break;
                case 0x08:
                case 0x09:
                case 0x0A:
                case 0x0B:
                    Reply(0x45, (byte)(uid == null ? 0x02 : 0x01), sub);
                    break;
                case 0x0C:
                    Reply(0x45, 0x01, sub);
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
