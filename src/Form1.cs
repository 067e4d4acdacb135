/*
 * Builds the main window of a configurator that talks to a device over a serial port and shows
 * only the tab pages that fit the selected configuration. The constructor lists the available COM
 * ports, disables every functional control and calls All_Tab_Page_Clr, so only tabPage1 stays
 * visible. All_Tab_Page_Set attaches pages according to cbxM6Config.SelectedIndex and the
 * Emc_Allow flag, then re-enables the M6 configuration controls. All_Tab_Page_Clr undoes that by
 * detaching the pages and resetting the M6 labels and password field. DecodeCardType turns a hex
 * SAK string into a card-family name.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace M6Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Read only by All_Tab_Page_Set: when true, tabPage5, tabPage6 and tabPage7 are attached
        /// for every configuration. The constructor sets it true before any page is shown.
        /// </summary>
        private bool Emc_Allow = false;
        /// <summary>
        /// 32 hex digits, the width of one 16-byte value, the same as dfltValue; dfltUID is 20 hex
        /// digits wide.
        /// </summary>
        private const string dfltKey = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
        private const string dfltValue = "00000000000000000000000000000000";
        private const string dfltUID = "00000000000000000000";
        /// <summary>
        /// All_Tab_Page_Clr writes this back into tbxM6PassWord on every clear, so any password
        /// typed earlier is replaced.
        /// </summary>
        private const string dfltM6PassWord = "1234";

        private string ToolsVersion = "M6 Configurator";
        /// <summary>
        /// Ten names, with "Undefined" last as the catch-all entry.
        /// </summary>
        private string[] iso1443Name = {
            "MifareClassic2K","MifareClassic4K","MifareUltraLight",
            "MifarePlus2KSL0","MifarePlus2KSL1","MifarePlus2KSL3",
            "MifarePlus4KSL0","MifarePlus4KSL1","MifarePlus4KSL3","Undefined"};

        private bool Is_EC2_Requester = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The result depends on sak alone. Worked examples: "08" parses to 8 and gives
        /// MifareClassic1K. "18" parses to 24 and gives MifareClassic4K. "A0" parses to 160 and
        /// gives MifarePlusSL0. "10" parses to 16, matches no case and falls through to
        /// "Undefined".
        /// </summary>
        private string DecodeCardType(string atq, string sak)
        {
            // NumberStyles.HexNumber accepts bare hex digits only, so a "0x" prefix, an empty
            // string or a non-hex character throws FormatException. Nothing here catches it, so
            // the caller must.
            int isak = Int32.Parse(sak, System.Globalization.NumberStyles.HexNumber);

            switch (isak)
            {
                case 0:
                    return ("MifareUL");
                case 8:
                    return ("MifareClassic1K");
                case 9:
                    return ("MifareClassicMini");
                case 24:
                    return ("MifareClassic4K");
                case 32:
                    return ("MifarePlusSL3");
                case 160:
                    return ("MifarePlusSL0");
            }
            return ("Undefined");
        }

        public Form1(string[] args)
        {
            InitializeComponent();
            this.Text = ToolsVersion;
            
            Emc_Allow = true;  // [2024.06.10] Enable/Disable used Emc-Tab visibility
            SetDflt();  // Set defaults

            // Takes a snapshot of the serial port names present when the window is created.
            string[] strPortNames = System.IO.Ports.SerialPort.GetPortNames();

            cbxCOM.Items.Clear();
            cbxCOM.Items.AddRange(strPortNames);
            try
            {
                // With no serial ports the combo box is empty, and setting index 0 throws
                // ArgumentOutOfRangeException. The empty catch swallows it and leaves nothing
                // selected instead of failing construction.
                cbxCOM.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

            /* Default All stuff is blocked */
            cbxM6Addr.Enabled = false;
            // All_Tab_Page_Set later re-enables only cbxM6NewAddr, cbxM6Config, cbxM6SecureMode
            // and the three M6 buttons. Nothing in All_Tab_Page_Set turns back on cbxM6Addr,
            // tbxM6PassWord, chbxM6PassWord or the per-tab controls disabled below.
            cbxM6NewAddr.Enabled = false;
            cbxM6Config.Enabled = false;
            cbxM6SecureMode.Enabled = false;
            btnM6Read.Enabled = false;
            btnM6Restart.Enabled = false;
            btnM6Write.Enabled = false;
            tbxM6PassWord.Enabled = false;
            chbxM6PassWord.Enabled = false;

            cbxRUIDInterface.Enabled = false;
            tbxUID.Enabled = false;
            tbxUIDCardType.Enabled = false;
            tbxATQ.Enabled = false;
            tbxSAK.Enabled = false;
            btnGetCardInfo.Enabled = false;

            cbxMPLKeyType.Enabled = false;
            cbxMPLBlock.Enabled = false;
            cbxMPLSector.Enabled = false;
            tbxMPLKey.Enabled = false;
            btnMPL_SL0_To_SL3.Enabled = false;

            cbxEC1KeyType.Enabled = false;
            cbxEC1SectorNum.Enabled = false;
            cbxEC1BlockNum.Enabled = false;
            tbxEC1KeyValue.Enabled = false;
            tbxEC1BlockData.Enabled = false;
            btnEC1CMDRead.Enabled = false;
            btnEC1CMDWrite.Enabled = false;

            cbxEC2KeyType.Enabled = false;
            cbxEC2SectorNum.Enabled = false;
            cbxEC2BlockNum.Enabled = false;
            tbxEC2OldKeyValue.Enabled = false;
            tbxEC2NewKeyValue.Enabled = false;
            btnEC2CMDWrite.Enabled = false;

            tbxEC3KeyA.Enabled = false;
            tbxEC3KeyB.Enabled = false;
            tbxEC3CardMasterKey.Enabled = false;
            tbxEC3CardConfigKey.Enabled = false;
            tbxEC3Lwl3SwitchKey.Enabled = false;
            tbxEC3SL1CardAuthKey.Enabled = false;
            btnEC3CMDWriteKey.Enabled = false;
            btnEC3SL3UP.Enabled = false;

            cbxACtrlLockType.Enabled = false;
            cbxACtrlDoorType.Enabled = false;
            cbxACtrlButtonType.Enabled = false;
            cbxACtrlLedType.Enabled = false;
            cbxACtrlSoundMode.Enabled = false;
            nUpDownACtrlLockTime.Enabled = false;
            nUpDownACtrlDoorTime.Enabled = false;
            btnACtrlCMDOpenDoor.Enabled = false;
            btnACtrlCMDOpenDoorLong.Enabled = false;
            chbxAllCardAccess.Enabled = false;

            // Channel Objects
            numCOID.Enabled = false;
            numCOVersionValue.Enabled = false;
            cbxCOTypeSelct.Enabled = false;
            tbxCOPassword.Enabled = false;
            tbxCOUID.Enabled = false;

            // CO Flow
            btnCOCmdCreateRecord.Enabled = false;
            btnCOCmdClearCardObj.Enabled = false;
            btnCOCmdWriteOnCard.Enabled = false;
            btnCOCmdAddCobjToController.Enabled = false;
            btnCOCmdDelOne.Enabled = false;
            btnCOCmdDelALL.Enabled = false;
            chbxCOExpert.Enabled = false;

            // Clear Password
            btnCOCmdClearCardPass.Enabled = false;

            // Channel Object up SL0 to SL3
            btnCOCmdSL0SL3.Enabled = false;
            btnCOCmdSyncUP.Enabled = false;

            // Runs after the controls are disabled and leaves only tabPage1 in tabControl1,
            // because tabPage1 is not in the detach list.
            All_Tab_Page_Clr();
        }

        // Trick to have one display section and this way clean/clear all the not used tab pages
        public void All_Tab_Page_Clr()
        {
            // Setting Parent to null removes the page's tab from tabControl1 but keeps the TabPage
            // object and its controls, so All_Tab_Page_Set can reattach it later by setting Parent
            // again.
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            tabPage5.Parent = null;
            tabPage6.Parent = null;
            tabPage7.Parent = null;
            tabPage8.Parent = null;
            tabPage10.Parent = null;
            tabPage9.Parent = null;

            // M6 Configuration Default is blocked
            cbxM6NewAddr.Enabled = false;
            cbxM6Config.Enabled = false;
            cbxM6SecureMode.Enabled = false;
            btnM6Read.Enabled = false;
            btnM6Restart.Enabled = false;
            btnM6Write.Enabled = false;
            // Also unchecks chbxM6PassWord, so each clear returns the password controls to their
            // starting state.
            tbxM6PassWord.Text = dfltM6PassWord;
            chbxM6PassWord.Checked = false;
            // Each label goes back to its bare blue caption, which drops any value shown after the
            // caption.
            lbM6Info.ForeColor = Color.Blue;
            lbM6Info.Text = "ВЕРСИЯ ПРОШИВКИ:";
            lblM6DevNumber.ForeColor = Color.Blue;
            lblM6DevNumber.Text = "S/N:";
            lblCPUID.ForeColor = Color.Blue;
            lblCPUID.Text = "CPUID:";
        }

        // [2024.06.10] Added function to handle setting tab of TABPAGE
        public void All_Tab_Page_Set()
        {
            // Compares the combo box index with the numeric values of M6Tools.M6_ACS_Config, so
            // the item order in cbxM6Config must follow that enum. Example: with CardOrder
            // selected, tabPage3, tabPage8 and tabPage10 are attached. With Emc_Allow true,
            // tabPage5 to tabPage7 are added, and then tabPage9. An index that matches no case,
            // such as -1, adds only the EMC pages and tabPage9.
            switch (cbxM6Config.SelectedIndex)
            {
                // This method only attaches pages and never detaches any. Pages added for an
                // earlier selection stay until All_Tab_Page_Clr runs, so switching configuration
                // needs a clear before the set.
                case (int)M6Tools.M6_ACS_Config.RUID: // RUID
                    tabPage2.Parent = tabControl1;
                    tabPage4.Parent = tabControl1;
                    break;

                case (int)M6Tools.M6_ACS_Config.MPL: // MPL
                    tabPage3.Parent = tabControl1;
                    tabPage4.Parent = tabControl1;
                    break;

                case (int)M6Tools.M6_ACS_Config.CardOrder: // CO
                    tabPage3.Parent = tabControl1;
                    tabPage8.Parent = tabControl1;
                    tabPage10.Parent = tabControl1;
                    break;

                case (int)M6Tools.M6_ACS_Config.MPL_Normal: // MPL_Normal, No EC
                    tabPage3.Parent = tabControl1;
                    break;
            }

            if (Emc_Allow)
            {
                tabPage5.Parent = tabControl1;
                tabPage6.Parent = tabControl1;
                tabPage7.Parent = tabControl1;
            }

            // Attached for every configuration, whether or not any case matched.
            tabPage9.Parent = tabControl1;

            // M6 Configuration is unblocked
            cbxM6NewAddr.Enabled = true;
            // Re-enables cbxM6Config, which All_Tab_Page_Clr and the constructor disable. This
            // makes these two methods the on and off switches for choosing a configuration.
            cbxM6Config.Enabled = true;
            cbxM6SecureMode.Enabled = true;
            btnM6Read.Enabled = true;
            btnM6Restart.Enabled = true;
            btnM6Write.Enabled = true;
        }

        /// <summary>
        /// Serial port component used for the device link, alongside the COM port chosen in cbxCOM.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// The remaining fields are the designer's controls. The numbered TabPage fields are the
        /// ones attached and detached by All_Tab_Page_Clr and All_Tab_Page_Set, and the controls on
        /// them are enabled or disabled in the constructor.
        /// </summary>
        private TabPage tabPage9;
        private GroupBox groupBox8;
        private Button btnAddCMDWriteFile;
        private Button btnAddCMDReadFile;
        private Label lblM6DevNumber;
        private Label lblUIDCardType;
        private TextBox tbxUIDCardType;
        private Label lblCPUID;
        private ComboBox cbxEC2BlockNum;
        private Label lblEC2BlockNum;
        private Button btnGetCardInfo;
        private Label lblSAK;
        private TextBox tbxSAK;
        private Label lblATQ;
        private TextBox tbxATQ;
        private Label lblGetCardInfoResult;
        private Label lblFileCPUID;
        private Label lblFileSN;
        private Label lblFileDataTime;
        private Label lblSL3_2;
        private Label lblSL3_1;
        private TabPage tabPage8;
        private GroupBox groupBox10;
        private Button btnCOCmdCreateRecord;
        private ComboBox cbxCOTypeSelct;
        private NumericUpDown numCOVersionValue;
        private Label lblCOResult;
        private Label lblCOVersion;
        private Label lblCOType;
        private CheckBox chbxCOExpert;
        private Button btnCOCmdDelALL;
        private Button btnCOCmdDelOne;
        private Button btnCOCmdAddCobjToController;
        private NumericUpDown numCOID;
        private Label lblCOStatus;
        private Button btnCOCmdWriteOnCard;
        private Label lblCOUID;
        private TextBox tbxCOUID;
        private Label lblCOID;
        private GroupBox groupBox11;
        private Button btnCOCmdClearCardObj;
        private Label lblCOPassword;
        private TextBox tbxCOPassword;
        private Label lblCOUIDLen;
        private CheckBox chbxM6PassWord;
        private TextBox tbxM6PassWord;
        private Label lblM6PassWord;
        private Button btnCOCmdClearCardPass;
        private TabPage tabPage7;
        private GroupBox groupBox7;
        private Button btnEC3SL3UP;
        private Button btnEC3CMDWriteKey;
        private Label lblEC3SL1CardAuthKey;
        private TextBox tbxEC3SL1CardAuthKey;
        private TextBox tbxEC3CardMasterKey;
        private TextBox tbxEC3KeyB;
        private TextBox tbxEC3KeyA;
        private Label lblEC3Result;
        private Label lblEC3Lwl3SwitchKey;
        private TextBox tbxEC3Lwl3SwitchKey;
        private Label lblEC3CardMasterKey;
        private Label lblEC3CardConfigKey;
        private TextBox tbxEC3CardConfigKey;
        private Label lblEC3KeyB;
        private Label lblEC3KeyA;
        private TabPage tabPage6;
        private GroupBox groupBox6;
        private Label lblEC2Result;
        private Button btnEC2CMDWrite;
        private Label lblEC2NewKeyValue;
        private TextBox tbxEC2NewKeyValue;
        private Label lblEC2OldKeyValue;
        private TextBox tbxEC2OldKeyValue;
        private ComboBox cbxEC2SectorNum;
        private Label lblEC2SectorNum;
        private ComboBox cbxEC2KeyType;
        private Label lblEC2KeyType;
        private TabPage tabPage5;
        private GroupBox groupBox5;
        private Label lblEC1Result;
        private Button btnEC1CMDWrite;
        private Button btnEC1CMDRead;
        private Label lblEC1BlockData;
        private TextBox tbxEC1BlockData;
        private ComboBox cbxEC1BlockNum;
        private Label lblEC1BlockNum;
        private Label lblEC1SectorKey;
        private TextBox tbxEC1KeyValue;
        private ComboBox cbxEC1SectorNum;
        private Label lblEC1SectorNum;
        private ComboBox cbxEC1KeyType;
        private Label lblEC1KeyType;
        private TabPage tabPage4;
        private GroupBox groupBox4;
        private ComboBox cbxMPLBlock;
        private Label lblMPLBlockNum;
        private Label lblMPLSectorKey;
        private TextBox tbxMPLKey;
        private ComboBox cbxMPLSector;
        private Label lblMPLSectorNum;
        private ComboBox cbxMPLKeyType;
        private Label lblMPLKeyType;
        private TabPage tabPage3;
        private GroupBox groupBox9;
        private NumericUpDown nUpDownACtrlLockTime;
        private ComboBox cbxACtrlLedType;
        private Label lblACtrlLedType;
        private ComboBox cbxACtrlButtonType;
        private Label lblACtrlButtonType;
        private Label lblACtrlDoorTime;
        private ComboBox cbxACtrlDoorType;
        private Label lblACtrlDoorType;
        private Label lblACtrlLockTime;
        private ComboBox cbxACtrlLockType;
        private Label lblACtrlLockType;
        private NumericUpDown nUpDownACtrlDoorTime;
        private Button btnACtrlCMDOpenDoor;
        private Label lblACtrlCMDResult;
        private ComboBox cbxACtrlSoundMode;
        private Label lblACtrlSoundMode;
        private Button btnACtrlCMDOpenDoorLong;
        private CheckBox chbxAllCardAccess;
        private TabPage tabPage2;
        private GroupBox groupBox3;
        private Label lblUID;
        private TextBox tbxUID;
        private ComboBox cbxRUIDInterface;
        private Label lblM6SelInf;
        /// <summary>
        /// The one page that is never detached, so it stays as the permanent tab holding the COM
        /// port and M6 address controls.
        /// </summary>
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private ComboBox cbxM6SecureMode;
        private Label lblM6Secure;
        private ComboBox cbxM6Config;
        private Label lblM6Config;
        private Button btnM6Write;
        private Button btnM6Read;
        private Button btnM6Restart;
        private ComboBox cbxM6NewAddr;
        private Label lblM6NewAddr;
        private GroupBox groupBox1;
        private Label lbM6Info;
        private ComboBox cbxM6Addr;
        private Button btnCOMUpdate;
        private Label lblM6Addr;
        private ComboBox cbxCOM;
        private Button btnCOM;
        private Label lblCOM;
        private TabControl tabControl1;
        /// <summary>
        /// Attached only when the CardOrder configuration is selected.
        /// </summary>
        private TabPage tabPage10;
        private GroupBox groupBox12;
        private Button btnCOCmdSL0SL3;
        private Button btnCOCmdSyncUP;
        private Button btnMPL_SL0_To_SL3;
        private Label lblMPLResult;
        private Button btnCOCmdClearMode;
    }
}
