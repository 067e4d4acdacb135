using System;

namespace M6Configurator
{
    // Список выбора функции опроса объектов - GB_CMD_CO
    enum enmCOGBCmd
    {
        /// <summary>
        /// These values are the sub-command byte sent to the controller and must match its
        /// numbering.
        /// </summary>
        GB_CMD_CO_Get_List_Record = 0x01,               // Получить информацию из БД
        GB_CMD_CO_Create = 0x02,                        // Создать запись объекта
        GB_CMD_CO_ReadFromCard = 0x03,                  // Читать карту
        GB_CMD_CO_WriteOnCard = 0x04,                   // Записать карту
        GB_CMD_CO_Create_MasterCard = 0x05,             // Создать мастер карту
        GB_CMD_CO_Dell_One = 0x06,                      // Удалить одну запись
        GB_CMD_CO_Dell_All = 0x07,                      // Удалить все
        GB_CMD_CO_Create_Card_Pass = 0x08,              // Создать карту прохода
        GB_CMD_CO_Set_AES_Key_Card_Pass_Dflt = 0x09,    // Создать или изменить ключ AES на карте прохода
        GB_CMD_CO_Set_AES_Key_Card_Obj_Dflt = 0x0A,     // Создать или изменить ключ AES на карте объекта
        GB_CMD_CO_SL0_TO_SL3 = 0x0B,                    // Перевод карты MIFARE Plus из SL0 в SL3
        GB_CMD_CO_SYNC_UP = 0x0C,                       // Синхронизация времени
    };

    // Список выбора действий с зацепленными к карте устройствам - GB_CMD_PASS_CNTRL
    enum enmActlGBCmd
    {
        GB_CMD_PASS_CNTRL_DOOR_OPEN = 0x01,// Стандартное открытие
        GB_CMD_PASS_CNTRL_DOOR_LONG_OPEN = 0x02, // Длительное открытие
        GB_CMD_PASS_CNTRL_DOOR_CLOSE = 0x03, // Закрытие (защелкивание защелки)
        GB_CMD_PASS_CNTRL_DOOR_BLOCK = 0x04, // Блокировка 
    };


    /// <summary>
    /// No values are assigned, so the order sets the numbers; inserting a member shifts every later
    /// one.
    /// </summary>
    enum iso14443CardType
    {
        MifareClassic2K,
        MifareClassic4K,
        MifareUltraLight,
        MifarePlus2KSL0,
        MifarePlus2KSL1,
        MifarePlus2KSL3,
        MifarePlus4KSL0,
        MifarePlus4KSL1,
        MifarePlus4KSL3,
        Undefined,
    };

    // Уровень информации, генерируемый объектом карты - СО_Config
    enum enmCOType
    {
        /// <summary>
        /// Values are stored in the card object config, so renumbering breaks existing cards and
        /// controllers.
        /// </summary>
        enmCOType_Pass = 0,         // проход
        enmCOType_Trigger = 1,      // триггер
        enmCOType_ElCon = 2,        // электроконтроллер для Smart6000
        enmCOType_Block = 3,        // блокировка
        enmCOType_CardPlusCard = 4,  // карта + карта
        enmCOType_OnlyInput = 5,  // только вход
        enmCOType_OnlyOutput = 6,  // только выход
        enmCOType_APB = 7,  // антипассбэк
		
    };

    // Доступ к управляемому устройству - ACTL_CONFIG.AccessCtrl
    enum enmActlAllCard : Int32
    {
        /// <summary>
        /// Here 0 means on and 1 means off, the reverse of a boolean flag.
        /// </summary>
        enmActlAllCard_ON = 0,
        enmActlAllCard_OFF = 1
    };

    // Звук при открытии замка -  ACTL_CONFIG.SoundMode
    enum enmActlSoundMode : Int32
    {
        enmActlSoundMode_ON = 0,
        enmActlSoundMode_OFF = 1
    };

