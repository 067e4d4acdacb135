/*
 * Drives the configurator's main form against the device shared by the "Device" collection. It
 * covers opening and closing the port, device info, the tab pages of each mode, writing, reading
 * and restoring the settings, the input filters and the XML settings file. Settings travel as one
 * space-separated string, read from or typed into the SettingControls in order, so a whole
 * settings block is compared in one assertion. Tests that write settings end with Restart, which
 * returns the device to address 1 and its factory block.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace M6Configurator.Tests
{
    [Collection("Device")]
    public class ConnectionTests
    {
        // The settings fields in order: new address and the combos as indexes, the two times,
        // the MPL key and the all-card flag.
        static readonly string[] SettingControls = { "cbxM6NewAddr", "cbxM6Config", "cbxM6SecureMode",
            "cbxRUIDInterface", "cbxMPLKeyType", "cbxMPLSector", "cbxMPLBlock", "cbxACtrlLockType",
            "cbxACtrlDoorType", "cbxACtrlButtonType", "cbxACtrlLedType", "cbxACtrlSoundMode",
            "nUpDownACtrlLockTime", "nUpDownACtrlDoorTime", "tbxMPLKey", "chbxAllCardAccess" };
        /// <summary>
        /// Combo values are indexes, not device bytes: the factory address 1 shows as new-address
        /// index 0, just as address 5 shows as index 4 in Written.
        /// </summary>
        const string Factory = "0 0 0 2 0 1 0 1 2 1 0 0 3 10 FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF True";
        // New address 5 (index 4), every other field unlike the factory value.
        const string Written = "4 2 1 5 1 7 2 2 1 0 1 1 7 20 00112233445566778899AABBCCDDEEFF False";

        readonly Device d;

        public ConnectionTests(Device device) { d = device; }

        /// <summary>
        /// Reads each control the way SetSettings writes it: a combo's SelectedIndex, a number's
        /// Value, a check box's Checked and any other control's Text. These are joined in
        /// SettingControls order so the result can be compared with Factory or Written.
        /// </summary>
        string Settings() => string.Join(" ", SettingControls.Select(name =>
        {
            Control c = d.Get<Control>(name);
            return c is ComboBox box ? box.SelectedIndex.ToString()
                : c is NumericUpDown number ? number.Value.ToString()
                : c is CheckBox check ? check.Checked.ToString() : c.Text;
        }));

        /// <summary>
        /// Takes the values in SettingControls order. A string with fewer values leaves the last
        /// controls as they are, and one with more throws once it runs past the array.
        /// </summary>
        void SetSettings(string values)
        {
            string[] v = values.Split(' ');
            for (int i = 0; i < v.Length; i++)
            {
                Control c = d.Get<Control>(SettingControls[i]);
                if (c is ComboBox box) box.SelectedIndex = int.Parse(v[i]);
                else if (c is NumericUpDown number) number.Value = int.Parse(v[i]);
                else if (c is CheckBox check) check.Checked = bool.Parse(v[i]);
                else c.Text = v[i];
            }
            Device.Settle();  // the info request that a mode change sends has come back
        }

        /// <summary>
        /// Lists the tab pages now present in tabControl1 by the suffix of their names, so tabPage9
        /// gives 9; only pages in the control are listed, which is how the mode assertions see
        /// pages come and go.
        /// </summary>
        string Pages() => string.Join(" ", d.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>()
            .Select(page => page.Name.Substring("tabPage".Length)));

        /// <summary>
        /// Calls a protected Control handler such as OnClick or OnKeyPress through reflection, as
        /// user input would. It returns the same args object so the caller can read what the
        /// handlers set, such as Handled or a changed KeyChar.
        /// </summary>
        static T Raise<T>(Control control, string method, T args)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
            return args;
        }

        [Fact]
        public void PortOpensAndClosesAndAnAbsentPortStaysClosed() => d.Run(() =>
        {
            SerialPort port = d.Get<SerialPort>("serialPort1");
            d.Open(d.Port);
            Assert.True(port.IsOpen);
            Assert.True(d.Get<Control>("btnGetCardInfo").Enabled);
            Assert.False(d.Get<Control>("cbxCOM").Enabled);

            d.Click("btnCOM");
            Assert.False(port.IsOpen);
            Assert.Equal("ОТКРЫТЬ", d.Text("btnCOM"));
            Assert.False(d.Get<Control>("btnGetCardInfo").Enabled);
            Assert.True(d.Get<Control>("cbxCOM").Enabled);

            // A port name that does not exist must show the port error dialog and leave the port
            // closed.
            d.Get<ComboBox>("cbxCOM").Text = d.Port + "-absent";
            Assert.Equal("Порт недоступен!", d.Dialog(() => d.Click("btnCOM")));
            Assert.False(port.IsOpen);
            Assert.Equal("ОТКРЫТЬ", d.Text("btnCOM"));
        });

        [Fact]
        public void UpdateShowsTheDeviceInfoAndItsPages() => d.Run(() =>
        {
            d.Connect(0);  // RUID
            Assert.Equal("S/N: " + Device.Serial, d.Text("lblM6DevNumber"));
            Assert.Equal("CPUID: " + Device.CpuId, d.Text("lblCPUID"));
            Assert.Equal("1 2 4 5 6 7 9", Pages());

            d.Open(d.Port);  // reopening clears the info again
            // Update refuses a two-digit password with the bad-data dialog, so no version appears
            // after the info label's caption.
            d.Get<TextBox>("tbxM6PassWord").Text = "12";
            Assert.Equal("Кривые данные!", d.Dialog(() => d.Click("btnCOMUpdate")));
            Device.Settle();
            Assert.Equal("ВЕРСИЯ ПРОШИВКИ:", d.Text("lbM6Info"));
        });

        [Fact]
        public void EachModeShowsItsPages() => d.Run(() =>
        {
            d.Connect();
            // MPL, CardOrder, MPL_Normal, RUID: each mode's pages, then the EC pages and the file page.
            string[] pages = { "1 2 4 5 6 7 9", "1 3 4 5 6 7 9", "1 3 8 10 5 6 7 9", "1 3 5 6 7 9" };
            // Mode 0 is checked last, so the form ends in RUID mode; the array is indexed by mode,
            // not by loop order.
            foreach (int mode in new[] { 1, 2, 3, 0 })
            {
                d.Select("cbxM6Config", mode);
                Assert.Equal(pages[mode], Pages());
            }
        });

        /// <summary>Writes the Written settings; the device then answers at its new address 5.</summary>
        void WriteSettings()
        {
            d.Connect();
            SetSettings(Written);
            d.Click("btnM6Write");
            Device.Settle();
            // Written sets the new address to index 4, so from here on the form must address the
            // device as 5 through the same index scheme.
            d.Select("cbxM6Addr", 4);
        }

        /// <summary>Restores the factory settings; the device then answers at address 1 again.</summary>
        void Restart()
        {
            d.Click("btnM6Restart");
            Device.Settle();
            // Index 0 selects address 1, the factory address.
            d.Select("cbxM6Addr", 0);
        }

        [Fact]
        public void WrittenSettingsReadBack() => d.Run(() =>
        {
            WriteSettings();
            try
            {
                // Resets the form to factory values first, so the read must bring Written back
                // from the device instead of leaving typed values in place.
                SetSettings(Factory);
                d.Click("btnM6Read");
                Device.WaitFor(Written, Settings);

                // A three-digit key and a lock time of 99 make the write fail with the bad-data
                // dialog. The read that follows still returns Written, so the device kept the
                // earlier block.
                d.Get<TextBox>("tbxMPLKey").Text = "ABC";
                d.Get<NumericUpDown>("nUpDownACtrlLockTime").Value = 99;
                Assert.Equal("Кривые данные!", d.Dialog(() => d.Click("btnM6Write")));
                d.Click("btnM6Read");
                Device.WaitFor(Written, Settings);
            }
            finally
            {
                // Runs even when an assertion fails, so the device ends at address 1 with factory
                // settings.
                Restart();
            }
        });

        [Fact]
        public void RestartBringsBackTheFactorySettings() => d.Run(() =>
        {
            WriteSettings();
            Restart();

            d.Click("btnM6Read");
            // The read after Restart returns Factory, MPL key and all-card flag included, so the
            // restore replaced the whole written block.
            Device.WaitFor(Factory, Settings);
        });

        [Fact]
        public void PasswordShowsAndHidesLabelsCopyAndKeyBoxesFilter() => d.Run(() =>
        {
            TextBox password = d.Get<TextBox>("tbxM6PassWord");
            d.Get<CheckBox>("chbxM6PassWord").Checked = true;
            Assert.False(password.UseSystemPasswordChar);
            d.Get<CheckBox>("chbxM6PassWord").Checked = false;
            Assert.True(password.UseSystemPasswordChar);

            foreach (string name in new[] { "lbM6Info", "lblM6DevNumber", "lblCPUID" })
            {
                // Clicking each info label copies its text to the clipboard.
                Raise(d.Get<Label>(name), "OnClick", EventArgs.Empty);
                Assert.Equal(d.Text(name), Clipboard.GetText());
            }

            foreach (string name in new[] { "tbxMPLKey", "tbxEC1KeyValue", "tbxEC1BlockData", "tbxEC2OldKeyValue",
                "tbxEC2NewKeyValue", "tbxEC3KeyA", "tbxEC3KeyB", "tbxEC3CardConfigKey", "tbxEC3Lwl3SwitchKey",
                "tbxEC3SL1CardAuthKey" })
            {
                TextBox box = d.Get<TextBox>(name);
                // Each key box drops a non-hex letter and passes a hex letter on in upper case.
                Assert.True(Raise(box, "OnKeyPress", new KeyPressEventArgs('g')).Handled, name);
                KeyPressEventArgs a = Raise(box, "OnKeyPress", new KeyPressEventArgs('a'));
                Assert.False(a.Handled, name);
                Assert.Equal('A', a.KeyChar);
            }
            // The password box refuses the letter A that the key boxes accept, and accepts a
            // digit.
            Assert.True(Raise(password, "OnKeyPress", new KeyPressEventArgs('A')).Handled);
            Assert.False(Raise(password, "OnKeyPress", new KeyPressEventArgs('5')).Handled);
        });

        [Fact]
        public void SettingsSaveToXmlAndLoadBack() => d.Run(() =>
        {
            // A fresh name in the temp directory keeps runs from finding each other's files.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            d.Connect();
            SetSettings(Written);
            d.Get<TextBox>("tbxEC3KeyA").Text = "0123456789ABCDEF0123456789ABCDEF";
            // The second argument goes to the dialog that the click opens.
            d.Dialog(() => d.Click("btnAddCMDWriteFile"), Device.FileName(file));
            Assert.True(File.Exists(file));

            SetSettings(Factory);
            d.Select("cbxM6SecureMode", 1);  // the file holds no secure mode
            d.Get<TextBox>("tbxEC3KeyA").Text = "";
            d.Dialog(() => d.Click("btnAddCMDReadFile"), Device.FileName(file));
            // Written holds secure-mode index 1, the value set by hand above, so the whole string
            // matches only if the load set every other field.
            Assert.Equal(Written, Settings());
            Assert.Equal("0123456789ABCDEF0123456789ABCDEF", d.Text("tbxEC3KeyA"));
            // Selects tabPage9 first, because lblFileSN reports Visible as true only while its
            // page is shown.
            d.Get<TabControl>("tabControl1").SelectedTab = d.Get<TabPage>("tabPage9");
            Assert.True(d.Get<Label>("lblFileSN").Visible);
            Assert.Equal("S/N: " + Device.Serial, d.Text("lblFileSN"));
        });
    }
}
