/*
 * Checks the frame codec and its CRC on their own, without a port. A frame written by SendPak must
 * come back whole from ResivePak, and the bytes 0xC0 and 0xDB must go out escaped. A frame with a
 * flipped bit, a missing last byte or a trailing escape must be refused. Each helper makes a fresh
 * codec, so no state carries over between sending and receiving.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace M6Configurator.Tests
{
    public class CodecTests
    {
        static SlipFrameCodec Send(params byte[] frame)
        {
            SlipFrameCodec codec = new SlipFrameCodec();
            codec.SendPak(frame, frame.Length);
            return codec;
        }

        static bool Receive(byte[] wire, int len, out byte[] frame)
        {
            SlipFrameCodec codec = new SlipFrameCodec();
            bool ok = codec.ResivePak(wire, len);
            frame = codec.gbRxBuf;
            return ok;
        }

        [Fact]
        public void Crc8IsTheDallasMaximSum()
        {
            CRC8 crc = new CRC8();
            crc.Init(0);
            foreach (byte b in Encoding.ASCII.GetBytes("123456789")) crc.Evaluate(b);
            // 0xA1 is the known check value of the Dallas/Maxim CRC-8 over "123456789", starting
            // from 0.
            Assert.Equal(0xA1, crc.LastCRC);
        }

        [Fact]
        public void FrameComesBackWhole()
        {
            byte[] frame = { 5, 0x43, 3, 0x01, 0x7F, 0x80 };
            SlipFrameCodec sent = Send(frame);
            // The wire starts with 0xC0 and the address byte goes out with its high bit set, so 5
            // is sent as 133. With nothing to escape, the wire holds two bytes more than the
            // frame.
            Assert.Equal(0xC0, sent.gbTxBuf[0]);
            Assert.Equal(5 + 128, sent.gbTxBuf[1]);
            Assert.Equal(frame.Length + 2, sent.counter);

            Assert.True(Receive(sent.gbTxBuf, sent.counter, out byte[] got));
            // gbRxBuf can be longer than the frame, so only its first bytes are compared.
            Assert.Equal(frame, got.Take(frame.Length));
        }

        [Fact]
        public void SpecialBytesGoOutEscapedAndComeBack()
        {
            byte[] frame = { 1, 0x09, 2, 0xC0, 0xDB };
            SlipFrameCodec sent = Send(frame);
            byte[] wire = sent.gbTxBuf.Take(sent.counter).ToArray();
            // Wire bytes 4 to 7 are the escapes: 0xC0 goes out as DB DC and 0xDB as DB DD, so 0xC0
            // appears only as the opening byte.
            Assert.Equal(new byte[] { 0xDB, 0xDC, 0xDB, 0xDD }, wire.Skip(4).Take(4));
            Assert.DoesNotContain((byte)0xC0, wire.Skip(1));

            Assert.True(Receive(sent.gbTxBuf, sent.counter, out byte[] got));
            Assert.Equal(frame, got.Take(frame.Length));
        }

        [Fact]
        public void ChangedOrShortFrameIsRefused()
        {
            SlipFrameCodec sent = Send(1, 0x03, 2, 0x34, 0x12);
            byte[] changed = (byte[])sent.gbTxBuf.Clone();
            // Flips the low bit of the first data byte, which must make the check fail.
            changed[4] ^= 0x01;
            Assert.False(Receive(changed, sent.counter, out _));
            Assert.False(Receive(sent.gbTxBuf, sent.counter - 1, out _));

            byte[] escaped = Send(1, 0x09, 2, 0xC0, 0xDB).gbTxBuf.Take(5).ToArray();  // ends on an escape byte
            Assert.False(Receive(escaped, escaped.Length, out _));
        }
    }
}