    // Тип управляемого устройства - ACTL_CONFIG.LockType
    enum enmActlLockType : Int32
    {
        /// <summary>
        /// Value 3 (UNDEF) marks a lock type that is not set; UI lists indexed by these values must
        /// keep the same order.
        /// </summary>
        enmActlLockType_Pulse = 0,   // Мыть
        enmActlLockType_Zaschelka = 1,   // Защелка
        enmActlLockType_Magnit = 2,  // Магнит
        enmActlLockType_UNDEF = 3    // Не определенный
    };

    // Тип управляемого устройства - ACTL_CONFIG.LockType
    enum enmActlDoorType : Int32
    {
        enmActlDoorType_NC = 0,   // Normal Close
        enmActlDoorType_NO = 1,  // Normal Open
        enmActlDoorType_UNDEF = 2    // Не определенный
    };

    // Тип управляемого устройства - ACTL_CONFIG.LockType
    enum enmActlButtonType : Int32
    {
        enmActlButtonType_NC = 0,   // Normal Close
        enmActlButtonType_NO = 1,  // Normal Open
        enmActlButtonType_UNDEF = 2    // Не определенный
    };

    // Тип управляемого устройства - ACTL_CONFIG.LockType
    enum enmActlLedType : Int32
    {
        enmActlLedType_LOW = 0,   // GND
        enmActlLedType_HIGH = 1,  // +12V
        enmActlLedType_UNDEF = 2    // Не определенный
    };

    // Формат Tm ключа для MPL - ACTL_CONFIG.TmReaderUIDIface
    enum enmM6RUIDIntf
    {
        /// <summary>
        /// The numbering presumably matches the reader interface field of the controller; 7 marks
        /// an unset format.
        /// </summary>
        M6RUIDIntf_Tm_DS1990A_Emul = 0,
        M6RUIDIntf_Tm_Single = 1,
        M6RUIDIntf_Wiegand26 = 2,
        M6RUIDIntf_Wiegand34 = 3,
        M6RUIDIntf_Wiegand42 = 4,
        M6RUIDIntf_Wiegand50 = 5,
        M6RUIDIntf_Wiegand58 = 6,
        M6RUIDIntf_Undefined = 7
    };

    // Тип ключа, подставляемого в команду авторизации
    enum enmM6MPLKeyType
    {
        M6MPLKeyType_KeyA = 0,
        M6MPLKeyType_KeyB = 1
    };

    // Режим работы контроллера - M6_CONFIG.Config
    enum enmM6Config : Int32
    {
        /// <summary>
        /// The mode is sent as an Int32 config field, so these numbers must match the controller.
        /// </summary>
        Reader_UID = 0, // Считыватель ключа UI[/] считывает UID
        Ctrlr_Light = 1, // Автономный контроллер СКУД в режиме Light (прежний Smart6000)
        Ctrlr_Master = 2, // Автономный контроллер СКУД в режиме Master
        Ctrlr_Slave = 3, // Автоматически управляемое устройство, подчиненное контроллеру в режиме Master
    };

    // Скорость обмена по RS-485 - M6_CONFIG.Speed485
    enum enmM6Speed485 : Int32
    {
        /// <summary>
        /// This is an index, not a baud rate: 0 is 9600, 4 is 115200.
        /// </summary>
        M6Speed485_9600 = 0,
        M6Speed485_19200 = 1,
        M6Speed485_38400 = 2,
        M6Speed485_57600 = 3,
        M6Speed485_115200 = 4
    };

    static class M6Tools
    {
        // Режим работы M6: индекс cbxM6Config и байт режима на линии
        public enum M6_ACS_Config
        {
            RUID = 0,
            MPL = 1,
            CardOrder = 2,
            MPL_Normal = 3
        };
    }

    // Защищенный режим работы - M6_CONFIG.SecureActual
    enum enmM6SecureMode : Int32
    {
        M6SecureMode_OFF = 0,
        M6SecureMode_JAS = 1,
        M6SecureMode_JAS_MIX = 2
    };


}
