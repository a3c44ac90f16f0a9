/*
 * Starts the LorveRen tool's main window through Ui and checks, through its real controls, three
 * things. It lists, opens and labels the devices that Sim defines; it turns device-view buttons
 * and sliders into the command frames recorded by Sim.Written; and it shows answers and reports
 * coming back. Every access to a control goes through Ui.Do, Ui.Click or Ui.MouseDown, and waits
 * use Ui.WaitFor. Sim.Replies supplies request and answer pairs: the constructor empties them, so
 * requests go unanswered until a test adds pairs. Dispose closes the opened forms and devices
 * before the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
using LorveRen;
using ParseData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The device tool's real forms, under Xvfb, on the simulated devices.
    /// </summary>
    public class LorveRenTests : IDisposable
    {
        /// <summary>
        /// Set only once a test starts the main window; while it is null, Dispose closes nothing.
        /// </summary>
        private MainWindow window;

        public LorveRenTests()
        {
            // Each device's written frames are cleared and its reply pairs reset to none, so no
            // frames or answers carry over from an earlier test.
            Sim.Devices(true, Sim.Keyboard, Sim.Ocr, Sim.Exetime);
            foreach (string path in new[] { "hid-kbd1", "hid-ocr1", "hid-kbd2" })
            {
                Sim.ClearWritten(path);
                Sim.Replies(path);
            }
        }

        public void Dispose()
        {
            if (window != null)
                Ui.Do(() =>
                {
                    // The forms and tab pages are copied to arrays first because closing them
                    // changes the collections being walked; each tab's device is closed before the
                    // window.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form is Device || form is BoardingPass || form is KeyTable) form.Close();
                    foreach (DeviceTabPage page in window.tabControl.TabPages.Cast<DeviceTabPage>().ToArray())
                        page.DeviceView.PKT_Device.Close();
                    window.Close();
                });
        }

        private string[] Boxes()
        {
            // A disabled box belongs to a device that is already open, so its text is tagged "
            // (open)" and one comparison checks both the label and the state.
            return Ui.Do(() => window.pn_device_connected.Controls.Cast<DeviceCheckBox>().Select(c => c.Text + (c.Enabled ? "" : " (open)")).ToArray());
        }

        private DeviceCheckBox Box(string text)
        {
            return Ui.Do(() => window.pn_device_connected.Controls.Cast<DeviceCheckBox>().First(c => c.Text == text));
        }

        private string[] Written(string path)
        {
            // Each written frame is a list of fields, and joining with "|" turns the fields
            // LEDSET, 1, 0, 0, 0, 0 into "LEDSET|1|0|0|0|0".
            return Sim.Written(path).Select(f => string.Join("|", f)).ToArray();
        }

        private Device OpenInTab(string label)
        {
            // Reuses a window that the test already opened. The wait gives all three boxes time to
            // appear, and the view returned is the tab that Open selects, so this depends on Open
            // selecting the new tab.
            window = window ?? Ui.Start();
            Assert.True(Ui.WaitFor(() => window.pn_device_connected.Controls.Count == 3, 10000), string.Join(", ", Boxes()));
            Ui.Do(() => Box(label).Checked = true);
            Ui.Do(() => window.bt_device_open.PerformClick());
            return Ui.Do(() => ((DeviceTabPage)window.tabControl.SelectedTab).DeviceView);
        }

        [Fact]
        public void MainWindowListsOpensAndFollowsTheDevices()
        {
            window = Ui.Start();
            Assert.True(Ui.WaitFor(() => window.pn_device_connected.Controls.Count == 3));
            // Of the three labels, only the OCR device's label carries its usage page.
            Assert.Equal(new[] { "SN 1001", "SN 2002 (0xFFF9)", "SN 3003" }, Boxes());

            // "All" and Open: one tab each
            Ui.Do(() => window.cb_device_all.Checked = true);
            Assert.True(Ui.Do(() => window.bt_device_open.Enabled));
            Ui.Do(() => window.bt_device_open.PerformClick());
            // Each tab header is the device label followed by three spaces.
            Assert.Equal(new[] { "SN 1001   ", "SN 2002 (0xFFF9)   ", "SN 3003   " }, Ui.Do(() => window.tabControl.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            Assert.True(Ui.WaitFor(() => Boxes().All(b => b.EndsWith("(open)"))));

            // a device unplugged loses its tab; plugged in again it is listed, free to open
            Sim.Devices(Sim.Keyboard, Sim.Ocr);
            // Unplugging hid-kbd2 removes both its open tab and its box.
            Assert.True(Ui.WaitFor(() => window.tabControl.TabPages.Count == 2 && window.pn_device_connected.Controls.Count == 2));
            Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
            // When plugged in again, its box returns without " (open)".
            Assert.True(Ui.WaitFor(() => Boxes().Contains("SN 3003")));

            // in a window of its own, and by a double click
            Ui.Do(() => window.rb_device_window.Checked = true);
            // In window mode, two clicks on the box act as a double click and open the device in a
            // top-level Device form titled with its label; the opened list then counts the two
            // tabs plus this window.
            Ui.Click(Box("SN 3003"));
            Ui.Click(Box("SN 3003"));
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<Device>().Any(d => d.TopLevel && d.Text == "SN 3003")));
            Assert.Equal(3, Ui.Do(() => window.liOpenedDevices.Count));
        }

        [Fact]
        public void DeviceTabsAreSelectedAndClosedByTheirHeadersAndShowTheirWholeView()
        {
            window = Ui.Start();
            Assert.True(Ui.WaitFor(() => window.pn_device_connected.Controls.Count == 3, 10000), string.Join(", ", Boxes()));
            Ui.Do(() => window.cb_device_all.Checked = true);
            Ui.Do(() => window.bt_device_open.PerformClick());
            DeviceTabControl tabs = window.tabControl;
            // The views are captured before any tab closes so that the checks below can compare
            // them by identity.
            Device[] views = Ui.Do(() => tabs.TabPages.Cast<DeviceTabPage>().Select(p => p.DeviceView).ToArray());

            // every view, the first included, shows its info box and its status strip
            foreach (Device view in views)
                Assert.True(Ui.Do(() => view.ClientRectangle.Contains(view.tv_device_versionstring.Bounds) && view.ClientRectangle.Contains(view.statusStrip1.Bounds)
                    && !view.tabControl.Bounds.IntersectsWith(view.statusStrip1.Bounds)), Ui.Do(() => view.Text + ": " + view.tv_device_versionstring.Bounds + " " + view.tabControl.Bounds + " " + view.ClientSize));
            // and the LED tab its last row
            Assert.True(Ui.Do(() => views[0].bt_led_reset.Parent.ClientRectangle.Contains(views[0].bt_led_reset.Bounds)));

            // a header selects its view; its close icon closes it and shows the view that takes its place
            System.Drawing.Rectangle first = Ui.Do(() => tabs.GetTabRect(0));
            // A click near the left edge of the first header selects its view, while a click 15
            // pixels in from its right edge hits the close icon.
            Ui.MouseDown(tabs, new System.Drawing.Point(first.Left + 10, first.Top + first.Height / 2));
            Assert.Same(views[0], Ui.Do(() => ((DeviceTabPage)tabs.SelectedTab).DeviceView));
            Ui.MouseDown(tabs, new System.Drawing.Point(first.Right - 15, first.Top + first.Height / 2));
            // Closing the selected first tab selects the next view and makes it visible.
            Assert.True(Ui.WaitFor(() => tabs.TabCount == 2));
            Assert.Same(views[1], Ui.Do(() => ((DeviceTabPage)tabs.SelectedTab).DeviceView));
            Assert.True(Ui.Do(() => tabs.SelectedTab.Visible));
        }

        [Fact]
        public void LoggingIsSwitchedAndTakenUpAtTheNextStart()
        {
            string log = Path.Combine(Sim.Folder, "lorveren.log");
            // The log file is deleted first, so the start line checked below can only come from
            // this run.
            File.Delete(log);
            window = Ui.Start();
            // a refused start leaves the log settings editable
            Ui.Do(() => window.tv_device_logfile.Text = "");
            // With the file box empty, the start is refused, the button stays unchecked, and the
            // file, level and append controls stay enabled.
            Ui.Click(window.bt_logging);
            Assert.Equal("Activate logging failed", Ui.Do(() => window.tv_status_message.Text));
            Assert.Equal(new[] { false, true, true, true, true }, Ui.Do(() => new[] { window.bt_logging.Checked, window.tv_device_logfile.Enabled,
                window.bt_device_logfile.Enabled, window.cb_loglevel.Enabled, window.cb_log_append.Enabled }));
            // and with the box empty, File> opens the file dialog
            Exception clicked = null;
            // The click runs on a thread of its own because the file dialog it opens is modal and
            // holds the click until it closes; any exception from the click is kept for the
            // failure message.
            System.Threading.Thread click = new System.Threading.Thread(() => { try { Ui.Click(window.bt_device_logfile); } catch (Exception e) { clicked = e; } });
            click.Start();
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Select Log File");
            Assert.True(Ui.WaitFor(() => dialog() != null), "" + clicked);
            // Closing the dialog ends the click, and Join waits for that.
            Ui.Do(() => dialog().Close());
            click.Join();
            Ui.Do(() =>
            {
                window.tv_device_logfile.Text = log;
                window.cb_loglevel.SelectedIndex = 2;
                window.cb_log_append.Checked = true;
            });
            // With a path set, logging starts, the file box locks and the API writes its start
            // line to the file.
            Ui.Click(window.bt_logging);
            Assert.Equal("Logging activated", Ui.Do(() => window.tv_status_message.Text));
            Assert.False(Ui.Do(() => window.tv_device_logfile.Enabled));
            Assert.Contains("Logging PKTUSB API started", File.ReadAllText(log));
            Ui.Do(() => window.Close());

            // the next start logs to the same file at the same level
            window = Ui.Start();
            // A new window finds logging on with the same file, level index and append choice, so
            // these choices outlive the window that made them.
            Assert.True(Ui.Do(() => window.bt_logging.Checked));
            Assert.Equal(log, Ui.Do(() => window.tv_device_logfile.Text));
            Assert.Equal(2, Ui.Do(() => window.cb_loglevel.SelectedIndex));
            Assert.True(Ui.Do(() => window.cb_log_append.Checked));

            // Switching logging off also stops the API's log, which then reports no file.
            Ui.Click(window.bt_logging);
            Assert.Equal("Logging deactivated", Ui.Do(() => window.tv_status_message.Text));
            Assert.Equal("", window.mGALLARIA.GetLogFile());
        }

        [Fact]
        public void KeyboardViewDrivesTheDevice()
        {
            const string kbd = "hid-kbd1";
            Device view = OpenInTab("SN 1001");
            Assert.Equal("hid-kbd1", Ui.Do(() => view.tv_device_opened.Text));
            Assert.Equal(new[] { "0x0AEA", "0x0B07", "0xFFFA" }, Ui.Do(() => new[] { view.tv_device_vendorID.Text, view.tv_device_productID.Text, view.tv_device_usagepage.Text }));
            // The version string is shown as tagged lines separated by CR LF.
            Assert.Contains("BL LCD 1.2\r\nID MCI128\r\nHW 42\r\nSN 1001", Ui.Do(() => view.tv_device_versionstring.Text));
            // Frames sent while the device opened are cleared, so the list below holds only what
            // the buttons and sliders send.
            Sim.ClearWritten(kbd);

            // LEDs
            Ui.Do(() => view.tabControl.SelectTab("tabLED"));
            Ui.Click(view.btLedNum);
            Ui.Do(() => view.cb_led_accept_color.SelectedIndex = 2);
            Ui.Do(() => view.bt_led_reset.PerformClick());
            // sound
            Ui.Do(() =>
            {
                view.tabControl.SelectTab("tabSound");
                view.bt_sound_init.PerformClick();
                view.bt_sound2_play.PerformClick();
                view.bt_sound_stop.PerformClick();
                view.cb_sound_example.SelectedIndex = 3;
                view.bt_sound_example.PerformClick();
            });
            // modules
            Ui.Do(() =>
            {
                view.tabControl.SelectTab("tabModules");
                // List indexes are sent as they are: index 5 here becomes EASY|5, and sound
                // example index 3 becomes SNDEX|3|50.
                view.cb_modules_easy.SelectedIndex = 5;
                view.bt_modules_easy.PerformClick();
            });
            // Each module button sends one frame per click: FNLYR|1, KLENA|0 and FATFNG|0.
            Ui.Click(view.bt_modules_fnlayer);
            Ui.Click(view.bt_modules_keylock);
            Ui.Click(view.bt_modules_fatfinger);
            // MSR
            Ui.Do(() => view.tabControl.SelectTab("tabMSR"));
            Ui.Click(view.bt_modules_msr);
            Ui.Do(() => view.bt_module_msr_reset.PerformClick());
            // LCD
            Ui.Do(() =>
            {
                view.tabControl.SelectTab("tabLCD");
                view.tb_LCD_line1.Text = "Welcome";
                view.bt_LCD_line1.PerformClick();
                view.tb_LCD_line2.Text = "12.50";
                view.bt_LCD_line2.PerformClick();
                // LCDTXT sends both line texts at once, and the numeric box sets the position that
                // LCDAT sends ahead of the text.
                view.bt_LCD_all.PerformClick();
                view.tb_LCD_text.Text = "OK";
                view.nm_LCD.Value = 25;
                view.bt_LCD_text.PerformClick();
                // Contrast and brightness are sent as soon as the sliders move, without a button.
                view.sl_lcd_contrast.Value = 30;
                view.sl_lcd_brightness.Value = 3;
                view.bt_LCD_clear.PerformClick();
            });
            Assert.Equal("LCD Display cleared", Ui.Do(() => view.tv_status_message.Text));

            // The frames must match in number and order, so an extra or missing frame fails the
            // test.
            string[] written = Written(kbd);
            Assert.Equal(new[] {
                // Xvfb's lock keys are off; reset puts the colour back to off before it resets
                "LEDSET|1|0|0|0|0", "LEDSET|1|0|0|2|0", "LEDSET|0|0|0|0|0", "LEDRST",
                "SNDINI|1100|2600|4000|15|20|25", "SNDPLY|2", "SNDSTP", "SNDEX|3|50",
                "EASY|5", "FNLYR|1", "KLENA|0", "FATFNG|0",
                "MSRENA|0", "MSRRST",
                "LCDL1|Welcome", "LCDL2|12.50", "LCDTXT|Welcome|12.50", "LCDAT|25|OK", "LCDCON|30", "LCDBRI|3", "LCDCLR" }, written);

            // readings: an answer fills the view, no answer shows the failure
            Ui.Do(() => { view.tabControl.SelectTab("tabModules"); view.bt_module_keylock_read.PerformClick(); });
            // No reply pair exists yet, so the read gets no answer and the status shows the
            // failure.
            Assert.Equal("Sending key lock read command failed", Ui.Do(() => view.tv_status_message.Text));
            // Each Sim.Request is answered by the reply that follows it: key lock position, an MSR
            // read with track 2 carrying sentinels and LRC, the serial number, keytable size and
            // checksum, and keytable block 0.
            Sim.Replies(kbd, Sim.Request("KLPOS"), Packet.Build("KLPOS", 2),
                Sim.Request("MSRRD"), Packet.Build("MSRRD", "", ";123=45?" + MSR.LRC(";123=45?", 2), ""),
                Sim.Request("TCOSN"), Packet.Build("TCOSN", "1001"),
                Sim.Request("KTRS"), Packet.Build("KTRS", 100), Sim.Request("KTCS"), Packet.Build("KTCS", 4660),
                Sim.Request("KTRB", 0), Packet.Build("KTRB", 0, "0A0B0C0D"));
            Ui.Do(() => view.bt_module_keylock_read.PerformClick());
            Assert.Equal("Key lock read command sent", Ui.Do(() => view.tv_status_message.Text));
            Ui.Do(() => { view.tabControl.SelectTab("tabMSR"); view.bt_module_msr_read.PerformClick(); });
            // without sentinels and checksum, as the MSR tab's boxes start
            Assert.Equal("123=45", Ui.Do(() => view.tb_modules_msr2.Text));
            Ui.Do(() => { view.tabControl.SelectTab("tabTCO"); view.cb_modules_tco.SelectedIndex = 2; view.bt_modules_tco.PerformClick(); });
            // The serial number reads back with a trailing newline.
            Assert.Equal("1001\n", Ui.Do(() => view.tb_modules_tco.Text));
            Ui.Do(() => { view.tabControl.SelectTab("tabKeytable"); view.bt_keytable_refresh.PerformClick(); });
            // Block 0's hex bytes are shown spaced with a trailing space, the size 100 as "100
            // Bytes", and the checksum 4660 as 0x1234, its value in hex.
            Assert.Equal(new[] { "0A 0B 0C 0D ", "100 Bytes", "0x1234" }, Ui.Do(() => new[] { view.tb_keytable_header.Text, view.tb_keytable_length.Text, view.tb_keytable_checksum.Text }));

            // reports from the device
            Sim.Feed(kbd, Packet.Build("PK", 7, true));
            // Reports fed after the view has opened reach its fields through the device events.
            Assert.True(Ui.WaitFor(() => view.tb_modules_poskey.Text == "7"));
            Sim.Feed(kbd, Packet.Build("AUX", "scale 2.5 kg"));
            Assert.True(Ui.WaitFor(() => view.tb_aux.Text == "scale 2.5 kg"));
            Sim.Feed(kbd, Packet.Build("MSR", "%B1^A^1?" + MSR.LRC("%B1^A^1?", 1), "", ""));
            Assert.True(Ui.WaitFor(() => view.tb_modules_msr1.Text != ""));
            // The track is shown without sentinels and LRC, as in the read above.
            Assert.Equal("B1^A^1", Ui.Do(() => view.tb_modules_msr1.Text));
            Sim.Feed(kbd, Packet.Build("BC", "PDF417", "M1DESMARAIS/LUC       EABC123 YULFRAAC 0834 326J001A0025 100"));
            // A single-leg PDF417 boarding pass opens a BoardingPass form, whose flight number
            // joins the carrier "AC" and the flight number "0834".
            Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<BoardingPass>().Any()));
            BoardingPass pass = Ui.Do(() => Application.OpenForms.OfType<BoardingPass>().First());
            Assert.Equal(new[] { "DESMARAIS/LUC", "YUL", "FRA", "AC0834", "001A" }, Ui.Do(() => new[] { pass.PassengerName, pass.From, pass.To, pass.FlightNumber, pass.Seat }));
            Assert.Equal("PDF417", Ui.Do(() => view.tb_barcode_type.Text));
        }

        [Fact]
        public void KeytableDialogWritesAndReadsTheKeytable()
        {
            string file = Path.Combine(Sim.Folder, "gui.mwx"), back = Path.Combine(Sim.Folder, "gui-back.mwx");
            // The bytes 0 to 39 make the table to write. The back file is deleted so that the
            // final comparison can only pass if the read writes it again.
            File.WriteAllBytes(file, Enumerable.Range(0, 40).Select(i => (byte)i).ToArray());
            File.Delete(back);
            Device view = OpenInTab("SN 1001");
            Ui.Do(() => { view.tb_file_down.Text = file; view.tb_file_up.Text = back; });

            // as the Write and Read buttons start it once the warning is confirmed
            KeyTable write = Ui.Do(() => { KeyTable k = new KeyTable(view, 0, true); k.Show(); return k; });
            // The KeyTable form runs on its own once shown; an enabled finish button marks the end
            // of its work and the true icon marks success.
            Assert.True(Ui.WaitFor(() => write.bt_finish.Enabled));
            Assert.True(Ui.Do(() => write.ivResultTrue.Visible));
            Assert.Equal("Keytable written", Ui.Do(() => write.tv_status.Text));

            // The blocks the write sent are replayed as the device's answers: a size of 40 is read
            // back as one block at offset 0 and one at offset 32.
            var blocks = Sim.Written("hid-kbd1").Where(f => f[0] == "KTWB").ToList();
            Sim.Replies("hid-kbd1", Sim.Request("KTRS"), Packet.Build("KTRS", 40),
                Sim.Request("KTRB", 0), Packet.Build("KTRB", 0, blocks[0][2]), Sim.Request("KTRB", 32), Packet.Build("KTRB", 32, blocks[1][2]));
            KeyTable read = Ui.Do(() => { KeyTable k = new KeyTable(view, 0, false); k.Show(); return k; });
            Assert.True(Ui.WaitFor(() => read.bt_finish.Enabled));
            Assert.True(Ui.Do(() => read.ivResultTrue.Visible));
            // The file read back must equal the written one byte for byte.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(back));
        }

        [Fact]
        public void OcrAndBacklightViews()
        {
            Device ocr = OpenInTab("SN 2002 (0xFFF9)");
            Sim.Feed("hid-ocr1", Packet.Build("OCR", "P<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<", "L898902C36UTO7408122F1204159ZE184226B<<<<<10"));
            Assert.True(Ui.WaitFor(() => ocr.tb_ocr_surname.Text == "ERIKSSON"));
            Assert.Equal(new[] { "ANNA MARIA", "L898902C3", "UTO", "740812" }, Ui.Do(() => new[] { ocr.tb_ocr_givenname.Text, ocr.tb_ocr_passportno.Text, ocr.tb_ocr_nationality.Text, ocr.tb_ocr_dob.Text }));

            // The replies are set before opening because the backlight view asks for level and
            // timeout as it opens, so its first frames are BLLVL? and BLTIM?.
            Sim.Replies("hid-kbd2", Sim.Request("BLLVL"), Packet.Build("BLLVL", 4), Sim.Request("BLTIM"), Packet.Build("BLTIM", 6));
            Device backlight = OpenInTab("SN 3003");
            // The answers 4 and 6 are shown as "80 %" and "4 Hours".
            Assert.Equal(new[] { "80 %", "4 Hours" }, Ui.Do(() => new[] { backlight.tb_backlight_level.Text, backlight.tb_backlight_timeout.Text }));
            // Each slider sends its value as soon as it changes.
            Ui.Do(() => { backlight.sl_backlight_level.Value = 1; backlight.sl_backlight_level_temp.Value = 5; backlight.sl_backlight_timeout.Value = 2; });
            Assert.Equal(new[] { "BLLVL?", "BLTIM?", "BLLVL|1", "BLTMP|5", "BLTIM|2" }, Written("hid-kbd2"));
        }

        [Fact]
        public void EachKindOfDeviceKeepsItsTabs()
        {
            GALLARIA_Class api = Sim.Api();
            window = Ui.Start();
            // Builds a view for a device, reads its tab names, then disposes the view and closes
            // the device; a null device is accepted.
            Func<USB_Device, string[]> tabs = d => Ui.Do(() =>
            {
                Device view = new Device(window, d);
                string[] names = view.tabControl.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                view.Dispose();
                if (d != null) d.Close();
                return names;
            });
            // The keyboard, the OCR device and hid-kbd2 each get their own tab set in this order,
            // and a view without a device keeps only the barcode tab.
            Assert.Equal(new[] { "tabLED", "tabSound", "tabModules", "tabMSR", "tabBarcode", "tabAUX", "tabTCO", "tabKeytable", "tabLCD" }, tabs(api.OpenDevice("mci")));
            Assert.Equal(new[] { "tabMSR", "tabOCR", "tabBarcode", "tabAUX" }, tabs(api.OpenDevice((ushort)0xFFF9)));
            Assert.Equal(new[] { "tabBacklight", "tabBarcode", "tabKeytable" }, tabs(api.OpenDevice("vc70")));
            Assert.Equal(new[] { "tabBarcode" }, tabs(null));
        }

        [Fact]
        public void DevicesAreLabelledBySerialNumberProductCodeOrIds()
        {
            // Three devices replace the usual set: the keyboard, one whose version string ends in
            // an ID line but has no SN line, and one with neither.
            Sim.Devices(Sim.Keyboard, "hid-id;0x0AEA;0x0B09;0xFFFA;A\\nB\\nC\\nID MCI96", "hid-bare;0x0AEA;0x0B0A;0xFFF9;A\\nB\\nC");
            GALLARIA_Class api = Sim.Api();
            window = Ui.Start();
            // Returns both the box label and the window title for one device, so that each check
            // also shows the two agree.
            Func<string, string[]> names = search => Ui.Do(() =>
            {
                GALLARIA_Class.DeviceInfo info = api.ConnectedDevices.First(d => d.DevicePath == search);
                Device view = new Device(window, api.OpenDevice(info));
                string[] both = { new DeviceCheckBox(null, info).Text, view.Text };
                view.Dispose();
                view.PKT_Device.Close();
                return both;
            });
            // Labels use the serial number first, then the ID line, and otherwise vendor id,
            // product id and usage page in hex.
            Assert.Equal(new[] { "SN 1001", "SN 1001" }, names("hid-kbd1"));
            Assert.Equal(new[] { "ID MCI96", "ID MCI96" }, names("hid-id"));
            Assert.Equal(new[] { "0x0AEA / 0x0B0A / 0xFFF9", "0x0AEA / 0x0B0A / 0xFFF9" }, names("hid-bare"));
        }
    }
}
