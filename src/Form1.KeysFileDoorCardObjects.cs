/*
 * Builds command frames for an M6 controller and sends them over serialPort1, and saves and loads
 * the form's settings as an XML file. Every send handler lays out its bytes in a local array:
 * first the controller address from cbxM6Addr, then command bytes, then any payload. It passes the
 * array and its length to a new SlipFrameCodec's SendPak, discards unread input on the port and
 * writes the codec's gbTxBuf for the codec's counter bytes. Handlers that take hex keys or a
 * password check the text first; if the check fails they show an error box and send nothing.
 * SaveConfig and LoadConfig share one fixed element order, because LoadConfig assigns elements to
 * controls by position alone.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;





namespace M6Configurator
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Uppercases the typed character in place, then lets through only digits, backspace and A
        /// to F; anything else is marked handled and never reaches the box. For example, typing 'f'
        /// puts 'F' in the box, while 'g' becomes 'G', fails every letter test and is dropped.
        /// </summary>
        private void tbxEC3KeyA_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar has a setter, so replacing it changes the character the text box receives,
            // not just the value tested below.
            e.KeyChar = char.ToUpper(e.KeyChar);
            // Digits pass without any further check.
            if (!char.IsDigit(e.KeyChar))
            {
                // Backspace is compared as (char)Keys.Back so deleting still works; every other
                // non-digit outside A to F fails this test.
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    // Setting Handled stops the character from being inserted into the text box.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filter as tbxEC3KeyA_KeyPress, applied to the key B box that
        /// btnEC3CMDWriteKey_Click reads second.
        /// </summary>
        private void tbxEC3KeyB_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
            if (!char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same hex filter for the card config key box, the fourth key read by
        /// btnEC3CMDWriteKey_Click.
        /// </summary>
        private void tbxEC3CardConfigKey_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
            if (!char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same hex filter for the Lwl3 switch key box, which is read both by
        /// btnEC3CMDWriteKey_Click and by btnEC3SL3UP_Click.
        /// </summary>
        private void tbxEC3Lwl3SwitchKey_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
            if (!char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same hex filter for the SL1 card auth key box, the sixth and last key read by
        /// btnEC3CMDWriteKey_Click.
        /// </summary>
        private void tbxEC3SL1CardAuthKey_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.ToUpper(e.KeyChar);
            if (!char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar != (char)Keys.Back && e.KeyChar != 'A' && e.KeyChar != 'a' && e.KeyChar != 'B' && e.KeyChar != 'b' && e.KeyChar != 'C' && e.KeyChar != 'c' && e.KeyChar != 'D' && e.KeyChar != 'd' && e.KeyChar != 'E' && e.KeyChar != 'e' && e.KeyChar != 'F' && e.KeyChar != 'f')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Sends one frame carrying six 16-byte keys, read in order from the key A, key B, card
        /// master key, card config key, Lwl3 switch key and SL1 card auth key boxes. The boxes are
        /// checked one after another. The first one whose text, with spaces removed, is not exactly
        /// 32 characters long shows an error and ends the handler with nothing sent, and later
        /// boxes are not even read. When all six pass, the frame is 4 header bytes plus 96 key
        /// bytes, 100 in all.
        /// </summary>
        private void btnEC3CMDWriteKey_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            // 256 bytes leaves room for the 100 bytes this handler writes.
            byte[] TxData = new byte[256];
            // The initial array is replaced by each StringToByteArray result, and only indexes 0
            // to 15 of it are ever read.
            byte[] TempData = new byte[256];
            // A new codec is created for each click, so no codec instance state carries over from
            // an earlier send.
            SlipFrameCodec generalBody = new SlipFrameCodec();

            // The result label is reset to neutral blue text up front, so it is reset even when a
            // key check below fails and nothing is sent.
            lblEC3Result.ForeColor = System.Drawing.Color.Blue;
            lblEC3Result.Text = "Результат";

            //Перва байт адреса контроллера M6
            counter = 0;
            // Combo box index 0 becomes address 1, index 1 becomes address 2, and so on; with
            // nothing selected, SelectedIndex is -1 and the byte becomes 0.
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);

            //Второй байт кода команды 0x44
            TxData[counter++] = ((byte)'D');

            //Третий байт кода команды 0x61
            TxData[counter++] = ((byte)'a');
            // The 0x61 written above is 97, the same as the count of bytes from here to the end of
            // the frame: this byte plus 6 × 16 key bytes.
            TxData[counter++] = 1;

            // 1 - ключ А
            tbxEC3KeyA.Text = tbxEC3KeyA.Text.ToUpper();
            // Spaces are stripped before measuring, so a key typed as 16 space-separated pairs (47
            // characters) still passes. The uppercased text is written back to the box and stays
            // there even if the check fails.
            string parameter = tbxEC3KeyA.Text.Replace(" ", string.Empty);

            // Exactly 32 characters are required; any other length, including an empty box, leads
            // to the error below.
            if (parameter.Length != 32)
            {
                // After the error the method simply runs to its end; the nesting of the else
                // branches is what keeps the later keys and the send from happening.
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            else
            {
                // Only the first 16 bytes of the converted key are copied, filling frame bytes 4
                // to 19.
                TempData = StringToByteArray(parameter);
                TxData[counter++] = TempData[0];
                TxData[counter++] = TempData[1];
                TxData[counter++] = TempData[2];
                TxData[counter++] = TempData[3];
                TxData[counter++] = TempData[4];
                TxData[counter++] = TempData[5];
                TxData[counter++] = TempData[6];
                TxData[counter++] = TempData[7];
                TxData[counter++] = TempData[8];
                TxData[counter++] = TempData[9];
                TxData[counter++] = TempData[10];
                TxData[counter++] = TempData[11];
                TxData[counter++] = TempData[12];
                TxData[counter++] = TempData[13];
                TxData[counter++] = TempData[14];
                TxData[counter++] = TempData[15];

                // 2 - ключ В
                tbxEC3KeyB.Text = tbxEC3KeyB.Text.ToUpper();
                // Key B fills frame bytes 20 to 35 if it passes the same 32-character rule.
                parameter = tbxEC3KeyB.Text.Replace(" ", string.Empty);

                if (parameter.Length != 32)
                {
                    MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
                else
                {
                    // TempData is overwritten by this key's conversion; the key A bytes are
                    // already in TxData.
                    TempData = StringToByteArray(parameter);
                    TxData[counter++] = TempData[0];
                    TxData[counter++] = TempData[1];
                    TxData[counter++] = TempData[2];
                    TxData[counter++] = TempData[3];
                    TxData[counter++] = TempData[4];
                    TxData[counter++] = TempData[5];
                    TxData[counter++] = TempData[6];
                    TxData[counter++] = TempData[7];
                    TxData[counter++] = TempData[8];
                    TxData[counter++] = TempData[9];
                    TxData[counter++] = TempData[10];
                    TxData[counter++] = TempData[11];
                    TxData[counter++] = TempData[12];
                    TxData[counter++] = TempData[13];
                    TxData[counter++] = TempData[14];
                    TxData[counter++] = TempData[15];

                    // 3 - Ключ, являющийся мастер-ключом карты ( CMAC key )
                    tbxEC3CardMasterKey.Text = tbxEC3CardMasterKey.Text.ToUpper();
                    // The card master key fills frame bytes 36 to 51.
                    parameter = tbxEC3CardMasterKey.Text.Replace(" ", string.Empty);

                    if (parameter.Length != 32)
                    {
                        MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    }
                    else
                    {
                        TempData = StringToByteArray(parameter);
                        TxData[counter++] = TempData[0];
                        TxData[counter++] = TempData[1];
                        TxData[counter++] = TempData[2];
                        TxData[counter++] = TempData[3];
                        TxData[counter++] = TempData[4];
                        TxData[counter++] = TempData[5];
                        TxData[counter++] = TempData[6];
                        TxData[counter++] = TempData[7];
                        TxData[counter++] = TempData[8];
                        TxData[counter++] = TempData[9];
                        TxData[counter++] = TempData[10];
                        TxData[counter++] = TempData[11];
                        TxData[counter++] = TempData[12];
                        TxData[counter++] = TempData[13];
                        TxData[counter++] = TempData[14];
                        TxData[counter++] = TempData[15];

                        //4 - Ключ (CMAC key ), используемый для шифрации данных конфигурации карты
                        tbxEC3CardConfigKey.Text = tbxEC3CardConfigKey.Text.ToUpper();
                        // The card config key fills frame bytes 52 to 67.
                        parameter = tbxEC3CardConfigKey.Text.Replace(" ", string.Empty);

                        if (parameter.Length != 32)
                        {
                            MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }
                        else
                        {
                            TempData = StringToByteArray(parameter);
                            TxData[counter++] = TempData[0];
                            TxData[counter++] = TempData[1];
                            TxData[counter++] = TempData[2];
                            TxData[counter++] = TempData[3];
                            TxData[counter++] = TempData[4];
                            TxData[counter++] = TempData[5];
                            TxData[counter++] = TempData[6];
                            TxData[counter++] = TempData[7];
                            TxData[counter++] = TempData[8];
                            TxData[counter++] = TempData[9];
                            TxData[counter++] = TempData[10];
                            TxData[counter++] = TempData[11];
                            TxData[counter++] = TempData[12];
                            TxData[counter++] = TempData[13];
                            TxData[counter++] = TempData[14];
                            TxData[counter++] = TempData[15];

                            //5 - Ключ (CMAC key ), используемый для шифрации данных переключателя ( LWL3 )
                            tbxEC3Lwl3SwitchKey.Text = tbxEC3Lwl3SwitchKey.Text.ToUpper();
                            // The Lwl3 switch key fills frame bytes 68 to 83.
                            parameter = tbxEC3Lwl3SwitchKey.Text.Replace(" ", string.Empty);

                            if (parameter.Length != 32)
                            {
                                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            }
                            else
                            {
                                TempData = StringToByteArray(parameter);
                                TxData[counter++] = TempData[0];
                                TxData[counter++] = TempData[1];
                                TxData[counter++] = TempData[2];
                                TxData[counter++] = TempData[3];
                                TxData[counter++] = TempData[4];
                                TxData[counter++] = TempData[5];
                                TxData[counter++] = TempData[6];
                                TxData[counter++] = TempData[7];
                                TxData[counter++] = TempData[8];
                                TxData[counter++] = TempData[9];
                                TxData[counter++] = TempData[10];
                                TxData[counter++] = TempData[11];
                                TxData[counter++] = TempData[12];
                                TxData[counter++] = TempData[13];
                                TxData[counter++] = TempData[14];
                                TxData[counter++] = TempData[15];

                                //6 - Ключ (CMAC key ), который карта ЕС-3 может переключить на ключ переключателя ( LWL3 key )
                                tbxEC3SL1CardAuthKey.Text = tbxEC3SL1CardAuthKey.Text.ToUpper();
                                // The SL1 card auth key fills frame bytes 84 to 99.
                                parameter = tbxEC3SL1CardAuthKey.Text.Replace(" ", string.Empty);

                                if (parameter.Length != 32)
                                {
                                    MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                }
                                else
                                {
                                    TempData = StringToByteArray(parameter);
                                    TxData[counter++] = TempData[0];
                                    TxData[counter++] = TempData[1];
                                    TxData[counter++] = TempData[2];
                                    TxData[counter++] = TempData[3];
                                    TxData[counter++] = TempData[4];
                                    TxData[counter++] = TempData[5];
                                    TxData[counter++] = TempData[6];
                                    TxData[counter++] = TempData[7];
                                    TxData[counter++] = TempData[8];
                                    TxData[counter++] = TempData[9];
                                    TxData[counter++] = TempData[10];
                                    TxData[counter++] = TempData[11];
                                    TxData[counter++] = TempData[12];
                                    TxData[counter++] = TempData[13];
                                    TxData[counter++] = TempData[14];
                                    TxData[counter++] = TempData[15];


                                    // This line is reached only when all six keys passed, so
                                    // counter is 100 here.
                                    generalBody.SendPak(TxData, counter);
                                    // Discards unread received bytes before the frame goes out, so
                                    // anything read afterwards arrived after this point.
                                    serialPort1.DiscardInBuffer();
                                    // The bytes written are the first generalBody.counter bytes of
                                    // gbTxBuf as SendPak left them; TxData itself is not written.
                                    serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);


                                }

                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Sends a 20-byte frame: the address, 'D', 0x11, the key code 2 and the 16 bytes of the
        /// Lwl3 switch key box. It reads the same box as btnEC3CMDWriteKey_Click and applies the
        /// same 32-character rule; if the rule fails, nothing is sent.
        /// </summary>
        private void btnEC3SL3UP_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[256];
            byte[] TempData = new byte[256];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblEC3Result.ForeColor = System.Drawing.Color.Blue;
            lblEC3Result.Text = "Результат";

            //Первый байт адреса контроллера M6
            counter = 0;
            // The address is taken from cbxM6Addr in the same way as in every other send handler:
            // selected index plus 1.
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);

            //Второй байт кода команды 0x44
            TxData[counter++] = ((byte)'D');

            //Третий байт кода команды 0x11
            TxData[counter++] = 0x11;
            // The 0x11 above is 17, matching the bytes from here to the end of the frame: this
            // code byte plus 16 key bytes.
            TxData[counter++] = 2; // 3 - Код ключа, для которого будет изменен статус

            //4-19 Ключ обновления статуса
            tbxEC3Lwl3SwitchKey.Text = tbxEC3Lwl3SwitchKey.Text.ToUpper();
            // The text is uppercased into the box and spaces are removed before the length test,
            // as in the key-writing handler.
            string parameter = tbxEC3Lwl3SwitchKey.Text.Replace(" ", string.Empty);

            // Any length other than 32 shows the error and sends nothing.
            if (parameter.Length != 32)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            else
            {
                // The first 16 converted bytes fill frame bytes 4 to 19.
                TempData = StringToByteArray(parameter);
                TxData[counter++] = TempData[0];
                TxData[counter++] = TempData[1];
                TxData[counter++] = TempData[2];
                TxData[counter++] = TempData[3];
                TxData[counter++] = TempData[4];
                TxData[counter++] = TempData[5];
                TxData[counter++] = TempData[6];
                TxData[counter++] = TempData[7];
                TxData[counter++] = TempData[8];
                TxData[counter++] = TempData[9];
                TxData[counter++] = TempData[10];
                TxData[counter++] = TempData[11];
                TxData[counter++] = TempData[12];
                TxData[counter++] = TempData[13];
                TxData[counter++] = TempData[14];
                TxData[counter++] = TempData[15];


                // counter is 20 here.
                generalBody.SendPak(TxData, counter);
                serialPort1.DiscardInBuffer();
                serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);

            }
        }

        /// <summary>
        /// Asks for a file name and writes the form's settings as one CONFYG root with 39 child
        /// elements; cancelling the dialog writes nothing. Combo boxes are stored by SelectedIndex,
        /// text boxes and labels by their text, numeric boxes by Value and the checkbox as "True"
        /// or "False". LoadConfig matches elements by position and never reads their names: element
        /// n is handled by its case n. Adding, removing or moving an element here therefore needs
        /// the same change there.
        /// </summary>
        private void SaveConfig()
        {
            System.Xml.Linq.XDocument xmlfile;
            // The filter shows only .xml files in the dialog.
            SaveFileDialog sfd = new SaveFileDialog() { Filter = "XML Files |*.xml" };
            // Path.Combine with a single argument returns it unchanged, so the dialog opens in the
            // application's startup folder.
            sfd.InitialDirectory = System.IO.Path.Combine(Application.StartupPath);
            if ((sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                // Element 29 is named EC6Nww9PhfqvoMpq but holds the text of tbxEC3Lwl3SwitchKey,
                // which case 29 of LoadConfig puts back into that box. Values passed without
                // ToString are written by XElement in invariant text form; for example, a lock
                // time of 5 becomes "5". The last element stores chbxAllCardAccess.Checked as
                // "True" or "False".
                xmlfile = new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("CONFYG", new System.Xml.Linq.XElement("FileDataTime", lblFileDataTime.Text), new System.Xml.Linq.XElement("FileSN", lblFileSN.Text), new System.Xml.Linq.XElement("FileCPUID", lblFileCPUID.Text), new System.Xml.Linq.XElement("M6Addr", cbxM6Addr.SelectedIndex.ToString()), new System.Xml.Linq.XElement("M6NewAddr", cbxM6NewAddr.SelectedIndex.ToString()), new System.Xml.Linq.XElement("M6Config", cbxM6Config.SelectedIndex.ToString()), new System.Xml.Linq.XElement("M6PassWord", tbxM6PassWord.Text), new System.Xml.Linq.XElement("RUIDInterface", cbxRUIDInterface.SelectedIndex.ToString()), new System.Xml.Linq.XElement("ATQ", tbxATQ.Text), new System.Xml.Linq.XElement("SAK", tbxSAK.Text), new System.Xml.Linq.XElement("UID", tbxUID.Text), new System.Xml.Linq.XElement("MPLKeyType", cbxMPLKeyType.SelectedIndex.ToString()), new System.Xml.Linq.XElement("MPLSector", cbxMPLSector.SelectedIndex.ToString()), new System.Xml.Linq.XElement("MPLBlock", cbxMPLBlock.SelectedIndex.ToString()), new System.Xml.Linq.XElement("MPLKey", tbxMPLKey.Text), new System.Xml.Linq.XElement("EC1KeyType", cbxEC1KeyType.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC1SectorNum", cbxEC1SectorNum.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC1BlockNum", cbxEC1BlockNum.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC1KeyValue", tbxEC1KeyValue.Text), new System.Xml.Linq.XElement("EC1BlockData", tbxEC1BlockData.Text), new System.Xml.Linq.XElement("EC2KeyType", cbxEC2KeyType.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC2SectorNum", cbxEC2SectorNum.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC2BlockNum", cbxEC2BlockNum.SelectedIndex.ToString()), new System.Xml.Linq.XElement("EC2OldKeyValue", tbxEC2OldKeyValue.Text), new System.Xml.Linq.XElement("EC2NewKeyValue", tbxEC2NewKeyValue.Text), new System.Xml.Linq.XElement("EC3KeyA", tbxEC3KeyA.Text), new System.Xml.Linq.XElement("EC3KeyB", tbxEC3KeyB.Text), new System.Xml.Linq.XElement("EC3CardMasterKey", tbxEC3CardMasterKey.Text), new System.Xml.Linq.XElement("EC3CardConfigKey", tbxEC3CardConfigKey.Text), new System.Xml.Linq.XElement("EC3Ivp8WokarxOty", tbxEC3Lwl3SwitchKey.Text), new System.Xml.Linq.XElement("EC3SL1CardAuthKey", tbxEC3SL1CardAuthKey.Text), new System.Xml.Linq.XElement("ACtrlLockType", cbxACtrlLockType.SelectedIndex.ToString()), new System.Xml.Linq.XElement("ACtrlDoorType", cbxACtrlDoorType.SelectedIndex), new System.Xml.Linq.XElement("ACtrlButtonType", cbxACtrlButtonType.SelectedIndex), new System.Xml.Linq.XElement("ACtrlLedType", cbxACtrlLedType.SelectedIndex), new System.Xml.Linq.XElement("ACtrlSoundMod", cbxACtrlSoundMode.SelectedIndex), new System.Xml.Linq.XElement("ACtrlLockTime", nUpDownACtrlLockTime.Value), new System.Xml.Linq.XElement("ACtrlDoorTime", nUpDownACtrlDoorTime.Value), new System.Xml.Linq.XElement("ACtrlDoorTime", chbxAllCardAccess.Checked.ToString())));
                // XDocument.Save replaces any existing file at the chosen path.
                xmlfile.Save(sfd.FileName);
            }
        }

        /// <summary>
        /// Reads a chosen XML file and assigns the root's child elements to controls strictly by
        /// position, counting from 0 with id; element names are ignored. A file written by
        /// SaveConfig therefore loads back into the same controls, while a file with reordered or
        /// missing elements fills the wrong ones. Elements past position 38 fall to the default
        /// case. Controls beyond the last element present keep their current values, and cancelling
        /// the dialog changes nothing.
        /// </summary>
        private void LoadConfig()
        {
            // Position of the current element among the root's children.
            int id = 0;
            // Parsed integer for combo boxes and numeric boxes; int.TryParse sets it to 0 when the
            // text is not an integer.
            int val = 0;

            System.Xml.Linq.XDocument xmlfile;
            OpenFileDialog ofd = new OpenFileDialog() { Filter = "XML Files |*.xml" };
            // The dialog opens in the startup folder, as in SaveConfig.
            ofd.InitialDirectory = System.IO.Path.Combine(Application.StartupPath);
            if ((ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                // A file that is not well-formed XML makes XDocument.Load throw, and nothing in
                // this method catches the exception.
                xmlfile = System.Xml.Linq.XDocument.Load(ofd.FileName);
                id = 0;

                // Only direct children of the root are visited, in document order.
                foreach (var node in xmlfile.Root.Elements())
                {
                    switch (id)
                    {
                        // FileDataTime
                        case 0:
                            lblFileDataTime.Text = node.Value;
                            break;

                        // FileSN
                        case 1:
                            lblFileSN.Text = node.Value;
                            break;

                        // FileCPUID
                        case 2:
                            lblFileCPUID.Text = node.Value;
                            break;

                        // M6Addr
                        case 3:
                            val = 0;
                            // A failed parse leaves val at 0, which selects the first item. -1
                            // clears the selection, and any other number outside the combo box's
                            // item range makes the SelectedIndex setter throw
                            // ArgumentOutOfRangeException; the same holds for every combo box case
                            // below.
                            int.TryParse(node.Value, out val);
                            cbxM6Addr.SelectedIndex = val;
                            break;

                        // M6NewAddr
                        case 4:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxM6NewAddr.SelectedIndex = val;
                            break;

                        // M6Config
                        case 5:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxM6Config.SelectedIndex = val;
                            break;

                        // M6PassWord
                        case 6:
                            // The password text is restored exactly as saved, with no length or
                            // format check.
                            tbxM6PassWord.Text = node.Value;
                            break;

                        // RUIDInterface
                        case 7:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxRUIDInterface.SelectedIndex = val;
                            break;

                        // ATQ
                        case 8:
                            tbxATQ.Text = node.Value;
                            break;

                        // SAK
                        case 9:
                            tbxSAK.Text = node.Value;
                            break;

                        // UID
                        case 10:
                            tbxUID.Text = node.Value;
                            break;

                        // MPLKeyType
                        case 11:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxMPLKeyType.SelectedIndex = val;
                            break;

                        // MPLSector
                        case 12:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxMPLSector.SelectedIndex = val;
                            break;

                        // MPLBlock
                        case 13:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxMPLBlock.SelectedIndex = val;
                            break;
                        // MPLKey
                        case 14:
                            tbxMPLKey.Text = node.Value;
                            break;

                        // EC1KeyType
                        case 15:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC1KeyType.SelectedIndex = val;
                            break;

                        // EC1SectorNum
                        case 16:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC1SectorNum.SelectedIndex = val;
                            break;

                        // EC1BlockNum
                        case 17:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC1BlockNum.SelectedIndex = val;
                            break;

                        // EC1KeyValue
                        case 18:
                            tbxEC1KeyValue.Text = node.Value;
                            break;

                        // EC1BlockData
                        case 19:
                            tbxEC1BlockData.Text = node.Value;
                            break;

                        // EC2KeyType
                        case 20:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC2KeyType.SelectedIndex = val;
                            break;

                        // EC2SectorNum
                        case 21:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC2SectorNum.SelectedIndex = val;
                            break;

                        // EC2BlockNum
                        case 22:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxEC2BlockNum.SelectedIndex = val;
                            break;

                        // EC2OldKeyValue
                        case 23:
                            tbxEC2OldKeyValue.Text = node.Value;
                            break;

                        // EC2NewKeyValue
                        case 24:
                            tbxEC2NewKeyValue.Text = node.Value;
                            break;

                        // EC3KeyA
                        case 25:
                            // Key texts are restored unchecked; the 32-character rule applies only
                            // when a send button is clicked.
                            tbxEC3KeyA.Text = node.Value;
                            break;

                        // EC3KeyB
                        case 26:
                            tbxEC3KeyB.Text = node.Value;
                            break;

                        // EC3CardMasterKey
                        case 27:
                            tbxEC3CardMasterKey.Text = node.Value;
                            break;

                        // EC3CardConfigKey
                        case 28:
                            tbxEC3CardConfigKey.Text = node.Value;
                            break;

                        // EC3Lwl3SwitchKey
                        case 29:
                            // Position 29 is the element that SaveConfig names EC6Nww9PhfqvoMpq;
                            // only its position matters here.
                            tbxEC3Lwl3SwitchKey.Text = node.Value;
                            break;

                        // EC3SL1CardAuthKey
                        case 30:
                            tbxEC3SL1CardAuthKey.Text = node.Value;
                            break;


                        // ACtrlLockType
                        case 31:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxACtrlLockType.SelectedIndex = val;
                            break;

                        // ACtrlDoorType
                        case 32:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxACtrlDoorType.SelectedIndex = val;
                            break;

                        // ACtrlButtonType
                        case 33:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxACtrlButtonType.SelectedIndex = val;
                            break;

                        // ACtrlLedType
                        case 34:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxACtrlLedType.SelectedIndex = val;
                            break;

                        // ACtrlSoundMode
                        case 35:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            cbxACtrlSoundMode.SelectedIndex = val;
                            break;

                        // ACtrlLockTime
                        case 36:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            // A saved text with a decimal point, such as "2.5", fails int.TryParse
                            // and becomes 0. A number outside the control's Minimum to Maximum
                            // range makes the NumericUpDown.Value setter throw
                            // ArgumentOutOfRangeException.
                            nUpDownACtrlLockTime.Value = val;
                            break;

                        // ACtrlDoorTime
                        case 37:
                            val = 0;
                            int.TryParse(node.Value, out val);
                            // Same parsing and range rule as the lock time above.
                            nUpDownACtrlDoorTime.Value = val;
                            break;

                        // ACtrlAllCard
                        case 38:
                            // This is an exact, case-sensitive match with the "True" that
                            // bool.ToString writes; any other text, including "true", leaves the
                            // box unchecked.
                            chbxAllCardAccess.Checked = node.Value == "True";
                            break;

                        // Elements after position 38 are ignored.
                        default:
                            break;

                    }
                    // id is incremented for every element, so each element uses up one position
                    // whether or not a case handles it.
                    id++;
                }


            }

        }

        /// <summary>
        /// Colours the three file-info labels green and shows them before the dialog opens, so they
        /// become visible even if loading is cancelled. A successful load then fills them through
        /// cases 0 to 2 of LoadConfig.
        /// </summary>
        private void btnAddCMDReadFile_Click(System.Object sender, System.EventArgs e)
        {
            lblFileDataTime.ForeColor = System.Drawing.Color.Green;
            lblFileSN.ForeColor = System.Drawing.Color.Green;
            lblFileCPUID.ForeColor = System.Drawing.Color.Green;
            lblFileDataTime.Visible = true;
            lblFileSN.Visible = true;
            lblFileCPUID.Visible = true;


            LoadConfig();
        }

        /// <summary>
        /// Stamps the file-info labels with the current time, the device number label and the CPU
        /// ID label before saving, so these become the first three elements of the file. The labels
        /// keep the new values even if the save dialog is cancelled.
        /// </summary>
        private void btnAddCMDWriteFile_Click(System.Object sender, System.EventArgs e)
        {
            // DateTime.ToString uses the current culture's format; LoadConfig only shows this text
            // again and never parses it.
            lblFileDataTime.Text = DateTime.Now.ToString();
            lblFileSN.Text = lblM6DevNumber.Text;
            lblFileCPUID.Text = lblCPUID.Text;
            SaveConfig();
        }

        /// <summary>
        /// Sends a 4-byte frame: the address, 0x10, 0x01 and the GB_CMD_PASS_CNTRL_DOOR_OPEN value
        /// of enmActlGBCmd. It has no input checks and always sends.
        /// </summary>
        private void btnACtrlCMDOpenDoor_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            // The result label is reset before sending.
            lblACtrlCMDResult.ForeColor = System.Drawing.Color.Blue;
            lblACtrlCMDResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = 0x10;
            TxData[counter++] = 0x01;
            // The 0x01 above equals the one byte that follows it, this command code.
            TxData[counter++] = (byte)enmActlGBCmd.GB_CMD_PASS_CNTRL_DOOR_OPEN;
            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Builds the same 4-byte frame as btnACtrlCMDOpenDoor_Click; only the last byte differs,
        /// GB_CMD_PASS_CNTRL_DOOR_LONG_OPEN.
        /// </summary>
        private void btnACtrlCMDOpenDoorLong_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblACtrlCMDResult.ForeColor = System.Drawing.Color.Blue;
            lblACtrlCMDResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = 0x10;
            TxData[counter++] = 0x01;
            TxData[counter++] = (byte)enmActlGBCmd.GB_CMD_PASS_CNTRL_DOOR_LONG_OPEN;
            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Builds a 12-byte frame from the card-object fields: the address, 'E', 0x09, the command
        /// code, four password bytes, a two-byte version, a type and an id.
        /// btnCOCmdWriteOnCard_Click, btnCOCmdAddCobjToController_Click and btnCOCmdDelOne_Click
        /// use the same layout and change only the command code. The password check runs after the
        /// header is filled in, but on failure the method returns before anything is sent.
        /// </summary>
        private void btnCOCmdCreate_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            byte[] TempData = new byte[256];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');         //0x45
            // 0x09 equals the count of bytes written after it: the command code, 4 password bytes,
            // 2 version bytes, the type and the id.
            TxData[counter++] = 0x09;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_Create_Card_Pass;
            // tbxCOPassword must hold an even count of at least 8 hex digits, which convert to
            // the 4 bytes used below; otherwise nothing is sent.
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                // On the error box and early return, the result label has already been reset, but
                // no frame is sent.
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only indexes 0 to 3 of the result are used; anything after them never reaches the
            // frame.
            TempData = StringToByteArray(tbxCOPassword.Text);
          
            // The four bytes go out in reverse order: if the result begins 12 34 56 78, the frame
            // carries 78 56 34 12.
            TxData[counter++] = TempData[3];
            TxData[counter++] = TempData[2];
            TxData[counter++] = TempData[1];
            TxData[counter++] = TempData[0];

            // Version low byte: converting to int and then to byte keeps the low 8 bits, so 1000
            // (0x03E8) gives 0xE8.
            TxData[counter++] = (byte)(int)numCOVersionValue.Value; 
            // Version high byte: decimal division gives 3.90625 for 1000, and the explicit
            // decimal-to-byte conversion truncates this to 3. A quotient of 256 or more would
            // throw OverflowException.
            TxData[counter++] = (byte)(numCOVersionValue.Value / 256);

            // The type byte is 1 + SelectedIndex, so the first list entry sends 1.
            TxData[counter++] = (byte)(1 + cbxCOTypeSelct.SelectedIndex);
            // Only the low 8 bits of the id are sent; for example, 300 gives 44.
            TxData[counter++] = (byte)(int)numCOID.Value;
            // counter is 12 here.
            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Sends a 4-byte frame whose only payload is the GB_CMD_CO_Set_AES_Key_Card_Obj_Dflt code,
        /// which the 0x01 counts. None of the card-object fields are read, so no check can block
        /// the send.
        /// </summary>
        private void btnCOCmdClearCardObj_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');     //0x45
            TxData[counter++] = 0x01;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_Set_AES_Key_Card_Obj_Dflt;

            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Uses the same 12-byte layout, password check and byte order as btnCOCmdCreate_Click,
        /// with GB_CMD_CO_WriteOnCard as the command code.
        /// </summary>
        private void btnCOCmdWriteOnCard_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            byte[] TempData = new byte[256];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');         //0x45
            TxData[counter++] = 0x09;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_WriteOnCard;
            // The password must be at least 8 characters with an even length; otherwise nothing is
            // sent.
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TempData = StringToByteArray(tbxCOPassword.Text);

            // The password bytes are reversed, as in btnCOCmdCreate_Click.
            TxData[counter++] = TempData[3];
            TxData[counter++] = TempData[2];
            TxData[counter++] = TempData[1];
            TxData[counter++] = TempData[0];

            // Low byte and then high byte of the version, computed as in btnCOCmdCreate_Click.
            TxData[counter++] = (byte)(int)numCOVersionValue.Value;          
            TxData[counter++] = (byte)(numCOVersionValue.Value / 256);        

            TxData[counter++] = (byte)(1 + cbxCOTypeSelct.SelectedIndex);
            TxData[counter++] = (byte)(int)numCOID.Value; 

            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Uses the same 12-byte layout and checks again, with GB_CMD_CO_Create as the command
        /// code.
        /// </summary>
        private void btnCOCmdAddCobjToController_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            byte[] TempData = new byte[256];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');         //0x45
            TxData[counter++] = 0x09;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_Create;
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TempData = StringToByteArray(tbxCOPassword.Text);

            TxData[counter++] = TempData[3];
            TxData[counter++] = TempData[2];
            TxData[counter++] = TempData[1];
            TxData[counter++] = TempData[0];

            TxData[counter++] = (byte)(int)numCOVersionValue.Value;        
            TxData[counter++] = (byte)(numCOVersionValue.Value / 256);        

            // The type is again 1 + SelectedIndex, and the id below keeps only its low 8 bits.
            TxData[counter++] = (byte)(1 + cbxCOTypeSelct.SelectedIndex);
            TxData[counter++] = (byte)(int)numCOID.Value;
            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);
        }

        /// <summary>
        /// Uses the same 12-byte layout and password check, with GB_CMD_CO_Dell_One as the command
        /// code. After writing the frame it also clears the expert checkbox and disables both
        /// delete buttons.
        /// </summary>
        private void btnCOCmdDelOne_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            byte[] TempData = new byte[256];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');         //0x45
            TxData[counter++] = 0x09;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_Dell_One;
            // If this check fails, the method returns before the reset at its end, so the delete
            // buttons stay enabled.
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TempData = StringToByteArray(tbxCOPassword.Text);

            TxData[counter++] = TempData[3];
            TxData[counter++] = TempData[2];
            TxData[counter++] = TempData[1];
            TxData[counter++] = TempData[0];

            TxData[counter++] = (byte)(int)numCOVersionValue.Value;    
            TxData[counter++] = (byte)(numCOVersionValue.Value / 256);       

            TxData[counter++] = (byte)(1 + cbxCOTypeSelct.SelectedIndex);
            TxData[counter++] = (byte)(int)numCOID.Value;
            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);

            // This runs only after a frame was written, so both delete buttons end up disabled and
            // must be enabled again before the next delete.
            chbxCOExpert.Checked = false;
            btnCOCmdDelOne.Enabled = false;
            btnCOCmdDelALL.Enabled = false;

        }

        /// <summary>
        /// Sends a 4-byte frame with GB_CMD_CO_Dell_All as its single payload byte; no password or
        /// field is read. Afterwards it resets the expert checkbox and delete buttons in the same
        /// way as btnCOCmdDelOne_Click.
        /// </summary>
        private void btnCOCmdDelALL_Click(System.Object sender, System.EventArgs e)
        {
            int counter;
            byte[] TxData = new byte[64];
            SlipFrameCodec generalBody = new SlipFrameCodec();

            lblCOResult.ForeColor = System.Drawing.Color.Blue;
            lblCOResult.Text = "Результат";
            counter = 0;
            TxData[counter++] = (byte)(1 + cbxM6Addr.SelectedIndex);
            TxData[counter++] = ((byte)'E');         //0x45
            TxData[counter++] = 0x01;
            TxData[counter++] = (byte)enmCOGBCmd.GB_CMD_CO_Dell_All;

            generalBody.SendPak(TxData, counter);
            serialPort1.DiscardInBuffer();
            serialPort1.Write(generalBody.gbTxBuf, 0, generalBody.counter);


            // Setting Checked to false raises the checkbox's CheckedChanged event if it was
            // checked; the Enabled assignments below then disable both buttons in any case.
            chbxCOExpert.Checked = false;
            btnCOCmdDelOne.Enabled = false;
            btnCOCmdDelALL.Enabled = false;
        }
    }
}
