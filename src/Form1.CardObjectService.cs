/*
 * Event handlers on the main form that build and send command frames for a device over
 * serialPort1. Each command handler first resets the result label. It then writes four header
 * bytes into a 64-byte buffer: the device address, the fixed byte 69, a length byte and a command
 * code. Most handlers add an eight-byte payload taken from the password, version, UID type and ID
 * controls. The buffer goes to SlipFrameCodec.SendPak, and the framed bytes it leaves in gbTxBuf
 * are written to the port. The remaining members enable the delete buttons in expert mode and
 * dispose the form's components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace M6Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs whenever the ID value changes, so each change sends a record-list request with the
        /// current password, version, type and ID.
        /// </summary>
        private void numCOID_ValueChanged(object sender, EventArgs e)
        {
            lblCOResult.ForeColor = Color.Blue;
            lblCOResult.Text = "Результат";

            // i counts the bytes written so far and is passed as the frame length to SendPak; with
            // the full payload it ends at 12.
            int i = 0;
            byte[] buf = new byte[64];
            byte[] array = new byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();
            // The address is the selected list index plus one, so index 0 gives address 1; with
            // nothing selected (-1) the byte is 0.
            buf[i++] = (byte)(cbxM6Addr.SelectedIndex + 1);//addr
            buf[i++] = 69;                                 //pc
            // The length counts the command byte plus the payload: 1 + 4 password + 2 version + 1
            // type + 1 ID = 9.
            buf[i++] = 9;                                  //длина
            buf[i++] = (byte)enmCOGBCmd.GB_CMD_CO_Get_List_Record; //CMD

            //данные
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            array = StringToByteArray(tbxCOPassword.Text);
            // The password bytes go out in reverse order of the converted array, so the last of
            // its first four bytes is sent first.
            buf[i++] = array[3];
            buf[i++] = array[2];
            buf[i++] = array[1];
            buf[i++] = array[0];
            // The version goes out low byte first. For 1000, (byte)(int)1000 keeps 232 and
            // 1000/256 = 3.90625 truncates to 3, giving 232, 3. A quotient of 256 or more makes
            // the decimal-to-byte cast throw OverflowException.
            buf[i++] = (byte)(int)numCOVersionValue.Value;                          //версия
            buf[i++] = (byte)(numCOVersionValue.Value/256);
            buf[i++] = (byte)(cbxCOTypeSelct.SelectedIndex + 1);               //тип UID
            // Only the low eight bits of the ID are sent, so 300 goes out as 44.
            buf[i++] = (byte)(int)numCOID.Value;                                    //UID

            // SendPak fills gbTxBuf and counter, so it must run before they are read in the Write
            // call below.
            gbTxPacket.SendPak(buf, i);				//расчет CRC

            //очистка буferов и отправление
            serialPort1.DiscardInBuffer();
            // DiscardInBuffer drops received bytes not yet read, so they are gone before the new
            // request is written.
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// The two delete buttons are enabled only while the expert box is checked and are disabled
        /// again when it is cleared.
        /// </summary>
        private void chbxCOExpert_CheckedChanged(object sender, EventArgs e)
        {
            if(chbxCOExpert.Checked)
            {
                btnCOCmdDelOne.Enabled = true;
                btnCOCmdDelALL.Enabled = true;
            }
            else
            {
                btnCOCmdDelOne.Enabled = false;
                btnCOCmdDelALL.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the same header and payload as the ID handler; only the command code differs.
        /// </summary>
        private void btnCOCmdClearCardPass_Click(object sender, EventArgs e)
        {
            lblCOResult.ForeColor = Color.Blue;
            lblCOResult.Text = "Результат";

            int i = 0;
            byte[] buf = new byte[64];
            byte[] array = new byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();
            buf[i++] = (byte)(cbxM6Addr.SelectedIndex + 1);//addr
            buf[i++] = 69;                                 //pc
            buf[i++] = 9;                                  //длина
            buf[i++] = (byte)enmCOGBCmd.GB_CMD_CO_Set_AES_Key_Card_Pass_Dflt; //CMD

            //данные
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            array = StringToByteArray(tbxCOPassword.Text);
            buf[i++] = array[3];
            buf[i++] = array[2];
            buf[i++] = array[1];
            buf[i++] = array[0];
            buf[i++] = (byte)(int)numCOVersionValue.Value;                           //версия
            buf[i++] = (byte)(numCOVersionValue.Value / 256);
            buf[i++] = (byte)(cbxCOTypeSelct.SelectedIndex + 1);               //тип UID
            buf[i++] = (byte)(int)numCOID.Value;                                    //UID

            gbTxPacket.SendPak(buf, i);				//расчет CRC

            //очистка буferов и отправление
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Sends just the command with no payload, so the length byte is 1 and four bytes go to
        /// SendPak.
        /// </summary>
        private void btnCOCmdSL0SL3_Click(object sender, EventArgs e)
        {
            lblCOResult.ForeColor = Color.Blue;
            lblCOResult.Text = "Результат";

            int i = 0;
            byte[] buf = new byte[64];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();
            buf[i++] = (byte)(cbxM6Addr.SelectedIndex + 1);//addr
            buf[i++] = 69;                                 //pc
            buf[i++] = 1;                                  //длина
            buf[i++] = (byte)enmCOGBCmd.GB_CMD_CO_SL0_TO_SL3; //CMD

            gbTxPacket.SendPak(buf, i);				//расчет CRC

            //очистка буferов и отправление
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Uses the same nine-byte layout and password check as the other payload commands, with
        /// the sync-up command code.
        /// </summary>
        private void btnCOCmdSyncUP_Click(object sender, EventArgs e)
        {
            lblCOResult.ForeColor = Color.Blue;
            lblCOResult.Text = "Результат";

            int i = 0;
            byte[] buf = new byte[64];
            byte[] array = new byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();
            buf[i++] = (byte)(cbxM6Addr.SelectedIndex + 1);//addr
            buf[i++] = 69;                                 //pc
            buf[i++] = 9;                                  //длина
            buf[i++] = (byte)enmCOGBCmd.GB_CMD_CO_SYNC_UP; //CMD

            //данные
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            array = StringToByteArray(tbxCOPassword.Text);
            buf[i++] = array[3];
            buf[i++] = array[2];
            buf[i++] = array[1];
            buf[i++] = array[0];
            buf[i++] = (byte)(int)numCOVersionValue.Value;                           //версия
            buf[i++] = (byte)(numCOVersionValue.Value / 256);
            buf[i++] = (byte)(cbxCOTypeSelct.SelectedIndex + 1);               //тип UID
            buf[i++] = (byte)(int)numCOID.Value;                                    //UID

            gbTxPacket.SendPak(buf, i);				//расчет CRC

            //очистка буferов и отправление
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Uses the same command code as the ID handler, but the final byte is fixed at 0 instead
        /// of the ID value, so the two frames differ only in that byte.
        /// </summary>
        private void btnCOCmdClearMode_Click(object sender, EventArgs e)
        {
            lblCOResult.ForeColor = Color.Blue;
            lblCOResult.Text = "Результат";

            int i = 0;
            byte[] buf = new byte[64];
            byte[] array = new byte[256];
            SlipFrameCodec gbTxPacket = new SlipFrameCodec();
            buf[i++] = (byte)(cbxM6Addr.SelectedIndex + 1);//addr
            buf[i++] = 69;                                 //pc
            buf[i++] = 9;                                  //длина
            buf[i++] = (byte)enmCOGBCmd.GB_CMD_CO_Get_List_Record; //CMD

            //данные
            if (tbxCOPassword.Text.Length < 8 || tbxCOPassword.Text.Length % 2 != 0)
            {
                MessageBox.Show("Кривые данные!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            array = StringToByteArray(tbxCOPassword.Text);
            buf[i++] = array[3];
            buf[i++] = array[2];
            buf[i++] = array[1];
            buf[i++] = array[0];
            buf[i++] = (byte)(int)numCOVersionValue.Value;                           //версия
            buf[i++] = (byte)(numCOVersionValue.Value / 256);
            buf[i++] = (byte)(cbxCOTypeSelct.SelectedIndex + 1);               //тип UID
            buf[i++] = 0x00;                                                    //UIDРежим предъявления карт - при этой команде подногия 0

            gbTxPacket.SendPak(buf, i);				//расчет CRC

            //очистка буferов и отправление
            serialPort1.DiscardInBuffer();
            serialPort1.Write(gbTxPacket.gbTxBuf, 0, gbTxPacket.counter);
        }

        /// <summary>
        /// Releases the designer's component container only when called with disposing true and
        /// when the container exists, then lets the base Form finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
