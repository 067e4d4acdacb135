/*
 * Drives a card reader device over serialPort1 from the form, building request frames from the
 * form's fields. One handler opens or closes the port at 38400 baud and turns the command controls
 * on or off to match. Each request fills a byte array in the same order: device address (cbxM6Addr
 * index plus one), command byte, count of parameter bytes, then the parameters. It passes that
 * array and its used length to a new SlipFrameCodec through SendPak, clears the port's input
 * buffer and writes the codec's gbTxBuf up to counter. Hex text from the key, data and password
 * boxes has its spaces removed, is length-checked and is turned into bytes by StringToByteArray; a
 * wrong length shows an error box and sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace M6Configurator
{
    public partial class Form1 : Form
    {
        #region RFID & SETTINGS
        /// <summary>
        /// Joins the bytes as uppercase hex with no separators: BitConverter gives "0A-1F" for
        /// {0x0A, 0x1F}, and removing the dashes leaves "0A1F". An empty array gives an empty
        /// string.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            string hex = BitConverter.ToString(ba);
            return hex.Replace("-", "");
        }

        /// <summary>
        /// Parses the string two characters at a time as base-16, so "0A1F" becomes {0x0A, 0x1F}.
        /// Callers in this file check the length first (4 or 32 characters), so it is always even.
        /// A pair that is not hex makes Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Widens the byte to int, ANDs it with a mask that has only bit i clear, and narrows it
        /// back. For example, ClearBit(0x09, 0) gives 0x08. Bit positions 8 to 31 leave the byte
        /// unchanged, because that mask keeps all eight low bits.
        /// </summary>
        private Byte ClearBit(byte b, int i)
        {
            int n = Convert.ToInt32(b);
            n &= ~(1 << i);
            return Convert.ToByte(n);
        }

        /// <summary>
        /// ORs bit i into the value, so SetBit(0x01, 3) gives 0x09. i must be 0 to 7: a higher bit
        /// pushes the value past 255, and Convert.ToByte then throws OverflowException.
        /// </summary>
        private Byte SetBit(byte b, int i)
        {
            int n = Convert.ToInt32(b);
            n |= (1 << i);
            return Convert.ToByte(n);
        }


        /// <summary>
        /// Toggles the port on IsOpen. When it is closed, the handler opens the port named in
        /// cbxCOM at 38400 baud and enables the command controls. When it is open, the handler
        /// closes it, clears the tab pages and disables those controls again. Any exception in
        /// either branch, from Open or from Close alike, ends in the same error message box.
        /// </summary>
        private void btnCOM_Click(object sender, EventArgs e)
        {
            try

            {
                if (!serialPort1.IsOpen)
                {

                    serialPort1.PortName = cbxCOM.Text;
                    serialPort1.BaudRate = 38400;
                    // Open runs before any control is enabled or the caption changes. If it
                    // throws, the catch leaves the form as it was and the port stays closed.
                    serialPort1.Open();
                    btnCOM.Text = "ЗАКРЫТЬ";
                    cbxM6Addr.Enabled = true;
                    tbxM6PassWord.Enabled = true;
                    chbxM6PassWord.Enabled = true;
                    cbxRUIDInterface.Enabled = true;
                    tbxUID.Enabled = true;
                    tbxUIDCardType.Enabled = true;
                    tbxATQ.Enabled = true;
                    tbxSAK.Enabled = true;
                    btnGetCardInfo.Enabled = true;
                    cbxMPLKeyType.Enabled = true;
                    cbxMPLBlock.Enabled = true;
                    cbxMPLSector.Enabled = true;
                    tbxMPLKey.Enabled = true;
                    btnMPL_SL0_To_SL3.Enabled = true;
                    cbxEC1KeyType.Enabled = true;
                    cbxEC1SectorNum.Enabled = true;
                    cbxEC1BlockNum.Enabled = true;
                    tbxEC1KeyValue.Enabled = true;
                    tbxEC1BlockData.Enabled = true;
                    btnEC1CMDRead.Enabled = true;
                    btnEC1CMDWrite.Enabled = true;
                    cbxEC2KeyType.Enabled = true;
                    cbxEC2SectorNum.Enabled = true;
                    cbxEC2BlockNum.Enabled = true;
                    tbxEC2OldKeyValue.Enabled = true;
                    tbxEC2NewKeyValue.Enabled = true;
                    btnEC2CMDWrite.Enabled = true;
                    tbxEC3KeyA.Enabled = true;
                    tbxEC3KeyB.Enabled = true;
                    tbxEC3CardMasterKey.Enabled = true;
                    tbxEC3CardConfigKey.Enabled = true;
                    tbxEC3Lwl3SwitchKey.Enabled = true;
                    tbxEC3SL1CardAuthKey.Enabled = true;
                    btnEC3CMDWriteKey.Enabled = true;
                    btnEC3SL3UP.Enabled = true;
                    cbxACtrlLockType.Enabled = true;
                    cbxACtrlDoorType.Enabled = true;
                    cbxACtrlButtonType.Enabled = true;
                    cbxACtrlLedType.Enabled = true;
                    cbxACtrlSoundMode.Enabled = true;
                    nUpDownACtrlLockTime.Enabled = true;
                    nUpDownACtrlDoorTime.Enabled = true;
                    btnACtrlCMDOpenDoor.Enabled = true;
                    btnACtrlCMDOpenDoorLong.Enabled = true;
                    chbxAllCardAccess.Enabled = true;
                    numCOID.Enabled = true;
                    numCOVersionValue.Enabled = true;
                    cbxCOTypeSelct.Enabled = true;
                    tbxCOPassword.Enabled = true;
                    tbxCOUID.Enabled = true;
                    btnCOCmdCreateRecord.Enabled = true;
                    btnCOCmdClearCardObj.Enabled = true;
                    btnCOCmdWriteOnCard.Enabled = true;
                    btnCOCmdAddCobjToController.Enabled = true;
                    // Both delete buttons are set false in both branches, so nothing in this
                    // method ever enables them.
                    btnCOCmdDelOne.Enabled = false;
                    btnCOCmdDelALL.Enabled = false;
                    chbxCOExpert.Enabled = true;
                    btnCOCmdClearCardPass.Enabled = true;
                    btnCOCmdSL0SL3.Enabled = true;
                    btnCOCmdSyncUP.Enabled = true;

                    // The port chooser is locked while the port is open, so PortName cannot be
                    // changed away from the port in use. It is unlocked again after Close.
                    cbxCOM.Enabled = false;
                }

                else
                {
                    serialPort1.Close();
                    btnCOM.Text = "ОТКРЫТЬ";
                    All_Tab_Page_Clr();
                    cbxM6Addr.Enabled = false;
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
                    numCOID.Enabled = false;
                    numCOVersionValue.Enabled = false;
                    cbxCOTypeSelct.Enabled = false;
                    tbxCOPassword.Enabled = false;
                    tbxCOUID.Enabled = false;
                    btnCOCmdCreateRecord.Enabled = false;
                    btnCOCmdClearCardObj.Enabled = false;
                    btnCOCmdWriteOnCard.Enabled = false;
                    btnCOCmdAddCobjToController.Enabled = false;
                    btnCOCmdDelOne.Enabled = false;
                    btnCOCmdDelALL.Enabled = false;
                    chbxCOExpert.Enabled = false;
                    btnCOCmdClearCardPass.Enabled = false;
                    btnCOCmdSL0SL3.Enabled = false;
                    btnCOCmdSyncUP.Enabled = false;

                    cbxCOM.Enabled = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Порт недоступен!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads cbxCOM's list from the port names the system reports. If a port is already open,
        /// it also sends the info request, so this button refreshes the device data as well.
        /// </summary>
        private void btnCOMUpdate_Click(object sender, EventArgs e)
        {
            string[] portnames = System.IO.Ports.SerialPort.GetPortNames();

            this.cbxCOM.Items.Clear();
            this.cbxCOM.Items.AddRange(portnames);

            if (serialPort1.IsOpen)
            {
                M6_Get_Info();
            }

        }

        /// <summary>
        /// Sends command 0x08 with a parameter count of zero, so the payload is just three bytes:
        /// address, command and 0x00.
        /// </summary>
        private void btnM6Restart_Click(object sender, EventArgs e)
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            // The address is the list position plus one, so index 0 sends device 1. With no
            // selection the index is -1 and the byte becomes 0.
            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x08;
            gbTxData[j++] = 0x00;
            
            // SendPak gets the payload and the number of bytes actually used (j), not the array
            // length. The frame to send is then taken from the codec's gbTxBuf and counter.
            gbTxPacket.SendPak(gbTxData, j);

            // Dropping bytes already received means anything read after this write arrived after
            // the request went out.
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Sends command 0x03 with two parameter bytes, which hold the device password from
        /// tbxM6PassWord. It is called after the port list refresh and after a configuration change
        /// while the port is open.
        /// </summary>
        private void M6_Get_Info()
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            Byte[] Data = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x03;
            gbTxData[j++] = 0x02;

            // Uppercasing writes back into the text box, so the user sees the normalized text.
            // Spaces are removed only in the local copy, so "12 34" passes the four-character
            // check.
            tbxM6PassWord.Text = tbxM6PassWord.Text.ToUpper();
            String checkPass = tbxM6PassWord.Text.Replace(" ", String.Empty);
            // The header bytes are already in gbTxData, but returning here skips SendPak and
            // Write; the error box is the only result.
            if (checkPass.Length != 4)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Data = StringToByteArray(checkPass);

            // The two password bytes go out in reverse order: "1234" parses to {0x12, 0x34} and is
            // sent as 0x34 then 0x12. btnM6Write_Click uses the same order.
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[0];

            gbTxPacket.SendPak(gbTxData, j);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Puts every field back to its starting value. Setting SelectedIndex raises
        /// SelectedIndexChanged whenever the index actually changes, so any handler attached to
        /// these lists can run during this reset.
        /// </summary>
        private void SetDflt()
        {
            // Index 0 in both address lists means device address 1 in every frame.
            cbxM6Addr.SelectedIndex = 0;
            cbxM6NewAddr.SelectedIndex = 0;
            cbxM6Config.SelectedIndex = 0;
            cbxM6SecureMode.SelectedIndex = 0;

            tbxM6PassWord.Text = dfltM6PassWord;
            chbxM6PassWord.Checked = false;
            cbxRUIDInterface.SelectedIndex = 2;
            tbxATQ.Text = "00";
            tbxSAK.Text = "00";
            tbxUID.Text = dfltUID;
            // The Undefined entry of iso1443Name is shown as the default card type name.
            tbxUIDCardType.Text = iso1443Name[(int)iso14443CardType.Undefined];
            //keys
            cbxMPLKeyType.SelectedIndex = 0;
            // Each index is sent as it stands. Starting the sector list at 1 and the block list at
            // 0 makes the frames carry sector byte 1 and block byte 0.
            cbxMPLSector.SelectedIndex = 1;
            cbxMPLBlock.SelectedIndex = 0;
            tbxMPLKey.Text = dfltKey;
            //MPL
            cbxEC1KeyType.SelectedIndex = 0;
            cbxEC1SectorNum.SelectedIndex = 1;
            cbxEC1BlockNum.SelectedIndex = 0;
            tbxEC1KeyValue.Text = dfltKey;
            tbxEC1BlockData.Text = dfltValue;
            //Key change
            cbxEC2KeyType.SelectedIndex = 0;
            cbxEC2SectorNum.SelectedIndex = 1;
            cbxEC2BlockNum.SelectedIndex = 0;
            tbxEC2OldKeyValue.Text = dfltKey;
            tbxEC2NewKeyValue.Text = dfltKey;
            //Card Key ctrl
            tbxEC3KeyA.Text = dfltKey;
            tbxEC3KeyB.Text = dfltKey;
            tbxEC3CardMasterKey.Text = dfltKey;
            tbxEC3CardConfigKey.Text = dfltKey;
            tbxEC3Lwl3SwitchKey.Text = dfltKey;
            tbxEC3SL1CardAuthKey.Text = dfltKey;
            //Access ctrl
            cbxACtrlLockType.SelectedIndex = 1;
            cbxACtrlDoorType.SelectedIndex = 2;
            cbxACtrlButtonType.SelectedIndex = 1;
            cbxACtrlLedType.SelectedIndex = 0;
            cbxACtrlSoundMode.SelectedIndex = 0;
            nUpDownACtrlLockTime.Value = 3;
            nUpDownACtrlDoorTime.Value = 10;
            // Checked here becomes access byte 0 in btnM6Write_Click.
            chbxAllCardAccess.Checked = true;
            //EC4
            numCOID.Value = 0;
            numCOVersionValue.Value = 0;
            cbxCOTypeSelct.SelectedIndex = 0;
            tbxCOPassword.Text = "00000000";
            tbxCOUID.Text = "00000000000000";
            chbxCOExpert.Checked = false;
            lblCOUIDLen.Text = "";
        }
        #endregion



        #region TEXT COPY TO CLIPBOARD
        /// <summary>
        /// Copies the clicked label's text to the clipboard as Unicode. It then gives that label an
        /// 8-point bold font of the same family, which stays as a mark that the text was copied.
        /// The as-cast makes a non-Label sender do nothing.
        /// </summary>
        private void lbM6Info_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb != null)
            {
                Clipboard.SetText(lb.Text, TextDataFormat.UnicodeText);
                lb.Font = new Font(lb.Font.Name, 8, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Same steps as lbM6Info_Click, applied to whichever label raised the event.
        /// </summary>
        private void lblM6DevNumber_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb != null)
            {
                Clipboard.SetText(lb.Text, TextDataFormat.UnicodeText);
                lb.Font = new Font(lb.Font.Name, 8, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Same steps again for the CPU id label.
        /// </summary>
        private void lblCPUID_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (lb != null)
            {
                Clipboard.SetText(lb.Text, TextDataFormat.UnicodeText);
                lb.Font = new Font(lb.Font.Name, 8, FontStyle.Bold);
            }
        }
        #endregion

        #region SHOW  -  HIDE PASSWORD

        /// <summary>
        /// Checked shows the password in plain text; unchecked masks it with the system password
        /// character.
        /// </summary>
        private void chbxM6PassWord_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxM6PassWord.Checked) { tbxM6PassWord.UseSystemPasswordChar = false; }
            else { tbxM6PassWord.UseSystemPasswordChar = true; }
        }
        #endregion



        #region M6 COMMANDS

        /// <summary>
        /// Only decimal digits and Backspace get through; setting Handled drops any other key
        /// before it reaches the box. Although only digits can be typed, M6_Get_Info parses the
        /// text as hex, so "1234" means bytes 0x12 and 0x34.
        /// </summary>
        private void tbxM6PassWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back)  //Char is not a BackSpace
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Rebuilds the tab pages for the chosen configuration, clearing first and then setting, in
        /// that order. It then asks the device for its info if the port is open.
        /// </summary>
        private void cbxM6Config_SelectedIndexChanged(object sender, EventArgs e)
        {
            All_Tab_Page_Clr();
            All_Tab_Page_Set();
            if (serialPort1.IsOpen) { M6_Get_Info(); } 
        }
        /// <summary>
        /// Sends command 0x09 with five parameter bytes: 0x01, three zeros, then 0x22.
        /// btnM6Write_Click uses the same command with 0x02 as the first parameter, labelled there
        /// as sending a data set.
        /// </summary>
        private void btnM6Read_Click(object sender, EventArgs e)
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x09;   //CMD
            gbTxData[j++] = 0x05;   //Parameters
            gbTxData[j++] = 0x01;
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x22;

            gbTxPacket.SendPak(gbTxData, j);

            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Sends the whole settings set in one command 0x09 frame. The parameter count 0x29 is 41
        /// bytes: 7 fixed bytes, 5 device bytes (new address, 0x02, config, secure mode, reader
        /// interface), 3 key selector bytes, the 16-byte key, 8 access control bytes and the 2
        /// password bytes. That makes 3 + 41 = 44 bytes for SendPak.
        /// </summary>
        private void btnM6Write_Click(object sender, EventArgs e)
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            Byte[] Data = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            // The key must be 32 hex characters once spaces are removed, which is 16 bytes. It is
            // checked before any byte is placed.
            tbxMPLKey.Text = tbxMPLKey.Text.ToUpper();
            String checkPass = tbxMPLKey.Text.Replace(" ", String.Empty);
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1); //Device adress
            gbTxData[j++] = 0x09;   //CMD
            gbTxData[j++] = 0x29;   //param_length
            gbTxData[j++] = 0x02;   //Send data set
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x00;
            gbTxData[j++] = 0x33;
            gbTxData[j++] = 0x12;
            gbTxData[j++] = 0x34;

            // The new address follows the same index-plus-one rule as the current address.
            gbTxData[j++] = (Byte)(cbxM6NewAddr.SelectedIndex + 1);
            gbTxData[j++] = 0x02;
            // Config, secure mode, interface and key selector indexes are sent as they stand,
            // starting at 0. An empty selection (-1) becomes 0xFF in this unchecked cast.
            gbTxData[j++] = (Byte)cbxM6Config.SelectedIndex;
            gbTxData[j++] = (Byte)cbxM6SecureMode.SelectedIndex;
            gbTxData[j++] = (Byte)cbxRUIDInterface.SelectedIndex;

            gbTxData[j++] = (Byte)cbxMPLKeyType.SelectedIndex;
            gbTxData[j++] = (Byte)cbxMPLSector.SelectedIndex;
            gbTxData[j++] = (Byte)cbxMPLBlock.SelectedIndex;
            

            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];

            gbTxData[j++] = (Byte)(cbxACtrlLockType.SelectedIndex); //lock type
            // Casting the decimal spinner value to Byte drops any fraction and throws
            // OverflowException outside 0 to 255, so both spinner ranges must stay within a byte.
            gbTxData[j++] = (Byte)(nUpDownACtrlLockTime.Value); //Open time
            gbTxData[j++] = (Byte)(cbxACtrlDoorType.SelectedIndex); //door line type
            gbTxData[j++] = (Byte)(nUpDownACtrlDoorTime.Value); //door line time
            gbTxData[j++] = (Byte)(cbxACtrlButtonType.SelectedIndex); //switch button type
            gbTxData[j++] = (Byte)(cbxACtrlLedType.SelectedIndex); //green led type
            gbTxData[j++] = (Byte)(cbxACtrlSoundMode.SelectedIndex); //buzzer mode
            // The mapping is inverted: a checked box sends 0 and an unchecked box sends 1.
            gbTxData[j++] = chbxAllCardAccess.Checked ? (Byte)0 : (Byte)1; //Card Access control permission state

            // The password is checked last, after the key and access bytes are in the buffer. A
            // bad password still returns before SendPak, so no partial frame is written.
            tbxM6PassWord.Text = tbxM6PassWord.Text.ToUpper();
            checkPass = tbxM6PassWord.Text.Replace(" ", String.Empty);
            if (checkPass.Length != 4)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Data = StringToByteArray(checkPass);

            // Reversed byte order, as in M6_Get_Info.
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[0];

            gbTxPacket.SendPak(gbTxData, j);

            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Sends command 0x40 with no parameters. Before the request it sets the block tab's result
        /// label back to blue placeholder text, so an old result is not left showing.
        /// </summary>
        private void btnGetCardInfo_Click(object sender, EventArgs e)
        {
            lblEC1Result.ForeColor = Color.Blue;
            lblEC1Result.Text = "Результат";

            int j = 0;
            Byte[] gbTxData = new Byte[64];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x40;
            gbTxData[j++] = 0x00;

            gbTxPacket.SendPak(gbTxData, j);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Lets through digits, A to F and Backspace. Because the character is uppercased first,
        /// typed a to f are stored as A to F, which keeps the box in the form the 32-character
        /// checks and hex parsing expect.
        /// </summary>
        private void tbxMPLKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back // Char is not a BackSpace
                    && e.KeyChar != 'A' && e.KeyChar != 'a'
                    && e.KeyChar != 'B' && e.KeyChar != 'b'
                    && e.KeyChar != 'C' && e.KeyChar != 'c'
                    && e.KeyChar != 'D' && e.KeyChar != 'd'
                    && e.KeyChar != 'E' && e.KeyChar != 'e'
                    && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sends command 0x44 with the single parameter 0x03, after resetting both the EC3 and the
        /// MPL result labels to blue placeholder text.
        /// </summary>
        private void btnMPL_SL0_To_SL3_Click(object sender, EventArgs e)
        {
            lblEC3Result.ForeColor = Color.Blue;
            lblEC3Result.Text = "Результат";

            lblMPLResult.ForeColor = Color.Blue;
            lblMPLResult.Text = "Результат";


            int j = 0;
            Byte[] gbTxData = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x44;
            gbTxData[j++] = 0x01;
            gbTxData[j++] = 0x03;

            gbTxPacket.SendPak(gbTxData, j);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Reads one card block with command 0x43 and parameter count 0x14 (20). The parameters are
        /// operation byte 0x01, the key type, sector and block indexes, and the 16-byte key from
        /// tbxEC1KeyValue. It is called by the read button and by each of the three EC1 selector
        /// handlers.
        /// </summary>
        private void EC1_Get_MPL_Block_Data()
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            Byte[] Data = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x43;
            gbTxData[j++] = 0x14;

            // This is the operation byte for command 0x43: 0x01 here, 0x02 in the block write and
            // 0x03 in the key change, which all share the same command byte.
            gbTxData[j++] = 0x01;

            gbTxData[j++] = (Byte)cbxEC1KeyType.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC1SectorNum.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC1BlockNum.SelectedIndex;

            tbxEC1KeyValue.Text = tbxEC1KeyValue.Text.ToUpper();
            String checkPass = tbxEC1KeyValue.Text.Replace(" ", String.Empty);
            // A key that is not 32 characters once spaces are removed aborts with the error box.
            // This also happens on a selector change while the key box holds partial text.
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];


            gbTxPacket.SendPak(gbTxData, j);

            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);

        }


        /// <summary>
        /// Writes one block using the read layout with operation 0x02, followed by the 16 data
        /// bytes from tbxEC1BlockData. The parameter count is therefore 0x24 (36 = 1 + 3 + 16 +
        /// 16).
        /// </summary>
        private void EC1_Write_MPL_Block_Data()
        {
            int j = 0;
            Byte[] gbTxData = new Byte[64];
            Byte[] Data = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x43;
            gbTxData[j++] = 0x24;

            gbTxData[j++] = 0x02;

            gbTxData[j++] = (Byte)cbxEC1KeyType.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC1SectorNum.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC1BlockNum.SelectedIndex;

            tbxEC1KeyValue.Text = tbxEC1KeyValue.Text.ToUpper();
            String checkPass = tbxEC1KeyValue.Text.Replace(" ", String.Empty);
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];

            // The data is checked only after the key bytes are placed; either check failing
            // returns before SendPak.
            tbxEC1BlockData.Text = tbxEC1BlockData.Text.ToUpper();
            checkPass = tbxEC1BlockData.Text.Replace(" ", String.Empty);
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];

            gbTxPacket.SendPak(gbTxData, j);

            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Clears Is_EC2_Requester before sending, so the flag marks the block tab, not the key
        /// change tab, as the sender of this 0x43 request.
        /// </summary>
        private void btnEC1CMDRead_Click(object sender, EventArgs e)
        {
            lblEC1Result.ForeColor = Color.Blue;
            lblEC1Result.Text = "Результат";
            Is_EC2_Requester = false;
            EC1_Get_MPL_Block_Data();
        }
        /// <summary>
        /// As with the read button, the flag is cleared and the label reset before the write frame
        /// goes out.
        /// </summary>
        private void btnEC1CMDWrite_Click(object sender, EventArgs e)
        {
            lblEC1Result.ForeColor = Color.Blue;
            lblEC1Result.Text = "Результат";
            Is_EC2_Requester = false;
            EC1_Write_MPL_Block_Data();
        }

        /// <summary>
        /// Re-reads the block when the key type changes. An exactly empty key box skips the read,
        /// but any other text not 32 hex characters long gets the error box. Unlike the buttons,
        /// these handlers leave Is_EC2_Requester and the label colour unchanged.
        /// </summary>
        private void cbxEC1KeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbxEC1KeyValue.Text == "") return;
            lblEC1Result.Text = "Результат";
            EC1_Get_MPL_Block_Data();
        }

        /// <summary>
        /// Same re-read on a sector change.
        /// </summary>
        private void cbxEC1SectorNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbxEC1KeyValue.Text == "") return;
            lblEC1Result.Text = "Результат";
            EC1_Get_MPL_Block_Data();
        }

        /// <summary>
        /// Same re-read on a block change.
        /// </summary>
        private void cbxEC1BlockNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbxEC1KeyValue.Text == "") return;
            lblEC1Result.Text = "Результат";
            EC1_Get_MPL_Block_Data();
        }

        /// <summary>
        /// Same hex-only filter as tbxMPLKey_KeyPress.
        /// </summary>
        private void tbxEC1KeyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back // Char is not a BackSpace
                    && e.KeyChar != 'A' && e.KeyChar != 'a'
                    && e.KeyChar != 'B' && e.KeyChar != 'b'
                    && e.KeyChar != 'C' && e.KeyChar != 'c'
                    && e.KeyChar != 'D' && e.KeyChar != 'd'
                    && e.KeyChar != 'E' && e.KeyChar != 'e'
                    && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same hex-only filter for the block data box.
        /// </summary>
        private void tbxEC1BlockData_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back // Char is not a BackSpace
                    && e.KeyChar != 'A' && e.KeyChar != 'a'
                    && e.KeyChar != 'B' && e.KeyChar != 'b'
                    && e.KeyChar != 'C' && e.KeyChar != 'c'
                    && e.KeyChar != 'D' && e.KeyChar != 'd'
                    && e.KeyChar != 'E' && e.KeyChar != 'e'
                    && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        private void tbxEC2OldKeyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back // Char is not a BackSpace
                    && e.KeyChar != 'A' && e.KeyChar != 'a'
                    && e.KeyChar != 'B' && e.KeyChar != 'b'
                    && e.KeyChar != 'C' && e.KeyChar != 'c'
                    && e.KeyChar != 'D' && e.KeyChar != 'd'
                    && e.KeyChar != 'E' && e.KeyChar != 'e'
                    && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        private void tbxEC2NewKeyValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = Char.ToUpper(e.KeyChar);

            if (!Char.IsDigit(e.KeyChar))      //Char is not a Digit
            {
                if (e.KeyChar != (char)Keys.Back // Char is not a BackSpace
                    && e.KeyChar != 'A' && e.KeyChar != 'a'
                    && e.KeyChar != 'B' && e.KeyChar != 'b'
                    && e.KeyChar != 'C' && e.KeyChar != 'c'
                    && e.KeyChar != 'D' && e.KeyChar != 'd'
                    && e.KeyChar != 'E' && e.KeyChar != 'e'
                    && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Changes a sector key with command 0x43, operation 0x03 and parameter count 0x24. The
        /// parameters are the key type, sector and block indexes, then the 16-byte old key and the
        /// 16-byte new key. The handler sets Is_EC2_Requester first, marking this tab as the sender
        /// of the latest 0x43 request.
        /// </summary>
        private void btnEC2CMDWrite_Click(object sender, EventArgs e)
        {
            lblEC2Result.ForeColor = Color.Blue;
            lblEC2Result.Text = "Результат";
            Is_EC2_Requester = true;

            int j = 0;
            Byte[] gbTxData = new Byte[256];
            Byte[] Data = new Byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();

            gbTxData[j++] = (Byte)(cbxM6Addr.SelectedIndex + 1);
            gbTxData[j++] = 0x43;
            gbTxData[j++] = 0x24;

            gbTxData[j++] = 0x03;

            gbTxData[j++] = (Byte)cbxEC2KeyType.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC2SectorNum.SelectedIndex;
            gbTxData[j++] = (Byte)cbxEC2BlockNum.SelectedIndex;

            tbxEC2OldKeyValue.Text = tbxEC2OldKeyValue.Text.ToUpper();
            String checkPass = tbxEC2OldKeyValue.Text.Replace(" ", String.Empty);
            // The old key must be 32 hex characters once spaces are removed; otherwise nothing is
            // sent.
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];

            tbxEC2NewKeyValue.Text = tbxEC2NewKeyValue.Text.ToUpper();
            // The new key is checked only after the old key bytes are placed, and a failure here
            // still returns before SendPak.
            checkPass = tbxEC2NewKeyValue.Text.Replace(" ", String.Empty);
            if (checkPass.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Data = StringToByteArray(checkPass);

            gbTxData[j++] = Data[0];
            gbTxData[j++] = Data[1];
            gbTxData[j++] = Data[2];
            gbTxData[j++] = Data[3];
            gbTxData[j++] = Data[4];
            gbTxData[j++] = Data[5];
            gbTxData[j++] = Data[6];
            gbTxData[j++] = Data[7];

            gbTxData[j++] = Data[8];
            gbTxData[j++] = Data[9];
            gbTxData[j++] = Data[10];
            gbTxData[j++] = Data[11];
            gbTxData[j++] = Data[12];
            gbTxData[j++] = Data[13];
            gbTxData[j++] = Data[14];
            gbTxData[j++] = Data[15];

            gbTxPacket.SendPak(gbTxData, j);

            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        #endregion
    }
}
