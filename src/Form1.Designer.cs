using System.Drawing;
using System.Windows.Forms;

namespace M6Configurator
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.lblCOM = new Label();
            this.cbxCOM = new ComboBox();
            this.btnCOM = new Button();
            this.btnCOMUpdate = new Button();
            this.lblM6Addr = new Label();
            this.cbxM6Addr = new ComboBox();
            this.lblM6PassWord = new Label();
            this.tbxM6PassWord = new TextBox();
            this.chbxM6PassWord = new CheckBox();
            this.lbM6Info = new Label();
            this.lblM6DevNumber = new Label();
            this.lblCPUID = new Label();
            this.groupBox2 = new GroupBox();
            this.lblM6NewAddr = new Label();
            this.cbxM6NewAddr = new ComboBox();
            this.lblM6Config = new Label();
            this.cbxM6Config = new ComboBox();
            this.lblM6Secure = new Label();
            this.cbxM6SecureMode = new ComboBox();
            this.btnM6Read = new Button();
            this.btnM6Write = new Button();
            this.btnM6Restart = new Button();
            this.tabPage2 = new TabPage();
            this.groupBox3 = new GroupBox();
            this.lblM6SelInf = new Label();
            this.cbxRUIDInterface = new ComboBox();
            this.lblUID = new Label();
            this.tbxUID = new TextBox();
            this.lblUIDCardType = new Label();
            this.tbxUIDCardType = new TextBox();
            this.lblATQ = new Label();
            this.tbxATQ = new TextBox();
            this.lblSAK = new Label();
            this.tbxSAK = new TextBox();
            this.btnGetCardInfo = new Button();
            this.lblGetCardInfoResult = new Label();
            this.tabPage3 = new TabPage();
            this.groupBox9 = new GroupBox();
            this.lblACtrlLockType = new Label();
            this.cbxACtrlLockType = new ComboBox();
            this.lblACtrlLockTime = new Label();
            this.nUpDownACtrlLockTime = new NumericUpDown();
            this.lblACtrlDoorType = new Label();
            this.cbxACtrlDoorType = new ComboBox();
            this.lblACtrlDoorTime = new Label();
            this.nUpDownACtrlDoorTime = new NumericUpDown();
            this.lblACtrlButtonType = new Label();
            this.cbxACtrlButtonType = new ComboBox();
            this.lblACtrlLedType = new Label();
            this.cbxACtrlLedType = new ComboBox();
            this.lblACtrlSoundMode = new Label();
            this.cbxACtrlSoundMode = new ComboBox();
            this.chbxAllCardAccess = new CheckBox();
            this.btnACtrlCMDOpenDoor = new Button();
            this.btnACtrlCMDOpenDoorLong = new Button();
            this.lblACtrlCMDResult = new Label();
            this.tabPage4 = new TabPage();
            this.groupBox4 = new GroupBox();
            this.lblMPLKeyType = new Label();
            this.cbxMPLKeyType = new ComboBox();
            this.lblMPLSectorNum = new Label();
            this.cbxMPLSector = new ComboBox();
            this.lblMPLBlockNum = new Label();
            this.cbxMPLBlock = new ComboBox();
            this.lblMPLSectorKey = new Label();
            this.tbxMPLKey = new TextBox();
            this.lblSL3_1 = new Label();
            this.lblSL3_2 = new Label();
            this.btnMPL_SL0_To_SL3 = new Button();
            this.lblMPLResult = new Label();
            this.tabPage5 = new TabPage();
            this.groupBox5 = new GroupBox();
            this.lblEC1KeyType = new Label();
            this.cbxEC1KeyType = new ComboBox();
            this.lblEC1SectorNum = new Label();
            this.cbxEC1SectorNum = new ComboBox();
            this.lblEC1BlockNum = new Label();
            this.cbxEC1BlockNum = new ComboBox();
            this.lblEC1SectorKey = new Label();
            this.tbxEC1KeyValue = new TextBox();
            this.lblEC1BlockData = new Label();
            this.tbxEC1BlockData = new TextBox();
            this.btnEC1CMDRead = new Button();
            this.btnEC1CMDWrite = new Button();
            this.lblEC1Result = new Label();
            this.tabPage6 = new TabPage();
            this.groupBox6 = new GroupBox();
            this.lblEC2KeyType = new Label();
            this.cbxEC2KeyType = new ComboBox();
            this.lblEC2SectorNum = new Label();
            this.cbxEC2SectorNum = new ComboBox();
            this.lblEC2BlockNum = new Label();
            this.cbxEC2BlockNum = new ComboBox();
            this.lblEC2OldKeyValue = new Label();
            this.tbxEC2OldKeyValue = new TextBox();
            this.lblEC2NewKeyValue = new Label();
            this.tbxEC2NewKeyValue = new TextBox();
            this.btnEC2CMDWrite = new Button();
            this.lblEC2Result = new Label();
            this.tabPage7 = new TabPage();
            this.groupBox7 = new GroupBox();
            this.lblEC3KeyA = new Label();
            this.tbxEC3KeyA = new TextBox();
            this.lblEC3KeyB = new Label();
            this.tbxEC3KeyB = new TextBox();
            this.lblEC3CardMasterKey = new Label();
            this.tbxEC3CardMasterKey = new TextBox();
            this.lblEC3CardConfigKey = new Label();
            this.tbxEC3CardConfigKey = new TextBox();
            this.lblEC3Lwl3SwitchKey = new Label();
            this.tbxEC3Lwl3SwitchKey = new TextBox();
            this.lblEC3SL1CardAuthKey = new Label();
            this.tbxEC3SL1CardAuthKey = new TextBox();
            this.btnEC3CMDWriteKey = new Button();
            this.btnEC3SL3UP = new Button();
            this.lblEC3Result = new Label();
            this.tabPage8 = new TabPage();
            this.groupBox10 = new GroupBox();
            this.lblCOID = new Label();
            this.numCOID = new NumericUpDown();
            this.lblCOStatus = new Label();
            this.lblCOPassword = new Label();
            this.tbxCOPassword = new TextBox();
            this.lblCOVersion = new Label();
            this.numCOVersionValue = new NumericUpDown();
            this.lblCOType = new Label();
            this.cbxCOTypeSelct = new ComboBox();
            this.lblCOUID = new Label();
            this.tbxCOUID = new TextBox();
            this.lblCOUIDLen = new Label();
            this.btnCOCmdCreateRecord = new Button();
            this.btnCOCmdWriteOnCard = new Button();
            this.btnCOCmdAddCobjToController = new Button();
            this.groupBox11 = new GroupBox();
            this.chbxCOExpert = new CheckBox();
            this.btnCOCmdDelOne = new Button();
            this.btnCOCmdDelALL = new Button();
            this.btnCOCmdClearCardObj = new Button();
            this.btnCOCmdClearCardPass = new Button();
            this.lblCOResult = new Label();
            this.tabPage9 = new TabPage();
            this.groupBox8 = new GroupBox();
            this.btnAddCMDWriteFile = new Button();
            this.btnAddCMDReadFile = new Button();
            this.lblFileDataTime = new Label();
            this.lblFileSN = new Label();
            this.lblFileCPUID = new Label();
            this.tabPage10 = new TabPage();
            this.groupBox12 = new GroupBox();
            this.btnCOCmdSL0SL3 = new Button();
            this.btnCOCmdSyncUP = new Button();
            this.btnCOCmdClearMode = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownACtrlLockTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownACtrlDoorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCOID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCOVersionValue)).BeginInit();
            this.SuspendLayout();
            // serialPort1
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Location = new Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(624, 464);
            // tabPage1
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(616, 438);
            this.tabPage1.Text = "M6";
            // groupBox1
            this.groupBox1.Controls.Add(this.lblCOM);
            this.groupBox1.Controls.Add(this.cbxCOM);
            this.groupBox1.Controls.Add(this.btnCOM);
            this.groupBox1.Controls.Add(this.btnCOMUpdate);
            this.groupBox1.Controls.Add(this.lblM6Addr);
            this.groupBox1.Controls.Add(this.cbxM6Addr);
            this.groupBox1.Controls.Add(this.lblM6PassWord);
            this.groupBox1.Controls.Add(this.tbxM6PassWord);
            this.groupBox1.Controls.Add(this.chbxM6PassWord);
            this.groupBox1.Controls.Add(this.lbM6Info);
            this.groupBox1.Controls.Add(this.lblM6DevNumber);
            this.groupBox1.Controls.Add(this.lblCPUID);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(596, 150);
            this.groupBox1.Text = "Подключение";
            // lblCOM
            this.lblCOM.AutoSize = true;
            this.lblCOM.Location = new Point(16, 32);
            this.lblCOM.Name = "lblCOM";
            this.lblCOM.Text = "COM порт:";
            // cbxCOM
            this.cbxCOM.DropDownStyle = ComboBoxStyle.DropDown;
            this.cbxCOM.Location = new Point(120, 28);
            this.cbxCOM.Name = "cbxCOM";
            this.cbxCOM.Size = new Size(150, 21);
            // btnCOM
            this.btnCOM.Location = new Point(284, 25);
            this.btnCOM.Name = "btnCOM";
            this.btnCOM.Size = new Size(110, 27);
            this.btnCOM.Text = "ОТКРЫТЬ";
            this.btnCOM.Click += new System.EventHandler(this.btnCOM_Click);
            // btnCOMUpdate
            this.btnCOMUpdate.Location = new Point(404, 25);
            this.btnCOMUpdate.Name = "btnCOMUpdate";
            this.btnCOMUpdate.Size = new Size(110, 27);
            this.btnCOMUpdate.Text = "ОБНОВИТЬ";
            this.btnCOMUpdate.Click += new System.EventHandler(this.btnCOMUpdate_Click);
            // lblM6Addr
            this.lblM6Addr.AutoSize = true;
            this.lblM6Addr.Location = new Point(16, 66);
            this.lblM6Addr.Name = "lblM6Addr";
            this.lblM6Addr.Text = "Адрес M6:";
            // cbxM6Addr
            this.cbxM6Addr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxM6Addr.Items.AddRange(new object[] {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
                "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24",
                "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36",
                "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
                "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60",
                "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72",
                "73", "74", "75", "76", "77", "78", "79", "80", "81", "82", "83", "84",
                "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96",
                "97", "98", "99", "100", "101", "102", "103", "104", "105", "106", "107", "108",
                "109", "110", "111", "112", "113", "114", "115", "116", "117", "118", "119", "120",
                "121", "122", "123", "124", "125", "126", "127"});
            this.cbxM6Addr.Location = new Point(120, 62);
            this.cbxM6Addr.Name = "cbxM6Addr";
            this.cbxM6Addr.Size = new Size(80, 21);
            // lblM6PassWord
            this.lblM6PassWord.AutoSize = true;
            this.lblM6PassWord.Location = new Point(16, 100);
            this.lblM6PassWord.Name = "lblM6PassWord";
            this.lblM6PassWord.Text = "Пароль:";
            // tbxM6PassWord
            this.tbxM6PassWord.Location = new Point(120, 96);
            this.tbxM6PassWord.Name = "tbxM6PassWord";
            this.tbxM6PassWord.Size = new Size(80, 20);
            this.tbxM6PassWord.UseSystemPasswordChar = true;
            this.tbxM6PassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxM6PassWord_KeyPress);
            // chbxM6PassWord
            this.chbxM6PassWord.Location = new Point(210, 94);
            this.chbxM6PassWord.Name = "chbxM6PassWord";
            this.chbxM6PassWord.Size = new Size(70, 24);
            this.chbxM6PassWord.Text = "Показать";
            this.chbxM6PassWord.CheckedChanged += new System.EventHandler(this.chbxM6PassWord_CheckedChanged);
            // lbM6Info
            this.lbM6Info.AutoSize = true;
            this.lbM6Info.Location = new Point(300, 66);
            this.lbM6Info.Name = "lbM6Info";
            this.lbM6Info.Text = "ВЕРСИЯ ПРОШИВКИ:";
            this.lbM6Info.Click += new System.EventHandler(this.lbM6Info_Click);
            // lblM6DevNumber
            this.lblM6DevNumber.AutoSize = true;
            this.lblM6DevNumber.Location = new Point(300, 100);
            this.lblM6DevNumber.Name = "lblM6DevNumber";
            this.lblM6DevNumber.Text = "S/N:";
            this.lblM6DevNumber.Click += new System.EventHandler(this.lblM6DevNumber_Click);
            // lblCPUID
            this.lblCPUID.AutoSize = true;
            this.lblCPUID.Location = new Point(300, 134);
            this.lblCPUID.Name = "lblCPUID";
            this.lblCPUID.Text = "CPUID:";
            this.lblCPUID.Click += new System.EventHandler(this.lblCPUID_Click);
            // groupBox2
            this.groupBox2.Controls.Add(this.lblM6NewAddr);
            this.groupBox2.Controls.Add(this.cbxM6NewAddr);
            this.groupBox2.Controls.Add(this.lblM6Config);
            this.groupBox2.Controls.Add(this.cbxM6Config);
            this.groupBox2.Controls.Add(this.lblM6Secure);
            this.groupBox2.Controls.Add(this.cbxM6SecureMode);
            this.groupBox2.Controls.Add(this.btnM6Read);
            this.groupBox2.Controls.Add(this.btnM6Write);
            this.groupBox2.Controls.Add(this.btnM6Restart);
            this.groupBox2.Location = new Point(6, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(596, 150);
            this.groupBox2.Text = "Настройки устройства";
            // lblM6NewAddr
            this.lblM6NewAddr.AutoSize = true;
            this.lblM6NewAddr.Location = new Point(16, 32);
            this.lblM6NewAddr.Name = "lblM6NewAddr";
            this.lblM6NewAddr.Text = "Новый адрес:";
            // cbxM6NewAddr
            this.cbxM6NewAddr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxM6NewAddr.Items.AddRange(new object[] {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
                "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24",
                "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35", "36",
                "37", "38", "39", "40", "41", "42", "43", "44", "45", "46", "47", "48",
                "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60",
                "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72",
                "73", "74", "75", "76", "77", "78", "79", "80", "81", "82", "83", "84",
                "85", "86", "87", "88", "89", "90", "91", "92", "93", "94", "95", "96",
                "97", "98", "99", "100", "101", "102", "103", "104", "105", "106", "107", "108",
                "109", "110", "111", "112", "113", "114", "115", "116", "117", "118", "119", "120",
                "121", "122", "123", "124", "125", "126", "127"});
            this.cbxM6NewAddr.Location = new Point(160, 28);
            this.cbxM6NewAddr.Name = "cbxM6NewAddr";
            this.cbxM6NewAddr.Size = new Size(80, 21);
            // lblM6Config
            this.lblM6Config.AutoSize = true;
            this.lblM6Config.Location = new Point(16, 66);
            this.lblM6Config.Name = "lblM6Config";
            this.lblM6Config.Text = "Режим работы:";
            // cbxM6Config
            this.cbxM6Config.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxM6Config.Items.AddRange(new object[] {
                "RUID", "MPL", "Card Order", "MPL Normal"});
            this.cbxM6Config.Location = new Point(160, 62);
            this.cbxM6Config.Name = "cbxM6Config";
            this.cbxM6Config.Size = new Size(160, 21);
            this.cbxM6Config.SelectedIndexChanged += new System.EventHandler(this.cbxM6Config_SelectedIndexChanged);
            // lblM6Secure
            this.lblM6Secure.AutoSize = true;
            this.lblM6Secure.Location = new Point(16, 100);
            this.lblM6Secure.Name = "lblM6Secure";
            this.lblM6Secure.Text = "Защищенный режим:";
            // cbxM6SecureMode
            this.cbxM6SecureMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxM6SecureMode.Items.AddRange(new object[] {
                "Выкл", "JAS", "JAS MIX"});
            this.cbxM6SecureMode.Location = new Point(160, 96);
            this.cbxM6SecureMode.Name = "cbxM6SecureMode";
            this.cbxM6SecureMode.Size = new Size(160, 21);
            // btnM6Read
            this.btnM6Read.Location = new Point(404, 25);
            this.btnM6Read.Name = "btnM6Read";
            this.btnM6Read.Size = new Size(140, 27);
            this.btnM6Read.Text = "ЧИТАТЬ";
            this.btnM6Read.Click += new System.EventHandler(this.btnM6Read_Click);
            // btnM6Write
            this.btnM6Write.Location = new Point(404, 59);
            this.btnM6Write.Name = "btnM6Write";
            this.btnM6Write.Size = new Size(140, 27);
            this.btnM6Write.Text = "ЗАПИСАТЬ";
            this.btnM6Write.Click += new System.EventHandler(this.btnM6Write_Click);
            // btnM6Restart
            this.btnM6Restart.Location = new Point(404, 93);
            this.btnM6Restart.Name = "btnM6Restart";
            this.btnM6Restart.Size = new Size(140, 27);
            this.btnM6Restart.Text = "ПЕРЕЗАГРУЗИТЬ";
            this.btnM6Restart.Click += new System.EventHandler(this.btnM6Restart_Click);
            // tabPage2
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(616, 438);
            this.tabPage2.Text = "UID";
            // groupBox3
            this.groupBox3.Controls.Add(this.lblM6SelInf);
            this.groupBox3.Controls.Add(this.cbxRUIDInterface);
            this.groupBox3.Controls.Add(this.lblUID);
            this.groupBox3.Controls.Add(this.tbxUID);
            this.groupBox3.Controls.Add(this.lblUIDCardType);
            this.groupBox3.Controls.Add(this.tbxUIDCardType);
            this.groupBox3.Controls.Add(this.lblATQ);
            this.groupBox3.Controls.Add(this.tbxATQ);
            this.groupBox3.Controls.Add(this.lblSAK);
            this.groupBox3.Controls.Add(this.tbxSAK);
            this.groupBox3.Controls.Add(this.btnGetCardInfo);
            this.groupBox3.Controls.Add(this.lblGetCardInfoResult);
            this.groupBox3.Location = new Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(596, 260);
            this.groupBox3.Text = "Интерфейс UID и информация о карте";
            // lblM6SelInf
            this.lblM6SelInf.AutoSize = true;
            this.lblM6SelInf.Location = new Point(16, 32);
            this.lblM6SelInf.Name = "lblM6SelInf";
            this.lblM6SelInf.Text = "Интерфейс:";
            // cbxRUIDInterface
            this.cbxRUIDInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxRUIDInterface.Items.AddRange(new object[] {
                "Tm DS1990A Emul", "Tm Single", "Wiegand26", "Wiegand34",
                "Wiegand42", "Wiegand50", "Wiegand58", "Undefined"});
            this.cbxRUIDInterface.Location = new Point(160, 28);
            this.cbxRUIDInterface.Name = "cbxRUIDInterface";
            this.cbxRUIDInterface.Size = new Size(180, 21);
            // lblUID
            this.lblUID.AutoSize = true;
            this.lblUID.Location = new Point(16, 66);
            this.lblUID.Name = "lblUID";
            this.lblUID.Text = "UID:";
            // tbxUID
            this.tbxUID.Location = new Point(160, 62);
            this.tbxUID.Name = "tbxUID";
            this.tbxUID.Size = new Size(220, 20);
            // lblUIDCardType
            this.lblUIDCardType.AutoSize = true;
            this.lblUIDCardType.Location = new Point(16, 100);
            this.lblUIDCardType.Name = "lblUIDCardType";
            this.lblUIDCardType.Text = "Тип карты:";
            // tbxUIDCardType
            this.tbxUIDCardType.Location = new Point(160, 96);
            this.tbxUIDCardType.Name = "tbxUIDCardType";
            this.tbxUIDCardType.Size = new Size(220, 20);
            // lblATQ
            this.lblATQ.AutoSize = true;
            this.lblATQ.Location = new Point(16, 134);
            this.lblATQ.Name = "lblATQ";
            this.lblATQ.Text = "ATQ:";
            // tbxATQ
            this.tbxATQ.Location = new Point(160, 130);
            this.tbxATQ.Name = "tbxATQ";
            this.tbxATQ.Size = new Size(60, 20);
            // lblSAK
            this.lblSAK.AutoSize = true;
            this.lblSAK.Location = new Point(16, 168);
            this.lblSAK.Name = "lblSAK";
            this.lblSAK.Text = "SAK:";
            // tbxSAK
            this.tbxSAK.Location = new Point(160, 164);
            this.tbxSAK.Name = "tbxSAK";
            this.tbxSAK.Size = new Size(60, 20);
            // btnGetCardInfo
            this.btnGetCardInfo.Location = new Point(16, 202);
            this.btnGetCardInfo.Name = "btnGetCardInfo";
            this.btnGetCardInfo.Size = new Size(200, 27);
            this.btnGetCardInfo.Text = "ИНФОРМАЦИЯ О КАРТЕ";
            this.btnGetCardInfo.Click += new System.EventHandler(this.btnGetCardInfo_Click);
            // lblGetCardInfoResult
            this.lblGetCardInfoResult.AutoSize = true;
            this.lblGetCardInfoResult.Location = new Point(230, 209);
            this.lblGetCardInfoResult.Name = "lblGetCardInfoResult";
            this.lblGetCardInfoResult.Text = "Результат";
            // tabPage3
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(616, 438);
            this.tabPage3.Text = "СКУД";
            // groupBox9
            this.groupBox9.Controls.Add(this.lblACtrlLockType);
            this.groupBox9.Controls.Add(this.cbxACtrlLockType);
            this.groupBox9.Controls.Add(this.lblACtrlLockTime);
            this.groupBox9.Controls.Add(this.nUpDownACtrlLockTime);
            this.groupBox9.Controls.Add(this.lblACtrlDoorType);
            this.groupBox9.Controls.Add(this.cbxACtrlDoorType);
            this.groupBox9.Controls.Add(this.lblACtrlDoorTime);
            this.groupBox9.Controls.Add(this.nUpDownACtrlDoorTime);
            this.groupBox9.Controls.Add(this.lblACtrlButtonType);
            this.groupBox9.Controls.Add(this.cbxACtrlButtonType);
            this.groupBox9.Controls.Add(this.lblACtrlLedType);
            this.groupBox9.Controls.Add(this.cbxACtrlLedType);
            this.groupBox9.Controls.Add(this.lblACtrlSoundMode);
            this.groupBox9.Controls.Add(this.cbxACtrlSoundMode);
            this.groupBox9.Controls.Add(this.chbxAllCardAccess);
            this.groupBox9.Controls.Add(this.btnACtrlCMDOpenDoor);
            this.groupBox9.Controls.Add(this.btnACtrlCMDOpenDoorLong);
            this.groupBox9.Controls.Add(this.lblACtrlCMDResult);
            this.groupBox9.Location = new Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(596, 380);
            this.groupBox9.Text = "Управление доступом и дверью";
            // lblACtrlLockType
            this.lblACtrlLockType.AutoSize = true;
            this.lblACtrlLockType.Location = new Point(16, 32);
            this.lblACtrlLockType.Name = "lblACtrlLockType";
            this.lblACtrlLockType.Text = "Тип замка:";
            // cbxACtrlLockType
            this.cbxACtrlLockType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxACtrlLockType.Items.AddRange(new object[] {
                "Импульс", "Защелка", "Магнит", "Не определен"});
            this.cbxACtrlLockType.Location = new Point(210, 28);
            this.cbxACtrlLockType.Name = "cbxACtrlLockType";
            this.cbxACtrlLockType.Size = new Size(160, 21);
            // lblACtrlLockTime
            this.lblACtrlLockTime.AutoSize = true;
            this.lblACtrlLockTime.Location = new Point(16, 66);
            this.lblACtrlLockTime.Name = "lblACtrlLockTime";
            this.lblACtrlLockTime.Text = "Время открытия замка:";
            // nUpDownACtrlLockTime
            this.nUpDownACtrlLockTime.Location = new Point(210, 62);
            this.nUpDownACtrlLockTime.Maximum = new decimal(new int[] {
                255,
                0,
                0,
                0});
            this.nUpDownACtrlLockTime.Name = "nUpDownACtrlLockTime";
            this.nUpDownACtrlLockTime.Size = new Size(80, 20);
            // lblACtrlDoorType
            this.lblACtrlDoorType.AutoSize = true;
            this.lblACtrlDoorType.Location = new Point(16, 100);
            this.lblACtrlDoorType.Name = "lblACtrlDoorType";
            this.lblACtrlDoorType.Text = "Датчик двери:";
            // cbxACtrlDoorType
            this.cbxACtrlDoorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxACtrlDoorType.Items.AddRange(new object[] {
                "NC", "NO", "Не определен"});
            this.cbxACtrlDoorType.Location = new Point(210, 96);
            this.cbxACtrlDoorType.Name = "cbxACtrlDoorType";
            this.cbxACtrlDoorType.Size = new Size(160, 21);
            // lblACtrlDoorTime
            this.lblACtrlDoorTime.AutoSize = true;
            this.lblACtrlDoorTime.Location = new Point(16, 134);
            this.lblACtrlDoorTime.Name = "lblACtrlDoorTime";
            this.lblACtrlDoorTime.Text = "Время контроля двери:";
            // nUpDownACtrlDoorTime
            this.nUpDownACtrlDoorTime.Location = new Point(210, 130);
            this.nUpDownACtrlDoorTime.Maximum = new decimal(new int[] {
                255,
                0,
                0,
                0});
            this.nUpDownACtrlDoorTime.Name = "nUpDownACtrlDoorTime";
            this.nUpDownACtrlDoorTime.Size = new Size(80, 20);
            // lblACtrlButtonType
            this.lblACtrlButtonType.AutoSize = true;
            this.lblACtrlButtonType.Location = new Point(16, 168);
            this.lblACtrlButtonType.Name = "lblACtrlButtonType";
            this.lblACtrlButtonType.Text = "Кнопка выхода:";
            // cbxACtrlButtonType
            this.cbxACtrlButtonType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxACtrlButtonType.Items.AddRange(new object[] {
                "NC", "NO", "Не определен"});
            this.cbxACtrlButtonType.Location = new Point(210, 164);
            this.cbxACtrlButtonType.Name = "cbxACtrlButtonType";
            this.cbxACtrlButtonType.Size = new Size(160, 21);
            // lblACtrlLedType
            this.lblACtrlLedType.AutoSize = true;
            this.lblACtrlLedType.Location = new Point(16, 202);
            this.lblACtrlLedType.Name = "lblACtrlLedType";
            this.lblACtrlLedType.Text = "Индикатор:";
            // cbxACtrlLedType
            this.cbxACtrlLedType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxACtrlLedType.Items.AddRange(new object[] {
                "GND", "+12V", "Не определен"});
            this.cbxACtrlLedType.Location = new Point(210, 198);
            this.cbxACtrlLedType.Name = "cbxACtrlLedType";
            this.cbxACtrlLedType.Size = new Size(160, 21);
            // lblACtrlSoundMode
            this.lblACtrlSoundMode.AutoSize = true;
            this.lblACtrlSoundMode.Location = new Point(16, 236);
            this.lblACtrlSoundMode.Name = "lblACtrlSoundMode";
            this.lblACtrlSoundMode.Text = "Звук:";
            // cbxACtrlSoundMode
            this.cbxACtrlSoundMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxACtrlSoundMode.Items.AddRange(new object[] {
                "Вкл", "Выкл"});
            this.cbxACtrlSoundMode.Location = new Point(210, 232);
            this.cbxACtrlSoundMode.Name = "cbxACtrlSoundMode";
            this.cbxACtrlSoundMode.Size = new Size(160, 21);
            // chbxAllCardAccess
            this.chbxAllCardAccess.Location = new Point(16, 266);
            this.chbxAllCardAccess.Name = "chbxAllCardAccess";
            this.chbxAllCardAccess.Size = new Size(250, 24);
            this.chbxAllCardAccess.Text = "Доступ для всех карт";
            // btnACtrlCMDOpenDoor
            this.btnACtrlCMDOpenDoor.Location = new Point(16, 304);
            this.btnACtrlCMDOpenDoor.Name = "btnACtrlCMDOpenDoor";
            this.btnACtrlCMDOpenDoor.Size = new Size(180, 27);
            this.btnACtrlCMDOpenDoor.Text = "ОТКРЫТЬ ДВЕРЬ";
            this.btnACtrlCMDOpenDoor.Click += new System.EventHandler(this.btnACtrlCMDOpenDoor_Click);
            // btnACtrlCMDOpenDoorLong
            this.btnACtrlCMDOpenDoorLong.Location = new Point(210, 304);
            this.btnACtrlCMDOpenDoorLong.Name = "btnACtrlCMDOpenDoorLong";
            this.btnACtrlCMDOpenDoorLong.Size = new Size(200, 27);
            this.btnACtrlCMDOpenDoorLong.Text = "ДЛИТЕЛЬНОЕ ОТКРЫТИЕ";
            this.btnACtrlCMDOpenDoorLong.Click += new System.EventHandler(this.btnACtrlCMDOpenDoorLong_Click);
            // lblACtrlCMDResult
            this.lblACtrlCMDResult.AutoSize = true;
            this.lblACtrlCMDResult.Location = new Point(16, 344);
            this.lblACtrlCMDResult.Name = "lblACtrlCMDResult";
            this.lblACtrlCMDResult.Text = "Результат";
            // tabPage4
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(616, 438);
            this.tabPage4.Text = "MPL";
            // groupBox4
            this.groupBox4.Controls.Add(this.lblMPLKeyType);
            this.groupBox4.Controls.Add(this.cbxMPLKeyType);
            this.groupBox4.Controls.Add(this.lblMPLSectorNum);
            this.groupBox4.Controls.Add(this.cbxMPLSector);
            this.groupBox4.Controls.Add(this.lblMPLBlockNum);
            this.groupBox4.Controls.Add(this.cbxMPLBlock);
            this.groupBox4.Controls.Add(this.lblMPLSectorKey);
            this.groupBox4.Controls.Add(this.tbxMPLKey);
            this.groupBox4.Controls.Add(this.lblSL3_1);
            this.groupBox4.Controls.Add(this.lblSL3_2);
            this.groupBox4.Controls.Add(this.btnMPL_SL0_To_SL3);
            this.groupBox4.Controls.Add(this.lblMPLResult);
            this.groupBox4.Location = new Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(596, 300);
            this.groupBox4.Text = "Ключ MPL";
            // lblMPLKeyType
            this.lblMPLKeyType.AutoSize = true;
            this.lblMPLKeyType.Location = new Point(16, 32);
            this.lblMPLKeyType.Name = "lblMPLKeyType";
            this.lblMPLKeyType.Text = "Тип ключа:";
            // cbxMPLKeyType
            this.cbxMPLKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMPLKeyType.Items.AddRange(new object[] {
                "Key A", "Key B"});
            this.cbxMPLKeyType.Location = new Point(160, 28);
            this.cbxMPLKeyType.Name = "cbxMPLKeyType";
            this.cbxMPLKeyType.Size = new Size(100, 21);
            // lblMPLSectorNum
            this.lblMPLSectorNum.AutoSize = true;
            this.lblMPLSectorNum.Location = new Point(16, 66);
            this.lblMPLSectorNum.Name = "lblMPLSectorNum";
            this.lblMPLSectorNum.Text = "Номер сектора:";
            // cbxMPLSector
            this.cbxMPLSector.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMPLSector.Items.AddRange(new object[] {
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11",
                "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23",
                "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35",
                "36", "37", "38", "39"});
            this.cbxMPLSector.Location = new Point(160, 62);
            this.cbxMPLSector.Name = "cbxMPLSector";
            this.cbxMPLSector.Size = new Size(100, 21);
            // lblMPLBlockNum
            this.lblMPLBlockNum.AutoSize = true;
            this.lblMPLBlockNum.Location = new Point(16, 100);
            this.lblMPLBlockNum.Name = "lblMPLBlockNum";
            this.lblMPLBlockNum.Text = "Номер блока:";
            // cbxMPLBlock
            this.cbxMPLBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMPLBlock.Items.AddRange(new object[] {
                "0", "1", "2", "3"});
            this.cbxMPLBlock.Location = new Point(160, 96);
            this.cbxMPLBlock.Name = "cbxMPLBlock";
            this.cbxMPLBlock.Size = new Size(100, 21);
            // lblMPLSectorKey
            this.lblMPLSectorKey.AutoSize = true;
            this.lblMPLSectorKey.Location = new Point(16, 134);
            this.lblMPLSectorKey.Name = "lblMPLSectorKey";
            this.lblMPLSectorKey.Text = "Ключ сектора:";
            // tbxMPLKey
            this.tbxMPLKey.Location = new Point(160, 130);
            this.tbxMPLKey.Name = "tbxMPLKey";
            this.tbxMPLKey.Size = new Size(300, 20);
            this.tbxMPLKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxMPLKey_KeyPress);
            // lblSL3_1
            this.lblSL3_1.AutoSize = true;
            this.lblSL3_1.Location = new Point(16, 178);
            this.lblSL3_1.Name = "lblSL3_1";
            this.lblSL3_1.Text = "Перевод карты MIFARE Plus";
            // lblSL3_2
            this.lblSL3_2.AutoSize = true;
            this.lblSL3_2.Location = new Point(16, 198);
            this.lblSL3_2.Name = "lblSL3_2";
            this.lblSL3_2.Text = "с уровня SL0 на уровень SL3:";
            // btnMPL_SL0_To_SL3
            this.btnMPL_SL0_To_SL3.Location = new Point(240, 184);
            this.btnMPL_SL0_To_SL3.Name = "btnMPL_SL0_To_SL3";
            this.btnMPL_SL0_To_SL3.Size = new Size(120, 27);
            this.btnMPL_SL0_To_SL3.Text = "SL0→SL3";
            this.btnMPL_SL0_To_SL3.Click += new System.EventHandler(this.btnMPL_SL0_To_SL3_Click);
            // lblMPLResult
            this.lblMPLResult.AutoSize = true;
            this.lblMPLResult.Location = new Point(16, 242);
            this.lblMPLResult.Name = "lblMPLResult";
            this.lblMPLResult.Text = "Результат";
            // tabPage5
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(616, 438);
            this.tabPage5.Text = "EC1";
            // groupBox5
            this.groupBox5.Controls.Add(this.lblEC1KeyType);
            this.groupBox5.Controls.Add(this.cbxEC1KeyType);
            this.groupBox5.Controls.Add(this.lblEC1SectorNum);
            this.groupBox5.Controls.Add(this.cbxEC1SectorNum);
            this.groupBox5.Controls.Add(this.lblEC1BlockNum);
            this.groupBox5.Controls.Add(this.cbxEC1BlockNum);
            this.groupBox5.Controls.Add(this.lblEC1SectorKey);
            this.groupBox5.Controls.Add(this.tbxEC1KeyValue);
            this.groupBox5.Controls.Add(this.lblEC1BlockData);
            this.groupBox5.Controls.Add(this.tbxEC1BlockData);
            this.groupBox5.Controls.Add(this.btnEC1CMDRead);
            this.groupBox5.Controls.Add(this.btnEC1CMDWrite);
            this.groupBox5.Controls.Add(this.lblEC1Result);
            this.groupBox5.Location = new Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(596, 260);
            this.groupBox5.Text = "Чтение и запись блока";
            // lblEC1KeyType
            this.lblEC1KeyType.AutoSize = true;
            this.lblEC1KeyType.Location = new Point(16, 32);
            this.lblEC1KeyType.Name = "lblEC1KeyType";
            this.lblEC1KeyType.Text = "Тип ключа:";
            // cbxEC1KeyType
            this.cbxEC1KeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC1KeyType.Items.AddRange(new object[] {
                "Key A", "Key B"});
            this.cbxEC1KeyType.Location = new Point(160, 28);
            this.cbxEC1KeyType.Name = "cbxEC1KeyType";
            this.cbxEC1KeyType.Size = new Size(100, 21);
            this.cbxEC1KeyType.SelectedIndexChanged += new System.EventHandler(this.cbxEC1KeyType_SelectedIndexChanged);
            // lblEC1SectorNum
            this.lblEC1SectorNum.AutoSize = true;
            this.lblEC1SectorNum.Location = new Point(16, 66);
            this.lblEC1SectorNum.Name = "lblEC1SectorNum";
            this.lblEC1SectorNum.Text = "Номер сектора:";
            // cbxEC1SectorNum
            this.cbxEC1SectorNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC1SectorNum.Items.AddRange(new object[] {
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11",
                "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23",
                "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35",
                "36", "37", "38", "39"});
            this.cbxEC1SectorNum.Location = new Point(160, 62);
            this.cbxEC1SectorNum.Name = "cbxEC1SectorNum";
            this.cbxEC1SectorNum.Size = new Size(100, 21);
            this.cbxEC1SectorNum.SelectedIndexChanged += new System.EventHandler(this.cbxEC1SectorNum_SelectedIndexChanged);
            // lblEC1BlockNum
            this.lblEC1BlockNum.AutoSize = true;
            this.lblEC1BlockNum.Location = new Point(16, 100);
            this.lblEC1BlockNum.Name = "lblEC1BlockNum";
            this.lblEC1BlockNum.Text = "Номер блока:";
            // cbxEC1BlockNum
            this.cbxEC1BlockNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC1BlockNum.Items.AddRange(new object[] {
                "0", "1", "2", "3"});
            this.cbxEC1BlockNum.Location = new Point(160, 96);
            this.cbxEC1BlockNum.Name = "cbxEC1BlockNum";
            this.cbxEC1BlockNum.Size = new Size(100, 21);
            this.cbxEC1BlockNum.SelectedIndexChanged += new System.EventHandler(this.cbxEC1BlockNum_SelectedIndexChanged);
            // lblEC1SectorKey
            this.lblEC1SectorKey.AutoSize = true;
            this.lblEC1SectorKey.Location = new Point(16, 134);
            this.lblEC1SectorKey.Name = "lblEC1SectorKey";
            this.lblEC1SectorKey.Text = "Ключ сектора:";
            // tbxEC1KeyValue
            this.tbxEC1KeyValue.Location = new Point(160, 130);
            this.tbxEC1KeyValue.Name = "tbxEC1KeyValue";
            this.tbxEC1KeyValue.Size = new Size(300, 20);
            this.tbxEC1KeyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC1KeyValue_KeyPress);
            // lblEC1BlockData
            this.lblEC1BlockData.AutoSize = true;
            this.lblEC1BlockData.Location = new Point(16, 168);
            this.lblEC1BlockData.Name = "lblEC1BlockData";
            this.lblEC1BlockData.Text = "Данные блока:";
            // tbxEC1BlockData
            this.tbxEC1BlockData.Location = new Point(160, 164);
            this.tbxEC1BlockData.Name = "tbxEC1BlockData";
            this.tbxEC1BlockData.Size = new Size(300, 20);
            this.tbxEC1BlockData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC1BlockData_KeyPress);
            // btnEC1CMDRead
            this.btnEC1CMDRead.Location = new Point(160, 202);
            this.btnEC1CMDRead.Name = "btnEC1CMDRead";
            this.btnEC1CMDRead.Size = new Size(140, 27);
            this.btnEC1CMDRead.Text = "ЧИТАТЬ";
            this.btnEC1CMDRead.Click += new System.EventHandler(this.btnEC1CMDRead_Click);
            // btnEC1CMDWrite
            this.btnEC1CMDWrite.Location = new Point(320, 202);
            this.btnEC1CMDWrite.Name = "btnEC1CMDWrite";
            this.btnEC1CMDWrite.Size = new Size(140, 27);
            this.btnEC1CMDWrite.Text = "ЗАПИСАТЬ";
            this.btnEC1CMDWrite.Click += new System.EventHandler(this.btnEC1CMDWrite_Click);
            // lblEC1Result
            this.lblEC1Result.AutoSize = true;
            this.lblEC1Result.Location = new Point(16, 242);
            this.lblEC1Result.Name = "lblEC1Result";
            this.lblEC1Result.Text = "Результат";
            // tabPage6
            this.tabPage6.Controls.Add(this.groupBox6);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(616, 438);
            this.tabPage6.Text = "EC2";
            // groupBox6
            this.groupBox6.Controls.Add(this.lblEC2KeyType);
            this.groupBox6.Controls.Add(this.cbxEC2KeyType);
            this.groupBox6.Controls.Add(this.lblEC2SectorNum);
            this.groupBox6.Controls.Add(this.cbxEC2SectorNum);
            this.groupBox6.Controls.Add(this.lblEC2BlockNum);
            this.groupBox6.Controls.Add(this.cbxEC2BlockNum);
            this.groupBox6.Controls.Add(this.lblEC2OldKeyValue);
            this.groupBox6.Controls.Add(this.tbxEC2OldKeyValue);
            this.groupBox6.Controls.Add(this.lblEC2NewKeyValue);
            this.groupBox6.Controls.Add(this.tbxEC2NewKeyValue);
            this.groupBox6.Controls.Add(this.btnEC2CMDWrite);
            this.groupBox6.Controls.Add(this.lblEC2Result);
            this.groupBox6.Location = new Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(596, 260);
            this.groupBox6.Text = "Смена ключа сектора";
            // lblEC2KeyType
            this.lblEC2KeyType.AutoSize = true;
            this.lblEC2KeyType.Location = new Point(16, 32);
            this.lblEC2KeyType.Name = "lblEC2KeyType";
            this.lblEC2KeyType.Text = "Тип ключа:";
            // cbxEC2KeyType
            this.cbxEC2KeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC2KeyType.Items.AddRange(new object[] {
                "Key A", "Key B"});
            this.cbxEC2KeyType.Location = new Point(160, 28);
            this.cbxEC2KeyType.Name = "cbxEC2KeyType";
            this.cbxEC2KeyType.Size = new Size(100, 21);
            // lblEC2SectorNum
            this.lblEC2SectorNum.AutoSize = true;
            this.lblEC2SectorNum.Location = new Point(16, 66);
            this.lblEC2SectorNum.Name = "lblEC2SectorNum";
            this.lblEC2SectorNum.Text = "Номер сектора:";
            // cbxEC2SectorNum
            this.cbxEC2SectorNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC2SectorNum.Items.AddRange(new object[] {
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11",
                "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23",
                "24", "25", "26", "27", "28", "29", "30", "31", "32", "33", "34", "35",
                "36", "37", "38", "39"});
            this.cbxEC2SectorNum.Location = new Point(160, 62);
            this.cbxEC2SectorNum.Name = "cbxEC2SectorNum";
            this.cbxEC2SectorNum.Size = new Size(100, 21);
            // lblEC2BlockNum
            this.lblEC2BlockNum.AutoSize = true;
            this.lblEC2BlockNum.Location = new Point(16, 100);
            this.lblEC2BlockNum.Name = "lblEC2BlockNum";
            this.lblEC2BlockNum.Text = "Номер блока:";
            // cbxEC2BlockNum
            this.cbxEC2BlockNum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEC2BlockNum.Items.AddRange(new object[] {
                "0", "1", "2", "3"});
            this.cbxEC2BlockNum.Location = new Point(160, 96);
            this.cbxEC2BlockNum.Name = "cbxEC2BlockNum";
            this.cbxEC2BlockNum.Size = new Size(100, 21);
            // lblEC2OldKeyValue
            this.lblEC2OldKeyValue.AutoSize = true;
            this.lblEC2OldKeyValue.Location = new Point(16, 134);
            this.lblEC2OldKeyValue.Name = "lblEC2OldKeyValue";
            this.lblEC2OldKeyValue.Text = "Старый ключ:";
            // tbxEC2OldKeyValue
            this.tbxEC2OldKeyValue.Location = new Point(160, 130);
            this.tbxEC2OldKeyValue.Name = "tbxEC2OldKeyValue";
            this.tbxEC2OldKeyValue.Size = new Size(300, 20);
            this.tbxEC2OldKeyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC2OldKeyValue_KeyPress);
            // lblEC2NewKeyValue
            this.lblEC2NewKeyValue.AutoSize = true;
            this.lblEC2NewKeyValue.Location = new Point(16, 168);
            this.lblEC2NewKeyValue.Name = "lblEC2NewKeyValue";
            this.lblEC2NewKeyValue.Text = "Новый ключ:";
            // tbxEC2NewKeyValue
            this.tbxEC2NewKeyValue.Location = new Point(160, 164);
            this.tbxEC2NewKeyValue.Name = "tbxEC2NewKeyValue";
            this.tbxEC2NewKeyValue.Size = new Size(300, 20);
            this.tbxEC2NewKeyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC2NewKeyValue_KeyPress);
            // btnEC2CMDWrite
            this.btnEC2CMDWrite.Location = new Point(160, 202);
            this.btnEC2CMDWrite.Name = "btnEC2CMDWrite";
            this.btnEC2CMDWrite.Size = new Size(140, 27);
            this.btnEC2CMDWrite.Text = "ЗАПИСАТЬ";
            this.btnEC2CMDWrite.Click += new System.EventHandler(this.btnEC2CMDWrite_Click);
            // lblEC2Result
            this.lblEC2Result.AutoSize = true;
            this.lblEC2Result.Location = new Point(16, 242);
            this.lblEC2Result.Name = "lblEC2Result";
            this.lblEC2Result.Text = "Результат";
            // tabPage7
            this.tabPage7.Controls.Add(this.groupBox7);
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new Size(616, 438);
            this.tabPage7.Text = "EC3";
            // groupBox7
            this.groupBox7.Controls.Add(this.lblEC3KeyA);
            this.groupBox7.Controls.Add(this.tbxEC3KeyA);
            this.groupBox7.Controls.Add(this.lblEC3KeyB);
            this.groupBox7.Controls.Add(this.tbxEC3KeyB);
            this.groupBox7.Controls.Add(this.lblEC3CardMasterKey);
            this.groupBox7.Controls.Add(this.tbxEC3CardMasterKey);
            this.groupBox7.Controls.Add(this.lblEC3CardConfigKey);
            this.groupBox7.Controls.Add(this.tbxEC3CardConfigKey);
            this.groupBox7.Controls.Add(this.lblEC3Lwl3SwitchKey);
            this.groupBox7.Controls.Add(this.tbxEC3Lwl3SwitchKey);
            this.groupBox7.Controls.Add(this.lblEC3SL1CardAuthKey);
            this.groupBox7.Controls.Add(this.tbxEC3SL1CardAuthKey);
            this.groupBox7.Controls.Add(this.btnEC3CMDWriteKey);
            this.groupBox7.Controls.Add(this.btnEC3SL3UP);
            this.groupBox7.Controls.Add(this.lblEC3Result);
            this.groupBox7.Location = new Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(596, 300);
            this.groupBox7.Text = "Ключи карты MIFARE Plus";
            // lblEC3KeyA
            this.lblEC3KeyA.AutoSize = true;
            this.lblEC3KeyA.Location = new Point(16, 32);
            this.lblEC3KeyA.Name = "lblEC3KeyA";
            this.lblEC3KeyA.Text = "Ключ A:";
            // tbxEC3KeyA
            this.tbxEC3KeyA.Location = new Point(210, 28);
            this.tbxEC3KeyA.Name = "tbxEC3KeyA";
            this.tbxEC3KeyA.Size = new Size(300, 20);
            this.tbxEC3KeyA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC3KeyA_KeyPress);
            // lblEC3KeyB
            this.lblEC3KeyB.AutoSize = true;
            this.lblEC3KeyB.Location = new Point(16, 66);
            this.lblEC3KeyB.Name = "lblEC3KeyB";
            this.lblEC3KeyB.Text = "Ключ B:";
            // tbxEC3KeyB
            this.tbxEC3KeyB.Location = new Point(210, 62);
            this.tbxEC3KeyB.Name = "tbxEC3KeyB";
            this.tbxEC3KeyB.Size = new Size(300, 20);
            this.tbxEC3KeyB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC3KeyB_KeyPress);
            // lblEC3CardMasterKey
            this.lblEC3CardMasterKey.AutoSize = true;
            this.lblEC3CardMasterKey.Location = new Point(16, 100);
            this.lblEC3CardMasterKey.Name = "lblEC3CardMasterKey";
            this.lblEC3CardMasterKey.Text = "Card Master Key:";
            // tbxEC3CardMasterKey
            this.tbxEC3CardMasterKey.Location = new Point(210, 96);
            this.tbxEC3CardMasterKey.Name = "tbxEC3CardMasterKey";
            this.tbxEC3CardMasterKey.Size = new Size(300, 20);
            // lblEC3CardConfigKey
            this.lblEC3CardConfigKey.AutoSize = true;
            this.lblEC3CardConfigKey.Location = new Point(16, 134);
            this.lblEC3CardConfigKey.Name = "lblEC3CardConfigKey";
            this.lblEC3CardConfigKey.Text = "Card Configuration Key:";
            // tbxEC3CardConfigKey
            this.tbxEC3CardConfigKey.Location = new Point(210, 130);
            this.tbxEC3CardConfigKey.Name = "tbxEC3CardConfigKey";
            this.tbxEC3CardConfigKey.Size = new Size(300, 20);
            this.tbxEC3CardConfigKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC3CardConfigKey_KeyPress);
            // lblEC3Lwl3SwitchKey
            this.lblEC3Lwl3SwitchKey.AutoSize = true;
            this.lblEC3Lwl3SwitchKey.Location = new Point(16, 168);
            this.lblEC3Lwl3SwitchKey.Name = "lblEC3Lwl3SwitchKey";
            this.lblEC3Lwl3SwitchKey.Text = "Level 3 Switch Key:";
            // tbxEC3Lwl3SwitchKey
            this.tbxEC3Lwl3SwitchKey.Location = new Point(210, 164);
            this.tbxEC3Lwl3SwitchKey.Name = "tbxEC3Lwl3SwitchKey";
            this.tbxEC3Lwl3SwitchKey.Size = new Size(300, 20);
            this.tbxEC3Lwl3SwitchKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC3Lwl3SwitchKey_KeyPress);
            // lblEC3SL1CardAuthKey
            this.lblEC3SL1CardAuthKey.AutoSize = true;
            this.lblEC3SL1CardAuthKey.Location = new Point(16, 202);
            this.lblEC3SL1CardAuthKey.Name = "lblEC3SL1CardAuthKey";
            this.lblEC3SL1CardAuthKey.Text = "SL1 Card Auth Key:";
            // tbxEC3SL1CardAuthKey
            this.tbxEC3SL1CardAuthKey.Location = new Point(210, 198);
            this.tbxEC3SL1CardAuthKey.Name = "tbxEC3SL1CardAuthKey";
            this.tbxEC3SL1CardAuthKey.Size = new Size(300, 20);
            this.tbxEC3SL1CardAuthKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxEC3SL1CardAuthKey_KeyPress);
            // btnEC3CMDWriteKey
            this.btnEC3CMDWriteKey.Location = new Point(210, 236);
            this.btnEC3CMDWriteKey.Name = "btnEC3CMDWriteKey";
            this.btnEC3CMDWriteKey.Size = new Size(160, 27);
            this.btnEC3CMDWriteKey.Text = "ЗАПИСАТЬ КЛЮЧИ";
            this.btnEC3CMDWriteKey.Click += new System.EventHandler(this.btnEC3CMDWriteKey_Click);
            // btnEC3SL3UP
            this.btnEC3SL3UP.Location = new Point(390, 236);
            this.btnEC3SL3UP.Name = "btnEC3SL3UP";
            this.btnEC3SL3UP.Size = new Size(120, 27);
            this.btnEC3SL3UP.Text = "SL0→SL3";
            this.btnEC3SL3UP.Click += new System.EventHandler(this.btnEC3SL3UP_Click);
            // lblEC3Result
            this.lblEC3Result.AutoSize = true;
            this.lblEC3Result.Location = new Point(16, 276);
            this.lblEC3Result.Name = "lblEC3Result";
            this.lblEC3Result.Text = "Результат";
            // tabPage8
            this.tabPage8.Controls.Add(this.groupBox10);
            this.tabPage8.Controls.Add(this.groupBox11);
            this.tabPage8.Location = new Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(616, 438);
            this.tabPage8.Text = "Объекты";
            // groupBox10
            this.groupBox10.Controls.Add(this.lblCOID);
            this.groupBox10.Controls.Add(this.numCOID);
            this.groupBox10.Controls.Add(this.lblCOStatus);
            this.groupBox10.Controls.Add(this.lblCOPassword);
            this.groupBox10.Controls.Add(this.tbxCOPassword);
            this.groupBox10.Controls.Add(this.lblCOVersion);
            this.groupBox10.Controls.Add(this.numCOVersionValue);
            this.groupBox10.Controls.Add(this.lblCOType);
            this.groupBox10.Controls.Add(this.cbxCOTypeSelct);
            this.groupBox10.Controls.Add(this.lblCOUID);
            this.groupBox10.Controls.Add(this.tbxCOUID);
            this.groupBox10.Controls.Add(this.lblCOUIDLen);
            this.groupBox10.Controls.Add(this.btnCOCmdCreateRecord);
            this.groupBox10.Controls.Add(this.btnCOCmdWriteOnCard);
            this.groupBox10.Controls.Add(this.btnCOCmdAddCobjToController);
            this.groupBox10.Location = new Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(596, 250);
            this.groupBox10.Text = "Объект карты";
            // lblCOID
            this.lblCOID.AutoSize = true;
            this.lblCOID.Location = new Point(16, 32);
            this.lblCOID.Name = "lblCOID";
            this.lblCOID.Text = "ID объекта:";
            // numCOID
            this.numCOID.Location = new Point(160, 28);
            this.numCOID.Maximum = new decimal(new int[] {
                255,
                0,
                0,
                0});
            this.numCOID.Name = "numCOID";
            this.numCOID.Size = new Size(80, 20);
            this.numCOID.ValueChanged += new System.EventHandler(this.numCOID_ValueChanged);
            // lblCOStatus
            this.lblCOStatus.AutoSize = true;
            this.lblCOStatus.Location = new Point(260, 32);
            this.lblCOStatus.Name = "lblCOStatus";
            this.lblCOStatus.Text = "Отсутсвует";
            // lblCOPassword
            this.lblCOPassword.AutoSize = true;
            this.lblCOPassword.Location = new Point(16, 66);
            this.lblCOPassword.Name = "lblCOPassword";
            this.lblCOPassword.Text = "Пароль:";
            // tbxCOPassword
            this.tbxCOPassword.Location = new Point(160, 62);
            this.tbxCOPassword.Name = "tbxCOPassword";
            this.tbxCOPassword.Size = new Size(100, 20);
            // lblCOVersion
            this.lblCOVersion.AutoSize = true;
            this.lblCOVersion.Location = new Point(16, 100);
            this.lblCOVersion.Name = "lblCOVersion";
            this.lblCOVersion.Text = "Версия:";
            // numCOVersionValue
            this.numCOVersionValue.Location = new Point(160, 96);
            this.numCOVersionValue.Maximum = new decimal(new int[] {
                65535,
                0,
                0,
                0});
            this.numCOVersionValue.Name = "numCOVersionValue";
            this.numCOVersionValue.Size = new Size(80, 20);
            // lblCOType
            this.lblCOType.AutoSize = true;
            this.lblCOType.Location = new Point(16, 134);
            this.lblCOType.Name = "lblCOType";
            this.lblCOType.Text = "Тип объекта:";
            // cbxCOTypeSelct
            this.cbxCOTypeSelct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxCOTypeSelct.Items.AddRange(new object[] {
                "Проход", "Триггер", "Электроконтроллер", "Блокировка",
                "Карта + карта", "Только вход", "Только выход", "Антипассбэк"});
            this.cbxCOTypeSelct.Location = new Point(160, 130);
            this.cbxCOTypeSelct.Name = "cbxCOTypeSelct";
            this.cbxCOTypeSelct.Size = new Size(180, 21);
            // lblCOUID
            this.lblCOUID.AutoSize = true;
            this.lblCOUID.Location = new Point(16, 168);
            this.lblCOUID.Name = "lblCOUID";
            this.lblCOUID.Text = "UID:";
            // tbxCOUID
            this.tbxCOUID.Location = new Point(160, 164);
            this.tbxCOUID.Name = "tbxCOUID";
            this.tbxCOUID.Size = new Size(220, 20);
            // lblCOUIDLen
            this.lblCOUIDLen.AutoSize = true;
            this.lblCOUIDLen.Location = new Point(390, 168);
            this.lblCOUIDLen.Name = "lblCOUIDLen";
            this.lblCOUIDLen.Text = "0";
            // btnCOCmdCreateRecord
            this.btnCOCmdCreateRecord.Location = new Point(16, 202);
            this.btnCOCmdCreateRecord.Name = "btnCOCmdCreateRecord";
            this.btnCOCmdCreateRecord.Size = new Size(180, 27);
            this.btnCOCmdCreateRecord.Text = "СОЗДАТЬ ЗАПИСЬ";
            this.btnCOCmdCreateRecord.Click += new System.EventHandler(this.btnCOCmdCreate_Click);
            // btnCOCmdWriteOnCard
            this.btnCOCmdWriteOnCard.Location = new Point(206, 202);
            this.btnCOCmdWriteOnCard.Name = "btnCOCmdWriteOnCard";
            this.btnCOCmdWriteOnCard.Size = new Size(180, 27);
            this.btnCOCmdWriteOnCard.Text = "ЗАПИСАТЬ НА КАРТУ";
            this.btnCOCmdWriteOnCard.Click += new System.EventHandler(this.btnCOCmdWriteOnCard_Click);
            // btnCOCmdAddCobjToController
            this.btnCOCmdAddCobjToController.Location = new Point(396, 202);
            this.btnCOCmdAddCobjToController.Name = "btnCOCmdAddCobjToController";
            this.btnCOCmdAddCobjToController.Size = new Size(190, 27);
            this.btnCOCmdAddCobjToController.Text = "ДОБАВИТЬ В КОНТРОЛЛЕР";
            this.btnCOCmdAddCobjToController.Click += new System.EventHandler(this.btnCOCmdAddCobjToController_Click);
            // groupBox11
            this.groupBox11.Controls.Add(this.chbxCOExpert);
            this.groupBox11.Controls.Add(this.btnCOCmdDelOne);
            this.groupBox11.Controls.Add(this.btnCOCmdDelALL);
            this.groupBox11.Controls.Add(this.btnCOCmdClearCardObj);
            this.groupBox11.Controls.Add(this.btnCOCmdClearCardPass);
            this.groupBox11.Controls.Add(this.lblCOResult);
            this.groupBox11.Location = new Point(6, 262);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(596, 150);
            this.groupBox11.Text = "Удаление и очистка";
            // chbxCOExpert
            this.chbxCOExpert.Location = new Point(16, 28);
            this.chbxCOExpert.Name = "chbxCOExpert";
            this.chbxCOExpert.Size = new Size(180, 24);
            this.chbxCOExpert.Text = "Режим эксперта";
            this.chbxCOExpert.CheckedChanged += new System.EventHandler(this.chbxCOExpert_CheckedChanged);
            // btnCOCmdDelOne
            this.btnCOCmdDelOne.Location = new Point(206, 26);
            this.btnCOCmdDelOne.Name = "btnCOCmdDelOne";
            this.btnCOCmdDelOne.Size = new Size(180, 27);
            this.btnCOCmdDelOne.Text = "УДАЛИТЬ ОДИН";
            this.btnCOCmdDelOne.Click += new System.EventHandler(this.btnCOCmdDelOne_Click);
            // btnCOCmdDelALL
            this.btnCOCmdDelALL.Location = new Point(396, 26);
            this.btnCOCmdDelALL.Name = "btnCOCmdDelALL";
            this.btnCOCmdDelALL.Size = new Size(190, 27);
            this.btnCOCmdDelALL.Text = "УДАЛИТЬ ВСЕ";
            this.btnCOCmdDelALL.Click += new System.EventHandler(this.btnCOCmdDelALL_Click);
            // btnCOCmdClearCardObj
            this.btnCOCmdClearCardObj.Location = new Point(16, 64);
            this.btnCOCmdClearCardObj.Name = "btnCOCmdClearCardObj";
            this.btnCOCmdClearCardObj.Size = new Size(275, 27);
            this.btnCOCmdClearCardObj.Text = "ОЧИСТИТЬ КАРТУ ОБЪЕКТА";
            this.btnCOCmdClearCardObj.Click += new System.EventHandler(this.btnCOCmdClearCardObj_Click);
            // btnCOCmdClearCardPass
            this.btnCOCmdClearCardPass.Location = new Point(311, 64);
            this.btnCOCmdClearCardPass.Name = "btnCOCmdClearCardPass";
            this.btnCOCmdClearCardPass.Size = new Size(275, 27);
            this.btnCOCmdClearCardPass.Text = "ОЧИСТИТЬ КАРТУ ПРОХОДА";
            this.btnCOCmdClearCardPass.Click += new System.EventHandler(this.btnCOCmdClearCardPass_Click);
            // lblCOResult
            this.lblCOResult.AutoSize = true;
            this.lblCOResult.Location = new Point(16, 110);
            this.lblCOResult.Name = "lblCOResult";
            this.lblCOResult.Text = "Результат";
            // tabPage9
            this.tabPage9.Controls.Add(this.groupBox8);
            this.tabPage9.Location = new Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new Size(616, 438);
            this.tabPage9.Text = "Файл";
            // groupBox8
            this.groupBox8.Controls.Add(this.btnAddCMDWriteFile);
            this.groupBox8.Controls.Add(this.btnAddCMDReadFile);
            this.groupBox8.Controls.Add(this.lblFileDataTime);
            this.groupBox8.Controls.Add(this.lblFileSN);
            this.groupBox8.Controls.Add(this.lblFileCPUID);
            this.groupBox8.Location = new Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(596, 200);
            this.groupBox8.Text = "Сохранение и загрузка настроек";
            // btnAddCMDWriteFile
            this.btnAddCMDWriteFile.Location = new Point(16, 26);
            this.btnAddCMDWriteFile.Name = "btnAddCMDWriteFile";
            this.btnAddCMDWriteFile.Size = new Size(200, 27);
            this.btnAddCMDWriteFile.Text = "СОХРАНИТЬ В ФАЙЛ";
            this.btnAddCMDWriteFile.Click += new System.EventHandler(this.btnAddCMDWriteFile_Click);
            // btnAddCMDReadFile
            this.btnAddCMDReadFile.Location = new Point(16, 60);
            this.btnAddCMDReadFile.Name = "btnAddCMDReadFile";
            this.btnAddCMDReadFile.Size = new Size(200, 27);
            this.btnAddCMDReadFile.Text = "ЗАГРУЗИТЬ ИЗ ФАЙЛА";
            this.btnAddCMDReadFile.Click += new System.EventHandler(this.btnAddCMDReadFile_Click);
            // lblFileDataTime
            this.lblFileDataTime.AutoSize = true;
            this.lblFileDataTime.Location = new Point(16, 104);
            this.lblFileDataTime.Name = "lblFileDataTime";
            this.lblFileDataTime.Text = "Дата:";
            this.lblFileDataTime.Visible = false;
            // lblFileSN
            this.lblFileSN.AutoSize = true;
            this.lblFileSN.Location = new Point(16, 132);
            this.lblFileSN.Name = "lblFileSN";
            this.lblFileSN.Text = "S/N:";
            this.lblFileSN.Visible = false;
            // lblFileCPUID
            this.lblFileCPUID.AutoSize = true;
            this.lblFileCPUID.Location = new Point(16, 160);
            this.lblFileCPUID.Name = "lblFileCPUID";
            this.lblFileCPUID.Text = "CPUID:";
            this.lblFileCPUID.Visible = false;
            // tabPage10
            this.tabPage10.Controls.Add(this.groupBox12);
            this.tabPage10.Location = new Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new Size(616, 438);
            this.tabPage10.Text = "Объекты SL3";
            // groupBox12
            this.groupBox12.Controls.Add(this.btnCOCmdSL0SL3);
            this.groupBox12.Controls.Add(this.btnCOCmdSyncUP);
            this.groupBox12.Controls.Add(this.btnCOCmdClearMode);
            this.groupBox12.Location = new Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(596, 170);
            this.groupBox12.Text = "Объекты карты: SL0→SL3, синхронизация, режим";
            // btnCOCmdSL0SL3
            this.btnCOCmdSL0SL3.Location = new Point(16, 26);
            this.btnCOCmdSL0SL3.Name = "btnCOCmdSL0SL3";
            this.btnCOCmdSL0SL3.Size = new Size(220, 27);
            this.btnCOCmdSL0SL3.Text = "SL0→SL3";
            this.btnCOCmdSL0SL3.Click += new System.EventHandler(this.btnCOCmdSL0SL3_Click);
            // btnCOCmdSyncUP
            this.btnCOCmdSyncUP.Location = new Point(16, 60);
            this.btnCOCmdSyncUP.Name = "btnCOCmdSyncUP";
            this.btnCOCmdSyncUP.Size = new Size(220, 27);
            this.btnCOCmdSyncUP.Text = "СИНХРОНИЗАЦИЯ";
            this.btnCOCmdSyncUP.Click += new System.EventHandler(this.btnCOCmdSyncUP_Click);
            // btnCOCmdClearMode
            this.btnCOCmdClearMode.Location = new Point(16, 94);
            this.btnCOCmdClearMode.Name = "btnCOCmdClearMode";
            this.btnCOCmdClearMode.Size = new Size(220, 27);
            this.btnCOCmdClearMode.Text = "СБРОС РЕЖИМА";
            this.btnCOCmdClearMode.Click += new System.EventHandler(this.btnCOCmdClearMode_Click);
            // Form1
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "M6 Configurator";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownACtrlLockTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUpDownACtrlDoorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCOID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCOVersionValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
