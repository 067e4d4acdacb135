namespace M6Configurator
{
    /// <summary>
    /// Dallas/Maxim CRC-8 (x^8+x^5+x^4+1, reflected), the checksum of the SLIP-style frames.
    /// Init seeds the sum, Evaluate folds one byte in, LastCRC is the sum so far.
    /// </summary>
    public class CRC8
    {
        public byte LastCRC;

        public void Init(byte seed)
        {
            LastCRC = seed;
        }

        public void Evaluate(byte b)
        {
            byte crc = (byte)(LastCRC ^ b);
            for (int i = 0; i < 8; i++)
                crc = (crc & 1) != 0 ? (byte)((crc >> 1) ^ 0x8C) : (byte)(crc >> 1);
            LastCRC = crc;
        }
    }
}
