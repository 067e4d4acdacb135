/*
 * Exercises the configurator's card pages against the shared device: card info with and without a
 * card in the field, block read and write with a sector key, key change, the EC3 and MPL level
 * commands, door opening and the card-object records. Each test connects in the mode its page
 * needs, then clicks a button and waits for the page's result label to show the expected text. The
 * wait is needed because replies come back over the serial port after the click returns.
 */
using System.Windows.Forms;
using Xunit;

namespace M6Configurator.Tests
{
    [Collection("Device")]
    public class CardTests
    {
        /// <summary>
        /// Texts the form shows in its result labels for success and for an empty field.
        /// </summary>
        const string Done = "УСПЕШНО ВЫПОЛНЕНО", NoCard = "КАРТА ОТСУТСВУЕТ В ПОЛЕ";
        const string FactoryKey = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
        /// <summary>
        /// Indexes of the cbxM6Config modes, in the order EachModeShowsItsPages selects them; the
        /// tests pass them to Connect to pick the mode a page needs.
        /// </summary>
        const int RUID = 0, MPL = 1, CardOrder = 2;

        readonly Device d;

        public CardTests(Device device) { d = device; }

        /// <summary>
        /// Setting Text directly raises the box's change handlers as typing would, but skips its
        /// key filters.
        /// </summary>
        void Type(string name, string text) => d.Get<TextBox>(name).Text = text;

        /// <summary>Clicks the button and waits for the label to show the result.</summary>
        void ClickFor(string button, string label, string result)
        {
            d.Click(button);
            Device.WaitFor(result, () => d.Text(label));
        }

        [Fact]
        public void CardInfoShowsTheCardOrItsAbsence() => d.Run(() =>
        {
            d.Connect(RUID);
            ClickFor("btnGetCardInfo", "lblGetCardInfoResult", Done);
            Assert.Equal(Device.Atq, d.Text("tbxATQ"));
            Assert.Equal(Device.Sak, d.Text("tbxSAK"));
            Assert.Equal(Device.Uid, d.Text("tbxUID"));
            Assert.Equal("MifareClassic1K", d.Text("tbxUIDCardType"));

            // Connects again through EmptyPort, where the info request is expected to report that
            // no card is in the field.
            d.Connect(RUID, d.EmptyPort);
            ClickFor("btnGetCardInfo", "lblGetCardInfoResult", NoCard);
        });

        [Fact]
        public void Ec1WritesABlockAndReadsItBack() => d.Run(() =>
        {
            d.Connect();
            Type("tbxEC1KeyValue", FactoryKey);
            // The device stores sector 5, block 2 as block 5 * 4 + 2 = 22, counting four blocks to
            // a sector.
            d.Select("cbxEC1SectorNum", 5);
            d.Select("cbxEC1BlockNum", 2);
            Device.Settle();  // each change of sector or block reads the block at once
            Type("tbxEC1BlockData", "00112233445566778899AABBCCDDEEFF");
            ClickFor("btnEC1CMDWrite", "lblEC1Result", Done);

            // Clearing the box first makes the comparison below depend on the read, not on text
            // left over from the write.
            Type("tbxEC1BlockData", "");
            ClickFor("btnEC1CMDRead", "lblEC1Result", Done);
            Assert.Equal("00112233445566778899AABBCCDDEEFF", d.Text("tbxEC1BlockData"));

            // Any key other than the one the sector holds makes the device answer with an
            // authentication failure.
            Type("tbxEC1KeyValue", "000102030405060708090A0B0C0D0E0F");
            ClickFor("btnEC1CMDRead", "lblEC1Result", "ОШИБКА АУТЕНТИФИКАЦИИ");
            // Puts the factory key back in the box so the form is left as the test found it.
            Type("tbxEC1KeyValue", FactoryKey);
        });

        [Fact]
        public void Ec2ChangesASectorKeyThatEc1ThenReadsWith() => d.Run(() =>
        {
            const string newKey = "A0A1A2A3A4A5A6A7A8A9AAABACADAEAF";
            d.Connect();
            // Only Key B of sector 9 changes from the factory key to newKey; Key A of that sector
            // stays as it was.
            d.Select("cbxEC2KeyType", 1);  // Key B
            d.Select("cbxEC2SectorNum", 9);
            Type("tbxEC2OldKeyValue", FactoryKey);
            Type("tbxEC2NewKeyValue", newKey);
            ClickFor("btnEC2CMDWrite", "lblEC2Result", Done);

            Type("tbxEC1KeyValue", newKey);
            d.Select("cbxEC1KeyType", 1);
            d.Select("cbxEC1SectorNum", 9);
            Device.Settle();
            // Reading with Key B and newKey succeeds and the factory key then fails, which shows
            // the change took effect on the device and not only in the form.
            ClickFor("btnEC1CMDRead", "lblEC1Result", Done);
            Type("tbxEC1KeyValue", FactoryKey);
            ClickFor("btnEC1CMDRead", "lblEC1Result", "ОШИБКА АУТЕНТИФИКАЦИИ");
        });

