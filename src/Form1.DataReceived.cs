/*
 * Handles replies that arrive on serial port 1. After a short wait it reads up to 256 bytes,
 * passes them to SlipFrameCodec.ResivePak for checking and decoding into gbRxBuf, and branches on
 * the command byte at gbRxBuf[1]. Each command branch reads fixed offsets of the decoded frame and
 * writes the values into form controls through this.Invoke, because SerialPort raises DataReceived
 * on a worker thread. The locals IndexInBlocksASCII and tmpByte are captured by those delegates
 * and reused as a read cursor and a scratch byte. A frame that ResivePak rejects, or one with an
 * unknown command, leaves the form unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace M6Configurator
{
    public partial class Form1 : Form
    {

        /*************************/
        /* COM Port Data Handler */
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Index of the next free byte in RxInBlocksByte while reading. Once the frame is
            // decoded, the delegates reuse it as the read cursor into gbRxBuf, and each branch
            // first sets it to that command's starting offset.
            int IndexInBlocksASCII = 0;
            // Fixed 256-byte receive buffer. Any bytes beyond 256 stay in the port's input buffer
            // for the next event.
            byte[] RxInBlocksByte = new byte[256];
            byte tmpByte = 0;

            // Waits before draining so that more of the reply has arrived by the time BytesToRead
            // is checked. Without the pause, a frame could be split across two events, and each
            // half would be handed to ResivePak on its own.
            Thread.Sleep(150);

            // Stops when the port is empty or the buffer is full, so IndexInBlocksASCII ends as
            // the count of bytes actually read (0 to 256).
            while (serialPort1.BytesToRead != 0 && IndexInBlocksASCII < RxInBlocksByte.Length) //Чтение всей информации
            {

                RxInBlocksByte[IndexInBlocksASCII++] = (byte)serialPort1.ReadByte();
            }

            // A new codec is created for every event, so no decode state carries over from earlier
            // frames.
            SlipFrameCodec gbExe = new SlipFrameCodec();
            // Only the first IndexInBlocksASCII bytes are passed to the codec. When it returns
            // true, the decoded frame is in gbRxBuf. Byte 1 holds the command, and bytes 2 to 4
            // hold the status or sub-command bytes that the branches below test.
            if (gbExe.ResivePak(RxInBlocksByte, IndexInBlocksASCII)) //CRC Check
            {
                // Each case corresponds to one command reply. A command not listed here falls to
                // the default and is ignored.
                switch (gbExe.gbRxBuf[1]) //CMD
                {
                    // Device-information reply. Bytes 4 and 5 give the firmware version as
                    // "major.minor", bytes 6 and 7 the serial number, and bytes 10 to 13 the
                    // CPUID.
                    case 0x03:  //CheckM6
                        // Invoke runs the delegate on the UI thread and waits for it to finish, so
                        // the captured cursor is not touched again until the delegate returns.
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            lbM6Info.ForeColor = Color.Green;
                            // Each version byte is printed in decimal, so bytes 2 and 15 give
                            // "2.15".
                            lbM6Info.Text = "ВЕРСИЯ ПРОШИВКИ: " + gbExe.gbRxBuf[4].ToString() + "." + gbExe.gbRxBuf[5].ToString();

                            byte[] Multibyte = new byte[4];

                            // Serial-number bytes start at offset 6 of the decoded frame.
                            IndexInBlocksASCII = 6;

                            // Frame bytes 6 and 7 are stored at the end of the array in reverse
                            // order, and the first two positions are zeroed, so the parsed number
                            // depends only on those two frame bytes.
                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            // These two increments step the cursor past frame bytes 8 and 9
                            // without reading them, so the CPUID below starts at offset 10.
                            Multibyte[1] = 0; IndexInBlocksASCII++;
                            Multibyte[0] = 0; IndexInBlocksASCII++;

                            String StrM = ByteArrayToString(Multibyte);
                       
                            // The text from ByteArrayToString is parsed as hexadecimal, so it must
                            // contain only hex digits or Int32.Parse throws.
                            int SerialNumber = Int32.Parse(StrM, System.Globalization.NumberStyles.HexNumber);

                            lblM6DevNumber.ForeColor = Color.Green;
                            lblM6DevNumber.Text = "S/N: " + SerialNumber.ToString();

                            // CPUID bytes at offsets 10 to 13 are stored in reverse order and
                            // shown as text without being parsed.
                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                            StrM = ByteArrayToString(Multibyte);

                            lblCPUID.ForeColor = Color.Green;
                            lblCPUID.Text = "CPUID: " + StrM;

                            // Called only after the device has answered this information request.
                            All_Tab_Page_Set();
                        }));
                        break;
                    // Configuration read-back. It is handled only when byte 2 equals 0x22, and any
                    // other value in that byte drops the frame.
                    case 0x09:  //M6_Config
                        if (gbExe.gbRxBuf[2] != 0x22) break;

                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // The configuration fields start at offset 5 and follow one another
                            // with no gaps. The key occupies bytes 13 to 28, and the
                            // access-control settings occupy bytes 29 to 36.
                            IndexInBlocksASCII = 5;

                            // The device address is 1-based and the combo box index is 0-based, so
                            // address 1 selects item 0. A byte outside the combo box's item range
                            // makes the SelectedIndex setter throw.
                            cbxM6NewAddr.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++] - 1;
                            // Byte 6 is read into tmpByte only to move the cursor. tmpByte is
                            // overwritten before it is used again.
                            tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            // Bytes 7 to 12 are used directly as combo box indexes, so each must
                            // lie within its list's item range.
                            cbxM6Config.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxM6SecureMode.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxRUIDInterface.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxMPLKeyType.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxMPLSector.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxMPLBlock.SelectedIndex = gbExe.gbRxBuf[IndexInBlocksASCII++];

                            // Sixteen key bytes, at offsets 13 to 28, are copied in frame order
                            // with no reversal.
                            byte[] Multibyte = new byte[16];

                            Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[4] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[5] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[6] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[7] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[8] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[9] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[10] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[11] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[12] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[13] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[14] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            Multibyte[15] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                            // The key is shown in tbxMPLKey as produced by ByteArrayToString.
                            tbxMPLKey.Text = ByteArrayToString(Multibyte);

                            // Type selectors are capped at their last item, so a lock-type byte of
                            // 7 selects index 3, and door, button and LED bytes above 2 select
                            // index 2.
                            cbxACtrlLockType.SelectedIndex = (((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) <= 3) ? tmpByte : 3);
                            // Lock and door times are assigned to the NumericUpDown controls
                            // unchanged, so each must be within the control's Minimum and Maximum.
                            nUpDownACtrlLockTime.Value = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxACtrlDoorType.SelectedIndex = (((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) <= 2) ? tmpByte : 2);
                            nUpDownACtrlDoorTime.Value = gbExe.gbRxBuf[IndexInBlocksASCII++];
                            cbxACtrlButtonType.SelectedIndex = (((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) <= 2) ? tmpByte : 2);
                            cbxACtrlLedType.SelectedIndex = ((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) <= 2) ? tmpByte : 2;
                            // Sound mode has two choices, and any byte greater than 1 selects
                            // index 1.
                            cbxACtrlSoundMode.SelectedIndex = ((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) <= 1) ? tmpByte : 1;
                            // The check box logic is inverted: a byte of 0 checks
                            // chbxAllCardAccess, and any non-zero byte clears it.
                            chbxAllCardAccess.Checked = ((tmpByte = gbExe.gbRxBuf[IndexInBlocksASCII++]) > 0) ? false : true;

                        }));
                        break;
                    // Card operation reply for the EC1 and EC2 panels.
                    case 0x43: //CM
                        // Status 0x01 is a plain result, and 0x11 is a result followed by 16 data
                        // bytes. Any other status byte drops the frame.
                        if ((gbExe.gbRxBuf[2] != 0x01) && (gbExe.gbRxBuf[2] != 0x11)) break;

                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // Byte 3 is the result code, used in the same way in the 0x44 and 0x45
                            // branches: 1 success, 2 no card in the field, 3 authentication error,
                            // 4 verification error. Other codes change nothing.
                            switch (gbExe.gbRxBuf[3]) //CMCMD
                            {
                                // Is_EC2_Requester selects which panel's label shows the result,
                                // so it must be set before the matching request is sent.
                                case 0x01:
                                    if (!Is_EC2_Requester)
                                    {
                                        lblEC1Result.ForeColor = Color.Green;
                                        lblEC1Result.Text = "УСПЕШНО ВЫПОЛНЕНО";
                                    } else
                                    {
                                        lblEC2Result.ForeColor = Color.Green;
                                        lblEC2Result.Text = "УСПЕШНО ВЫПОЛНЕНО";
                                    }

                                    // Only the 0x11 form of the reply carries block data.
                                    if (gbExe.gbRxBuf[2] == 0x11)
                                    {
                                        // The block data starts at offset 4, right after the
                                        // result code, and is 16 bytes long (offsets 4 to 19).
                                        IndexInBlocksASCII = 4;

                                        byte[] Multibyte = new byte[16];

                                        Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[4] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[5] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[6] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[7] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[8] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[9] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[10] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[11] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[12] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[13] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[14] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                        Multibyte[15] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                        String StrM = ByteArrayToString(Multibyte);

                                        // The block data goes into tbxEC1BlockData whichever panel
                                        // made the request.
                                        tbxEC1BlockData.Text = StrM;
                                    }
                                    break;
                                // Code 2 is displayed as no card present in the field.
                                case 0x02:
                                    if (!Is_EC2_Requester)
                                    {
                                        lblEC1Result.ForeColor = Color.Red;
                                        lblEC1Result.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
                                    }
                                    else
                                    {
                                        lblEC2Result.ForeColor = Color.Red;
                                        lblEC2Result.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
                                    }
                                    break;
                                // Code 3 is displayed as an authentication error.
                                case 0x03:
                                    if (!Is_EC2_Requester)
                                    {
                                        lblEC1Result.ForeColor = Color.Red;
                                        lblEC1Result.Text = "ОШИБКА АУТЕНТИФИКАЦИИ";
                                    } else
                                    {
                                        lblEC2Result.ForeColor = Color.Red;
                                        lblEC2Result.Text = "ОШИБКА АУТЕНТИФИКАЦИИ";
                                    }
                                    break;
                                // Code 4 is displayed as a verification error.
                                case 0x04:
                                    if (!Is_EC2_Requester)
                                    {
                                        lblEC1Result.ForeColor = Color.Red;
                                        lblEC1Result.Text = "ОШИБКА ВЕРИФИКАЦИИ";
                                    }
                                    else
                                    {
                                        lblEC2Result.ForeColor = Color.Red;
                                        lblEC2Result.Text = "ОШИБКА ВЕРИФИКАЦИИ";
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }));
                        break;
                    // Card operation reply that is shown on the EC3 panel and the MPL panel at the
                    // same time.
                    case 0x44:
                        // Only status 0x01 is accepted here. A 0x11 status, which the 0x43 branch
                        // accepts, is dropped.
                        if (gbExe.gbRxBuf[2] != 0x01) break;

                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            switch (gbExe.gbRxBuf[3]) //CMCMD
                            {
                                // Both result labels are always set together, so each panel
                                // displays the outcome no matter which one made the request.
                                case 0x01:
                                    lblEC3Result.ForeColor = Color.Green;
                                    lblEC3Result.Text = "УСПЕШНО ВЫПОЛНЕНО";

                                    lblMPLResult.ForeColor = Color.Green;
                                    lblMPLResult.Text = "УСПЕШНО ВЫПОЛНЕНО";

                                    break;
                                // The same result codes map to the same messages as in the 0x43
                                // branch.
                                case 0x02:
                                    lblEC3Result.ForeColor = Color.Red;
                                    lblEC3Result.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";

                                    lblMPLResult.ForeColor = Color.Red;
                                    lblMPLResult.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
                                    break;
                                case 0x03:
                                    lblEC3Result.ForeColor = Color.Red;
                                    lblEC3Result.Text = "ОШИБКА АУТЕНТИФИКАЦИИ";

                                    lblMPLResult.ForeColor = Color.Red;
                                    lblMPLResult.Text = "ОШИБКА АУТЕНТИФИКАЦИИ";
                                    break;
                                case 0x04:
                                    lblEC3Result.ForeColor = Color.Red;
                                    lblEC3Result.Text = "ОШИБКА ВЕРИФИКАЦИИ";

                                    lblMPLResult.ForeColor = Color.Red;
                                    lblMPLResult.Text = "ОШИБКА ВЕРИФИКАЦИИ";
                                    break;
                                default:
                                    break;
                            }
                        }));
                        break;
                    // Card-information reply. Byte 2 is 0x10 when a card answered, and any other
                    // value is shown as no card present.
                    case 0x40:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // This branch has no separate status check: any byte-2 value other
                            // than 0x10 is treated as a missing card.
                            switch (gbExe.gbRxBuf[2])
                            {
                                case 0x10:
                                    lblGetCardInfoResult.ForeColor = Color.Green;
                                    lblGetCardInfoResult.Text = "УСПЕШНО ВЫПОЛНЕНО";

                                    // ATQ is shown as four hex digits with byte 5 first, so byte 4
                                    // = 0x04 and byte 5 = 0x00 give "0004".
                                    tbxATQ.Text = gbExe.gbRxBuf[5].ToString("x2").ToUpper() + gbExe.gbRxBuf[4].ToString("x2").ToUpper();
                                    // The SAK at byte 6 is kept as a two-digit hex string because
                                    // DecodeCardType receives it in that form.
                                    String CheckStrHexByte = gbExe.gbRxBuf[6].ToString("x2").ToUpper();

                                    // Parsing the hex string back gives the same value as byte 6,
                                    // as an int.
                                    int SakTempByte = Int32.Parse(CheckStrHexByte, System.Globalization.NumberStyles.HexNumber);

                                    // The top bit of the SAK is cleared only for display, so 0x88
                                    // shows as "08". DecodeCardType still receives the raw value
                                    // in CheckStrHexByte.
                                    if (SakTempByte >= 128) SakTempByte -= 128;

                                    tbxSAK.Text = SakTempByte.ToString("x2").ToUpper();

                                    // UID bytes start at offset 9. Byte 8 holds their count, and
                                    // byte 7 is not read.
                                    IndexInBlocksASCII = 9;

                                    byte[] Multibyte = new byte[10];

                                    Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[4] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[5] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[6] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[7] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[8] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                    Multibyte[9] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                    String StrUIDTemp = ByteArrayToString(Multibyte);

                                    // Only the first 2 × length hex characters are kept, capped at
                                    // the text length. A length byte of 4 keeps 8 characters, and
                                    // 7 keeps 14.
                                    tbxUID.Text = StrUIDTemp.Substring(0, Math.Min(gbExe.gbRxBuf[8] * 2, StrUIDTemp.Length));
                                    // The card type is decoded from the displayed ATQ text and the
                                    // unmasked SAK string.
                                    tbxUIDCardType.Text = DecodeCardType(tbxATQ.Text, CheckStrHexByte);

                                    break;

                                // Every byte-2 value other than 0x10 ends up here.
                                default:
                                    lblGetCardInfoResult.ForeColor = Color.Red;
                                    lblGetCardInfoResult.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
                                    break;
                            }
                        }));
                        break;

                    // Reply to an access-control command, with the result in byte 3.
                    case 0x10:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // Only 0 counts as success. Every non-zero code is shown as refused,
                            // without telling the codes apart.
                            switch (gbExe.gbRxBuf[3])
                            {
                                case 0x00:
                                    lblACtrlCMDResult.ForeColor = Color.Green;
                                    lblACtrlCMDResult.Text = "УСПЕШНО ВЫПОЛНЕНО";
                                    break;
                                default:
                                    lblACtrlCMDResult.ForeColor = Color.Red;
                                    lblACtrlCMDResult.Text = "ОТКАЗАНО";
                                    break;

                            }
                        }));
                        break;

                    // Reply to a card-object command. Byte 3 is the result code and byte 4 is the
                    // enmCOGBCmd sub-command.
                    case 0x45:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            byte[] Multibyte = new byte[4];
                            byte[] Multibyte16 = new byte[10];

                            // The failure codes 2, 3 and 4 set only lblCOResult, whatever the
                            // sub-command. A code outside 1 to 4 changes nothing.
                            switch (gbExe.gbRxBuf[3]) //CMCMD
                            {
                                case 0x01:

                                    lblCOResult.ForeColor = Color.Green;
                                    lblCOResult.Text = "УСПЕШНО ВЫПОЛНЕНО";
                                    // The controls each sub-command fills depend on its layout.
                                    // Some fields share offsets across sub-commands: the password
                                    // at 5 to 8, the version at 9 and 10, the type at 11, the UID
                                    // length at 12, and the UID at 13 to 22.
                                    switch (gbExe.gbRxBuf[4])
                                    {
                                        // A full record read-back that also carries the status
                                        // byte at offset 23.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Get_List_Record:
                                            IndexInBlocksASCII = 5;
                                            Multibyte = new byte[4];

                                            // The four password bytes are stored in reverse order
                                            // before they are shown.
                                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                            tbxCOPassword.Text = ByteArrayToString(Multibyte);

                                            // Offset 9 starts the version number, which follows
                                            // the four password bytes.
                                            IndexInBlocksASCII = 9;

                                            int val1 = gbExe.gbRxBuf[IndexInBlocksASCII++], val2 = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            // The version is little-endian: byte 9 = 0x34 and byte
                                            // 10 = 0x12 give 0x1234 = 4660.
                                            numCOVersionValue.Value = val2 * 256 + val1;

                                            IndexInBlocksASCII = 11;

                                            int val3 = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            // Type bytes are 1-based, so 3 selects index 2. Both 0
                                            // and 1 select index 0.
                                            cbxCOTypeSelct.SelectedIndex = (val3 == 0) ? 0 : (val3 - 1);

                                            // A UID length of 0 shows the default UID text dfltUID
                                            // instead of reading bytes 13 to 22.
                                            if (gbExe.gbRxBuf[12] != 0) //UIDLen
                                            {
                                                IndexInBlocksASCII = 12;
                                                lblCOUIDLen.Text = gbExe.gbRxBuf[IndexInBlocksASCII++].ToString();

                                                IndexInBlocksASCII = 13;
                                                Multibyte16 = new byte[10];

                                                Multibyte16[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[4] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[5] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[6] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[7] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[8] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[9] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                                String StrTemp = ByteArrayToString(Multibyte16);

                                                // The UID is trimmed to 2 × length hex characters,
                                                // as in the 0x40 reply.
                                                tbxCOUID.Text = StrTemp.Substring(0, Math.Min(gbExe.gbRxBuf[12] * 2, StrTemp.Length));
                                            }
                                            else
                                            {
                                                lblCOUIDLen.Text = "0";
                                                tbxCOUID.Text = dfltUID;
                                            }

                                            // The status byte follows the 10-byte UID area. Only
                                            // 0x01 is shown as active, and any other value is
                                            // shown as absent.
                                            IndexInBlocksASCII = 23;

                                            switch (gbExe.gbRxBuf[IndexInBlocksASCII++])
                                            {
                                                case 0x01:
                                                    lblCOStatus.ForeColor = Color.Green;
                                                    lblCOStatus.Text = "Активна";
                                                    break;
                                                default:
                                                    lblCOStatus.ForeColor = Color.Blue;
                                                    lblCOStatus.Text = "Отсутсвует";
                                                    break;
                                            }

                                            break;
                                        // A record was created. The reply carries only the
                                        // password, so the UID fields are reset to their defaults
                                        // and the status is set to active.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Create:
                                            IndexInBlocksASCII = 5;
                                            Multibyte = new byte[4];

                                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                            tbxCOPassword.Text = ByteArrayToString(Multibyte);
                                            lblCOStatus.ForeColor = Color.Green;
                                            lblCOStatus.Text = "Активна";

                                            lblCOUIDLen.Text = "0";
                                            tbxCOUID.Text = dfltUID;
                                            break;
                                        // Same layout as the record read-back, without the status
                                        // byte at offset 23, so lblCOStatus is left as it was.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_ReadFromCard:
                                            IndexInBlocksASCII = 5;
                                            Multibyte = new byte[4];

                                            Multibyte[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            Multibyte[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                            tbxCOPassword.Text = ByteArrayToString(Multibyte);

                                            IndexInBlocksASCII = 9;
                                            int val4 = gbExe.gbRxBuf[IndexInBlocksASCII++], val5 = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                            numCOVersionValue.Value = val5 * 256 + val4;

                                            IndexInBlocksASCII = 11;

                                            int val6 = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                            // The same 1-based type mapping as in the record
                                            // read-back.
                                            cbxCOTypeSelct.SelectedIndex = (val6 == 0) ? 0 : (val6 - 1);

                                            // The length byte at offset 12 decides whether the UID
                                            // is read from the frame or reset to dfltUID.
                                            if (gbExe.gbRxBuf[12] != 0)
                                            {
                                                IndexInBlocksASCII = 12;
                                                lblCOUIDLen.Text = gbExe.gbRxBuf[IndexInBlocksASCII++].ToString();

                                                IndexInBlocksASCII = 13;
                                                Multibyte16 = new byte[10];

                                                Multibyte16[0] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[1] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[2] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[3] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[4] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[5] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[6] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[7] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[8] = gbExe.gbRxBuf[IndexInBlocksASCII++];
                                                Multibyte16[9] = gbExe.gbRxBuf[IndexInBlocksASCII++];

                                                String StrTemp = ByteArrayToString(Multibyte16);

                                                tbxCOUID.Text = StrTemp.Substring(0, Math.Min(gbExe.gbRxBuf[12] * 2, StrTemp.Length));
                                            }
                                            else
                                            {
                                                lblCOUIDLen.Text = "0";
                                                tbxCOUID.Text = dfltUID;
                                            }
                                            break;
                                        // For these sub-commands the success label alone is the
                                        // whole visible result.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_WriteOnCard:
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Create_MasterCard:
                                            break;
                                        // Deleting one record resets every card-object field to
                                        // its empty state, and the status is shown as absent.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Dell_One:
                                            tbxCOPassword.Text = "00000000";
                                            numCOVersionValue.Value = 0;
                                            cbxCOTypeSelct.SelectedIndex = 0;
                                            lblCOStatus.ForeColor = Color.Blue;
                                            lblCOStatus.Text = "Отсутсвует";
                                            lblCOUIDLen.Text = "0";
                                            tbxCOUID.Text = dfltUID;
                                            break;
                                        // Deleting all records resets the fields in exactly the
                                        // same way as deleting one.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Dell_All:
                                            tbxCOPassword.Text = "00000000";
                                            numCOVersionValue.Value = 0;
                                            cbxCOTypeSelct.SelectedIndex = 0;
                                            lblCOStatus.ForeColor = Color.Blue;
                                            lblCOStatus.Text = "Отсутсвует";
                                            lblCOUIDLen.Text = "0";
                                            tbxCOUID.Text = dfltUID;
                                            break;
                                        // For these key, level and sync sub-commands, success
                                        // changes only lblCOResult.
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Set_AES_Key_Card_Pass_Dflt:
                                        case (byte)enmCOGBCmd.GB_CMD_CO_Set_AES_Key_Card_Obj_Dflt:
                                        case (byte)enmCOGBCmd.GB_CMD_CO_SL0_TO_SL3:
                                        case (byte)enmCOGBCmd.GB_CMD_CO_SYNC_UP:
                                            break;
                                    }

                                    break;
                                // No card in the field. The message is the same whatever
                                // sub-command is in byte 4.
                                case 0x02:
                                    switch (gbExe.gbRxBuf[4])
                                    {
                                        default:
                                            lblCOResult.ForeColor = Color.Red;
                                            lblCOResult.Text = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
                                            break;
                                    }
                                    break;
                                // Authentication error, reported the same way for every
                                // sub-command.
                                case 0x03:
                                    switch (gbExe.gbRxBuf[4])
                                    {
                                        default:
                                            lblCOResult.ForeColor = Color.Red;
                                            lblCOResult.Text = "ОШИБКА АУТЕНТИФИКАЦИИ";
                                            break;
                                    }
                                    break;
                                // Verification error, reported the same way for every sub-command.
                                case 0x04:
                                    switch (gbExe.gbRxBuf[4])
                                    {
                                        default:
                                            lblCOResult.ForeColor = Color.Red;
                                            lblCOResult.Text = "ОШИБКА ВЕРИФИКАЦИИ";
                                            break;
                                    }
                                    break;
                            }
                        }));
                        break;
                    // A checked frame whose command byte has no case here is dropped without
                    // updating the form.
                    default:
                        break;
                }
            }


        }
    }
}
