namespace M6Configurator
{
    /// <summary>
    /// Builds and parses SLIP-style frames: a 0xC0 start byte, address with its top bit set,
    /// command, data length, data, then a CRC8 byte, with 0xC0 and 0xDB inside the frame escaped as
    /// two-byte pairs.
    /// </summary>
    public class SlipFrameCodec
    {
        /// <summary>
        /// These public buffers are separate from the parameters of SendPak and ResivePak, which
        /// shadow rxBuf and txBuf inside those methods; only gbTxBuf and gbRxBuf are written by
        /// them.
        /// </summary>
        public byte[] rxBuf;
        public byte[] txBuf;
        public byte[] gbRxBuf;
        public byte[] gbTxBuf;
        // Адрес устройства, к которому мы обращаемся
        public byte devAdress;
        // Длина сформированного пакета
        public byte counter;
        // Длины буферов 
        private const byte RX_BUF_SIZE = 255;
        /// <summary>
        /// All buffers hold 255 bytes, so a worst-case escaped frame must fit: with every byte
        /// doubled, 1 + 2*(N+4) must stay at or below 255, which limits N to 123.
        /// </summary>
        private const byte TX_BUF_SIZE = 255;
        private const byte GB_RX_BUF_SIZE = 255;
        private const byte GB_TX_BUF_SIZE = 255;
        // Максимальная длина данных
        private const byte GB_MAX_LEN_DATA = 252;
        // Максимальная длина сабданных (5h)
        private const byte GB_MAX_LEN_SUB_DATA = 247;
        // Спецсимволы в пакете
        private const byte GB_FEND = 0xC0;	// Начало пакета
        /// <summary>
        /// A payload byte equal to GB_FEND or GB_FESC is sent as GB_FESC followed by GB_TFEND or
        /// GB_TFESC, so a bare 0xC0 only ever marks a frame start.
        /// </summary>
        private const byte GB_FESC = 0xDB;	// Спецсимвол для замены символов
        private const byte GB_TFEND = 0xDC;	// Вместо символа GB_FEND 
        private const byte GB_TFESC = 0xDD;	// Вместо символа GB_FESC
        // Номера позиций в пакете
        // Начало в буфере передачи
        private const byte GB_TX_ADDR = 0;	// Адрес
        private const byte GB_TX_CMD = 1; //    Команда
        private const byte GB_TX_N = 2;   //    Количество байт данных
        private const byte GB_TX_ERR_CODE = 3;	//	Код ошибки 
        /// <summary>
        /// Error code and data share index 3; in a reply the first data byte is the error code.
        /// </summary>
        private const byte GB_TX_DATA = 3;	// Данные
                                             // Начало в буфере приема
        private const byte GB_RX_ADDR = 0;	// Адрес
        private const byte GB_RX_CMD = 1;   // Команда
        private const byte GB_RX_N = 2;     // Количество байт данных
        private const byte GB_RX_ERR_CODE = 3;	//	Код ошибки 
        private const byte GB_RX_DATA = 3;	// Данные
                                             // Список команд
        //	Команда восстановления заводских настроек
        private const byte GB_CMD_RESTART = 0x08;
        //	Команды для работы с памятью устройства
        private const byte GB_CMD_MEM_CNTRL = 0x09;
        //	Команды для GB_CMD_MEM_CNTRL
        private const byte GB_CMD_MEM_CNTRL_READ_EEPROM = 0x01;
        private const byte GB_CMD_MEM_CNTRL_WRITE_EEPROM = 0x02;
        // =============================================================
        // Конструктор
        // =============================================================
        public SlipFrameCodec()
        {
            rxBuf = new byte[RX_BUF_SIZE];
            txBuf = new byte[TX_BUF_SIZE];
            gbRxBuf = new byte[GB_RX_BUF_SIZE];
            gbTxBuf = new byte[GB_TX_BUF_SIZE];
        }
        // =============================================================
        // Формирует пакет для отправки
        // 
        // На входе:
        // txBuf    -буфер с данными и заполненными полями адрес, команда и длина
        // Длины буфера len-256 достаточно, 
        // При этом длина данных не должна превышать 250 байт
        // 
        // На выходе:
        // gbTxBuf содержит готовый к отправке пакет, counter - длина пакета
        // =============================================================
        public void SendPak(byte[] txBuf, int len)
        {
            // The counters are bytes, so t wraps at 256; the escaped frame must stay below that
            // length and within gbTxBuf.
            byte u = 0;//Счётчик для генерации контрольной суммы_
            byte t = 0;//Счётчик заполнения буфера_
            byte a = 0;//Назначение(вход/выход) байт с проверкой правильности данных_
            CRC8 crc8 = new CRC8();//Создаётся экземпляр для подсчёта контрольной суммы_
                                 //Инициализируем контрольную сумму адресом_
            crc8.Init(txBuf[GB_TX_ADDR]);
            //В любом случае первый символ начало пакета_
            gbTxBuf[t++] = GB_FEND;
            //дублируем начало пакета в буфере для считывания контрольной суммы_
            crc8.Evaluate(GB_FEND);
            // The loop covers u = 0 to N+3: address, command, length, N data bytes, then the CRC
            // at u = N+3. With N = 2 it runs 6 times and emits at least 7 bytes including the
            // start byte.
            do
            {
                //Определяем, что закидывать во входной/выходной буфер и пакет_
                switch (u)
                {
                    //Если рассматриваем первый байт, то это адрес устройства значит к нему добавляем 128_
                    case GB_TX_ADDR:
                        // The address goes on the wire with 128 added, so address 5 is sent as
                        // 0x85; the CRC is computed over the unmodified address, which ResivePak
                        // restores before checking.
                        a = (byte)(txBuf[GB_TX_ADDR] + 128);
                        crc8.Evaluate(txBuf[GB_TX_ADDR]);
                        break;
                    //Если мы ушли дальше конца посылки, то записываем в вход/выход контрольную сумму_
                    default:
                        // The cast matters: for N = 253 the sum 256 wraps to 0 and would never
                        // match u > 0.
                        if (u == (byte)(txBuf[GB_TX_N] + 3))
                        {
                            a = crc8.LastCRC;
                        }
                        //иначе записываем в переменную_
                        else
                        {
                            // The modulo by 255 keeps the index inside txBuf; it has no effect for
                            // u below 255.
                            a = txBuf[u % TX_BUF_SIZE];
                            crc8.Evaluate(a);
                        }
                        break;
                }

                //Проверяем на спецсимолы конца посылки_
                switch (a)
                {
                    //Если в пакете есть конец посылки, то меняем его на FESC TFEND_
                    case GB_FEND:
                        gbTxBuf[t++] = GB_FESC;
                        gbTxBuf[t++] = GB_TFEND;
                        break;
                    //Если в пакете есть FESC, то меняем его на FESC TFESC_
                    case GB_FESC:
                        gbTxBuf[t++] = GB_FESC;
                        gbTxBuf[t++] = GB_TFESC;
                        break;
                    default:
                        gbTxBuf[t++] = a;
                        break;
                }
                u++;
            } while (u < txBuf[GB_TX_N] + 4);
            // counter is the count of bytes written, which equals the frame length to transmit.
            counter = t;//Записываем индекс последнего заполненного элемента в глобальный счётчик_
        }
        // =============================================================
        // Проверить наличие пакета в буфере приема
        // На входе: 
        // rxBuf    - буфер для проверки
        // len      - длина буфера
        // 
        // На выходе: 
        // ResivePak содержит true, если есть пакет со своим адресом, иначе false
        // gbRxBuf содержит пакет со своим адресом
        // =============================================================
        public bool ResivePak(byte[] rxBuf, int len)
        {
            // u indexes the raw escaped input and t the decoded frame; an escape pair advances u
            // by two for one decoded byte.
            byte u = 0;//Счётчик для проверки контрольной суммы_
            byte t = 0;//Счётчик заполнения буфера_
            byte b = 0;//Назначение(вход/выход) байт с проверкой правильности данных_
            CRC8 crc8 = new CRC8();// Класс реализации алгоритма crc8
            do
            {
                switch (u)
                {
                    case 0:
                        // A frame must begin exactly at rxBuf[0]; leading noise makes the whole
                        // buffer fail.
                        if ((b = rxBuf[u]) != GB_FEND) return false;
                        //В любом случае первый символ начало пакета_
                        break;
                    default:
                        switch (b = rxBuf[u])
                        {
                            // A start byte inside the frame means a new frame has begun, so this
                            // one is rejected.
                            case GB_FEND: return false;
                            case GB_FESC:
                                // An escape byte as the last valid byte is a truncated frame;
                                // nothing beyond len is read.
                                if (u + 1 >= len) return false;
                                switch (rxBuf[u + 1])
                                {
                                    case GB_TFEND: b = GB_FEND; u++; break;
                                    case GB_TFESC: b = GB_FESC; u++; break;
                                    default: return false;
                                }
                                break;
                        }
                        //Проверяем, какой номер закидываемого байта в пакет_
                        switch (t)
                        {
                            case GB_RX_ADDR://Если мы записываем адрес, то переводим его обратно к 1 адресу_
                                // Addresses on the wire carry the top bit, so 0x80 and below are
                                // rejected; 0x80 itself would decode to address 0 and is refused
                                // too.
                                if (b > 0x80)
                                {
                                    b -= 128;
                                    gbRxBuf[t++] = b;
                                    // The CRC is seeded and fed in the same order as SendPak
                                    // (address seed, start byte, address), so both sides produce
                                    // the same value.
                                    crc8.Init(b);
                                    //Подмешиваем к контрольной сумме начало и адрес принятого пакета_
                                    crc8.Evaluate(GB_FEND);
                                    crc8.Evaluate(b);
                                }
                                else
                                    return false;

                                break;
                            case GB_RX_CMD: gbRxBuf[t++] = b; crc8.Evaluate(b); break;
                            case GB_RX_N: gbRxBuf[t++] = b; crc8.Evaluate(b); break;
                            default:
                                //Если получившийся пакет - бред, выходим из цикла_
                                if (t == (byte)(gbRxBuf[GB_RX_N] + 3))
                                {
                                    if (b == crc8.LastCRC)
                                    {
                                        {
                                            return true;//Если контрольная сумма карта_
                                        }
                                    }
                                    else return false;
                                }
                                else
                                {
                                    gbRxBuf[t++] = b; crc8.Evaluate(b);
                                }
                                break;
                        }
                        break;
                }
                u++;
            } while (u < len);
            // Reached when len runs out before the CRC byte, that is a truncated frame.
            return false;
        }
    }
}