        [Fact]
        public void Ec3KeysStatusSwitchAndMplSl0ToSl3() => d.Run(() =>
        {
            d.Connect(MPL);
            Type("tbxEC3KeyA", "0123456789ABCDEF0123456789ABCDEF");
            ClickFor("btnEC3CMDWriteKey", "lblEC3Result", Done);
            ClickFor("btnEC3SL3UP", "lblEC3Result", Done);

            ClickFor("btnMPL_SL0_To_SL3", "lblMPLResult", Done);
            // The MPL command reports on lblMPLResult, so lblEC3Result still holds the status
            // switch's result.
            Assert.Equal(Done, d.Text("lblEC3Result"));
        });

        [Fact]
        public void DoorOpensAndOpensLong() => d.Run(() =>
        {
            d.Connect(MPL);
            ClickFor("btnACtrlCMDOpenDoor", "lblACtrlCMDResult", Done);
            ClickFor("btnACtrlCMDOpenDoorLong", "lblACtrlCMDResult", Done);
        });

        [Fact]
        public void CardObjectIsAddedWrittenOnCardAndDeleted() => d.Run(() =>
        {
            // Changing numCOID makes the form read that record from the device and fill the
            // fields; an ID with no record fills them with zeros.
            NumericUpDown id = d.Get<NumericUpDown>("numCOID");
            d.Connect(CardOrder);
            id.Value = 7;
            Device.WaitFor("00000000", () => d.Text("tbxCOPassword"));  // no record of ID 7 yet
            Type("tbxCOPassword", "1A2B3C4D");
            d.Get<NumericUpDown>("numCOVersionValue").Value = 1234;
            d.Select("cbxCOTypeSelct", 3);
            ClickFor("btnCOCmdCreateRecord", "lblCOResult", Done);
            ClickFor("btnCOCmdAddCobjToController", "lblCOResult", Done);

            // Moving to ID 6 and back forces a fresh read of ID 7, so the fields checked below
            // come from the device rather than from what was typed.
            id.Value = 6;
            Device.WaitFor("00000000", () => d.Text("tbxCOPassword"));
            id.Value = 7;
            Device.WaitFor("1A2B3C4D", () => d.Text("tbxCOPassword"));
            Assert.Equal(1234, d.Get<NumericUpDown>("numCOVersionValue").Value);
            Assert.Equal(3, d.Get<ComboBox>("cbxCOTypeSelct").SelectedIndex);
            // The status reads absent until the record has been written on a card.
            Assert.Equal("Отсутсвует", d.Text("lblCOStatus"));

            // Writing on the card fills the record with the card's UID and marks it active, which
            // the reread below shows.
            ClickFor("btnCOCmdWriteOnCard", "lblCOResult", Done);
            id.Value = 6;
            Device.WaitFor("00000000", () => d.Text("tbxCOPassword"));
            id.Value = 7;
            Device.WaitFor(Device.Uid, () => d.Text("tbxCOUID"));
            Assert.Equal("Активна", d.Text("lblCOStatus"));

            // Both delete buttons stay disabled until the expert box is checked.
            Assert.False(d.Get<Button>("btnCOCmdDelOne").Enabled);
            d.Get<CheckBox>("chbxCOExpert").Checked = true;
            Assert.True(d.Get<Button>("btnCOCmdDelALL").Enabled);
            // Deleting one record unchecks the expert box, which disables the delete button again.
            // The reread of ID 7 then shows zeros for the password and the UID.
            d.Click("btnCOCmdDelOne");
            Assert.False(d.Get<CheckBox>("chbxCOExpert").Checked);
            Assert.False(d.Get<Button>("btnCOCmdDelOne").Enabled);
            Device.WaitFor("Отсутсвует", () => d.Text("lblCOStatus"));
            Assert.Equal("00000000", d.Text("tbxCOPassword"));
            Assert.Equal("00000000000000000000", d.Text("tbxCOUID"));

            d.Get<CheckBox>("chbxCOExpert").Checked = true;
            ClickFor("btnCOCmdDelALL", "lblCOResult", Done);
            Assert.False(d.Get<Button>("btnCOCmdDelALL").Enabled);

            Type("tbxCOPassword", "1A2B3C");  // fewer than four bytes, or an odd digit count: nothing is sent
            Assert.Equal("Кривые данные!", d.Dialog(() => d.Click("btnCOCmdAddCobjToController")));
            Type("tbxCOPassword", "1A2B3C4D5");
            // The same check runs when the ID changes, so the dialog appears without any button
            // click.
            Assert.Equal("Кривые данные!", d.Dialog(() => id.Value = 8));
            // Leaves a valid all-zero password so the form does not keep bad data.
            Type("tbxCOPassword", "00000000");
        });
    }
}
