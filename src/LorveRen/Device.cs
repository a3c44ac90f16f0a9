/*
 * A WinForms window for one USB device: it works out from the device's usage page, product ID,
 * firmware number and bootloader text which feature tabs apply, and removes the others. It then
 * fills in the identity labels and window title, creates the per-tab helper objects and sets
 * slider defaults. Last, it subscribes to the device's input events. Each event handler moves
 * itself onto the UI thread, passes the data to the matching tab helper, posts a status message
 * and brings that tab to the front. Initialize must run after InitializeComponent, since every
 * step uses the designer controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using GALLARIA;
using GALLARIA.EventArguments;

namespace LorveRen
{
    public partial class Device : Form
    {

        /// <summary>
        /// Device this window shows; it may be null, and then the capability flags are all false
        /// and no device events are subscribed.
        /// </summary>
        public USB_Device PKT_Device;
        public MainWindow GUI;

        /// <summary>
        /// Per-tab helpers, each given this form; they are created in Initialize, and all but
        /// TAB_Barcode exist only when PKT_Device is not null.
        /// </summary>
        TabBacklight TAB_BACKLIGHT;
        TabLED TAB_LED;
        TabSound TAB_Sound;
        TabModules TAB_Modules;
        TabKeytable TAB_Keytable;
        TabOCR TAB_OCR;
        TabMSR TAB_MSR;
        TabTCO TAB_TCO;
        TabAUX TAB_AUX;
        TabBarcode TAB_Barcode;
        TabLCD TAB_LCD;

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        /// <summary>
        /// Controls declared public can be reached by any class holding this form, such as the tab
        /// helpers.
        /// </summary>
        public StatusStrip statusStrip1;
        public ToolStripStatusLabel tv_status_time;
        public ToolStripStatusLabel tv_status_message;
        public ToolStripProgressBar pb_status;
        public TabControl tabControl;
        public TabPage tabSound;
        public TabPage tabModules;
        public Button bt_modules_easy;
        public ComboBox cb_modules_easy;
        public Label label32;
        public Label label27;
        public TextBox tb_modules_poskey;
        public Label label31;
        public Label label24;
        public PictureBox iv_keylock;
        private PictureBox iv_device;
        public Label label1;
        public Label label2;
        public Label label7;
        public Label label8;
        public Label tv_device_usagepage;
        public Label tv_device_productID;
        public Label tv_device_vendorID;
        public Label tv_device_opened;
        public Label label9;
        public TextBox tv_device_versionstring;
        private TabPage tabKeytable;
        public Button bt_file_up_read;
        public Label lb_file_up;
        public RichTextBox tb_file_up;
        public Button bt_file_up_open;
        public Button bt_file_down_write;
        public Label lb_file_down;
        public RichTextBox tb_file_down;
        public Button bt_file_down_open;
        public Button bt_module_keylock_read;
        public PictureBox iv_poskey;
        public Label lb_file_type;
        public ComboBox cb_file_type;
        public GroupBox gb_file_up;
        public GroupBox gb_file_down;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private TabPage tabDataMonitor;
        public Label label18;
        public ComboBox cb_datamonitor;
        public Button bt_datamonitor_clear;
        public RichTextBox tv_datamonitor;
        public GroupBox gb_keytable;
        public Label tb_keytable_checksum;
        public Label lb_keytable_checksum;
        public Label tb_keytable_length;
        public Label tb_keytable_header;
        public Label lb_keytable_length;
        public Button bt_keytable_refresh;
        public Label lb_keytable_header;
        public CheckBox cb_datamonitor_transmitted;
        public CheckBox cb_datamonitor_received;
        public ComboBox cb_sendreceive_send;
        public Label lb_senddata1;
        public Label lb_senddata2;
        public RichTextBox tv_sendreceive_send;
        public Button bt_sendreceive_send;
        public Label label21;
        public OnOffButton bt_modules_fnlayer;
        public OnOffButton bt_modules_fatfinger;
        public OnOffButton bt_modules_keylock;
        private Panel panel1;
        private TabPage tabBacklight;
        private TabPage tabLED;
        private Panel panel2;
        public TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel6;
        public OnOffButton btLedScroll;
        private TableLayoutPanel tableLayoutPanel5;
        public OnOffButton btLedCaps;
        private TableLayoutPanel tableLayoutPanel3;
        public Label label20;
        public ComboBox cb_led_accept_flash;
        public Button bt_led_reset;
        public PictureBox ivLedScroll;
        public PictureBox ivLedCaps;
        public PictureBox ivLedNum;
        public Label label4;
        public Label label5;
        public Label label6;
        public Label label3;
        public PictureBox ivLedAccept;
        private TableLayoutPanel tableLayoutPanel2;
        public Label label26;
        public ComboBox cb_led_accept_color;
        private TableLayoutPanel tableLayoutPanel4;
        public OnOffButton btLedNum;
        public ComboBox cb_sound_example;
        public Button bt_sound_example;
        public Label tv_sound_example;
        public TrackBar sl_sound_example;
        public Label label16;
        public Label tv_sound3_volumen;
        public Label tv_sound3_frequence;
        public Label tv_sound2_volumen;
        public Label tv_sound2_frequence;
        public Label tv_sound1_volumen;
        public Label tv_sound1_frequence;
        public Label label15;
        public Label label14;
        public Label label13;
        public Label label12;
        public Label label11;
        public Button bt_sound_init;
        public Button bt_sound3_play;
        public Button bt_sound2_play;
        public Button bt_sound_stop;
        public Button bt_sound1_play;
        public TrackBar sl_sound3_frequence;
        public TrackBar sl_sound2_volumen;
        public TrackBar sl_sound2_frequence;
        public TrackBar sl_sound1_volumen;
        public TrackBar sl_sound1_frequence;
        public TrackBar sl_sound3_volumen;
        private TabPage tabAUX;
        private Panel panel3;
        public Button bt_aux_clear;
        public TextBox tb_aux;
        private TabPage tabMSR;
        private Panel panel4;
        public Button bt_module_msr_clear;
        public TextBox tb_modules_msr3;
        public Label label35;
        public TextBox tb_modules_msr2;
        public Label label34;
        public TextBox tb_modules_msr1;
        public Label label33;
        private TabPage tabTCO;
        private Panel panel5;
        public Button bt_tco_clear;
        public NumericUpDown cb_modules_tco_number;
        public ComboBox cb_modules_tco;
        public Button bt_modules_tco;
        public TextBox tb_modules_tco;
        private TabPage tabOCR;
        private TabPage tabRFID;
        private Panel panel7;
        private TabPage tabBarcode;
        private Panel panel8;
        private Panel panel9;
        public Label tb_backlight_level_temp;
        public Label label19;
        public TrackBar sl_backlight_level_temp;
        public Label tb_backlight_timeout;
        public Label tb_backlight_level;
        public Label label37;
        public Label label40;
        public TrackBar sl_backlight_timeout;
        public TrackBar sl_backlight_level;
        public OnOffButton bt_modules_msr;
        public CheckBox cb_module_msr_checksum;
        public CheckBox cb_module_msr_sentinels;
        public Button bt_module_msr_reset;
        public Button bt_module_msr_read;
        public TextBox tb_ocr_nationality;
        public Label label29;
        public TextBox tb_ocr_doe;
        public Label label30;
        public TextBox tb_ocr_dob;
        public Label label36;
        public TextBox tb_ocr_sex;
        public Label label28;
        public TextBox tb_ocr_givenname;
        public Label label23;
        public TextBox tb_ocr_surname;
        public Label label25;
        public TextBox tb_ocr_code;
        public Label label22;
        public TextBox tb_ocr_type;
        public Label label17;
        public TextBox tb_ocr_passportno;
        public Label label10;
        public TextBox tb_ocr_mrz3;
        public TextBox tb_ocr_mrz2;
        public TextBox tb_ocr_mrz1;
        public Label label41;
        public TextBox tb_ocr_optional2;
        public Label label38;
        public TextBox tb_ocr_optional1;
        public Label label39;
        public Button bt_ocr_clear;
        public PictureBox iv_ocr_face;
        public PictureBox iv_ocr_passport;
        public Button bt_barcode_clear;
        public Label label47;
        public TextBox tb_barcode_type;
        public Label label42;
        public TextBox tb_barcode_barcode;
        public Panel pan_OCR;
        private TabPage tabLCD;
        private Panel panel6;
        public Label lb_lcd_brightness;
        public Label label52;
        public TrackBar sl_lcd_brightness;
        public Label lb_lcd_contrast;
        public Label label51;
        public TrackBar sl_lcd_contrast;
        public Button bt_LCD_clear;
        public Button bt_LCD_all;
        public Button bt_LCD_line2;
        public Button bt_LCD_line1;
        private Label label49;
        public TextBox tb_LCD_line2;
        private Label label48;
        public TextBox tb_LCD_line1;
        private Label label53;
        public Button bt_LCD_text;
        private Label label50;
        public TextBox tb_LCD_text;
        public NumericUpDown nm_LCD;

        /// <summary>
        /// mDevice defaults to null, which leaves a window with the identity fields empty and
        /// without the device-specific pages removed in Initialize.
        /// </summary>
        public Device(MainWindow GUI, USB_Device mDevice = null) {
            this.GUI = GUI;
            this.PKT_Device = mDevice;
            Initialize();
            
        }

        private void Initialize() {

            InitializeComponent();

            // Taken after InitializeComponent, so the window can't be shrunk below its designed
            // size.
            MinimumSize = this.Size;

            int fw = 0;
            try {
                // Reads the four characters after "605/" in the firmware string as a number, so a
                // version containing "605/3117" gives fw = 3117. Any exception, including one from
                // a null PKT_Device, falls back to 0, which fails every firmware threshold below.
                fw = int.Parse(PKT_Device.FirmwareVersion.Substring(PKT_Device.FirmwareVersion.IndexOf("605/") + 4, 4));
            } catch {
                fw = 0;
            }

            bool isOCR = PKT_Device != null && ((PKT_Device.UsagePage == 0xFFF9));
            // True for product IDs 0x908 through 0x9FF inclusive; isExetime turns backlight on and
            // turns sound, modules and the MSR page off.
            bool isExetime = PKT_Device != null && ((PKT_Device.ProductID > 0x907) && (PKT_Device.ProductID < 0xA00));
            bool hasBL = PKT_Device != null && isExetime;
            bool hasLED = PKT_Device != null && ((fw >= 3117) && (PKT_Device.UsagePage == 0xFFFA) && (PKT_Device.ProductID != 0xB09));
            // Because && binds before ||, this is true for usage page 0xFFE0 at any firmware, or
            // for 0xFFFA with fw of 3080 or more.
            bool hasKeytable = PKT_Device != null && ((fw >= 3080) && PKT_Device.UsagePage == 0xFFFA || PKT_Device.UsagePage == 0xFFE0);
            bool hasSound = PKT_Device != null && (PKT_Device.UsagePage == 0xFFFA) && (!isExetime);
            bool hasModule = PKT_Device != null && (!isExetime && PKT_Device.UsagePage == 0xFFFA);
            // An OCR device (0xFFF9) passes this test, so the MSR page stays for it, with its
            // controls hidden further down.
            bool hasPureUSB = PKT_Device != null && PKT_Device.UsagePage != 0xFFE0 && (!isExetime);
            bool hasUSB = PKT_Device != null && ((!isOCR) && (!(PKT_Device.UsagePage == 0xFFE0)));
            bool hasAUX = PKT_Device != null && (!(PKT_Device.UsagePage == 0xFFE0));
            // Matches "lcd" anywhere in the bootloader version, ignoring case because the text is
            // lowercased first.
            bool hasLCD = PKT_Device != null && PKT_Device.UsagePage == 0xFFFA && PKT_Device.Information.BootloaderVersion.ToLower().Contains("lcd");

            if (!hasBL) tabControl.TabPages.Remove(tabBacklight);
            if (!hasAUX) tabControl.TabPages.Remove(tabAUX);
            if (!hasSound) tabControl.TabPages.Remove(tabSound);
            if (!hasPureUSB) tabControl.TabPages.Remove(tabMSR);
            if (!hasUSB) tabControl.TabPages.Remove(tabTCO);
            if (!hasLED) tabControl.TabPages.Remove(tabLED);
            if (!hasKeytable) tabControl.TabPages.Remove(tabKeytable);
            if (!hasModule) tabControl.TabPages.Remove(tabModules);
            if (!hasLCD) tabControl.TabPages.Remove(tabLCD);
            // The RFID and data monitor pages are removed for every device, whatever the flags
            // say.
            tabControl.TabPages.Remove(tabRFID);
            tabControl.TabPages.Remove(tabDataMonitor);
            // For OCR devices the OCR page stays, but the MSR enable, read and reset buttons and
            // both MSR checkboxes are hidden.
            if (!isOCR) {
                tabControl.TabPages.Remove(tabOCR);
            } else {
                bt_modules_msr.Visible = false;
                bt_module_msr_read.Visible = false;
                bt_module_msr_reset.Visible = false;
                cb_module_msr_checksum.Visible = false;
                cb_module_msr_sentinels.Visible = false;
            }

            // Disabling only stops the user from changing it; the SelectedIndex set below still
            // applies.
            cb_file_type.Enabled = false;

            if (PKT_Device != null) {
                tv_device_opened.Text = PKT_Device.DevicePath;
                tv_device_vendorID.Text = String.Format("0x{0:X4}", PKT_Device.VendorID);
                tv_device_productID.Text = String.Format("0x{0:X4}", PKT_Device.ProductID);
                tv_device_usagepage.Text = String.Format("0x{0:X4}", PKT_Device.UsagePage);
                tv_device_versionstring.Clear();
                // Each non-empty identity string becomes its own line, and the bootloader, product
                // code, product number and serial get short prefixes.
                if (!PKT_Device.Copyright.Equals("")) tv_device_versionstring.AppendText(PKT_Device.Copyright + "\r\n");
                if (!PKT_Device.FirmwareVersion.Equals("")) tv_device_versionstring.AppendText(PKT_Device.FirmwareVersion + "\r\n");
                if (!PKT_Device.FirmwareDate.Equals("")) tv_device_versionstring.AppendText(PKT_Device.FirmwareDate + "\r\n");
                if (!PKT_Device.BootloaderVersion.Equals("")) tv_device_versionstring.AppendText("BL " + PKT_Device.BootloaderVersion + "\r\n");
                if (!PKT_Device.ProductCode.Equals("")) tv_device_versionstring.AppendText("ID " + PKT_Device.ProductCode + "\r\n");
                if (!PKT_Device.ProductNumber.Equals("")) tv_device_versionstring.AppendText("HW " + PKT_Device.ProductNumber + "\r\n");
                if (!PKT_Device.SerialNumber.Equals("")) tv_device_versionstring.AppendText("SN " + PKT_Device.SerialNumber + "\r\n");
                iv_device.Image = DevicePictures.Get(PKT_Device.Information);
                // Title priority: serial number, then product code, then vendor, product and usage
                // page in hex, for example "0x0ABC / 0x0DEF / 0xFFFA".
                if (!PKT_Device.SerialNumber.Equals("")) this.Text = "SN " + PKT_Device.SerialNumber;
                else if (!PKT_Device.ProductCode.Equals("")) this.Text = "ID " + PKT_Device.ProductCode;
                else this.Text = String.Format("0x{0:X4}", PKT_Device.VendorID) + " / " + String.Format("0x{0:X4}", PKT_Device.ProductID) + " / " + String.Format("0x{0:X4}", PKT_Device.UsagePage);
                // OCR devices get " (0xFFF9)" added to the title, unless the hex fallback title
                // already contains it.
                if (PKT_Device.UsagePage == 0xFFF9 && !this.Text.Contains(String.Format("0x{0:X4}", PKT_Device.UsagePage))) this.Text+= String.Format(" (0x{0:X4})", PKT_Device.UsagePage);
            }

            cb_file_type.SelectedIndex = 0;
            cb_modules_tco.SelectedIndex = 0;
            cb_sound_example.SelectedIndex = 0;
            cb_led_accept_color.SelectedIndex = 0;
            cb_sendreceive_send.SelectedIndex = 0;
            // The data monitor list starts at its second entry; all the other lists start at their
            // first.
            cb_datamonitor.SelectedIndex = 1;

            // Repaints the gradient background on every Paint, using the form's size at that
            // moment so resizing is covered.
            this.Paint += (object o, PaintEventArgs e) => {
                MainWindow.PaintGradient(o, e, MainWindow.clObvizaOrig, MainWindow.clObvizaEnd, 90, this.Width, this.Height);
            };

            // The tab helpers are built before the event subscriptions below, so any handler that
            // runs finds its helper already assigned.
            if (PKT_Device != null) {
                TAB_BACKLIGHT = new TabBacklight(this);
                TAB_LED = new TabLED(this);
                TAB_Sound = new TabSound(this);
                TAB_Modules = new TabModules(this);
                TAB_Keytable = new TabKeytable(this);
                TAB_OCR = new TabOCR(this);
                TAB_MSR = new TabMSR(this);
                TAB_TCO = new TabTCO(this);
                TAB_AUX = new TabAUX(this);
                TAB_LCD = new TabLCD(this);
            }
            // The barcode helper is created even without a device, so the barcode page still has a
            // helper behind it.
            TAB_Barcode = new TabBarcode(this);

            // TrackBar.Value throws if set outside its Minimum and Maximum, so the designer ranges
            // must include these defaults; each label is then set by hand to show the value.
            sl_sound_example.Value = 50;
            tv_sound_example.Text = sl_sound_example.Value.ToString();

            sl_sound1_volumen.Value = 15;
            tv_sound1_volumen.Text = sl_sound1_volumen.Value.ToString();

            sl_sound2_volumen.Value = 20;
            tv_sound2_volumen.Text = sl_sound2_volumen.Value.ToString();

            sl_sound3_volumen.Value = 25;
            tv_sound3_volumen.Text = sl_sound3_volumen.Value.ToString();

            sl_sound1_frequence.Value = 1100;
            tv_sound1_frequence.Text = sl_sound1_frequence.Value.ToString();

            sl_sound2_frequence.Value = 2600;
            tv_sound2_frequence.Text = sl_sound2_frequence.Value.ToString();

            sl_sound3_frequence.Value = 4000;
            tv_sound3_frequence.Text = sl_sound3_frequence.Value.ToString();

            // Subscribed only when a device exists; the handlers rely on the tab helpers that are
            // also built only in that case.
            if (PKT_Device != null) {
                PKT_Device.OnReceivedPOSkey += OnReceivedPOSkey;
                PKT_Device.OnReceivedOCR += OnReceivedOCR;
                PKT_Device.OnReceivedMSR += OnReceivedMSR;
                PKT_Device.OnReceivedAUX += OnReceivedAUX;
                PKT_Device.OnKeyLockChanged += OnKeyLockChanged;
                PKT_Device.OnReceivedBarcode += OnReceivedBarcode;
            }

            // Repaints before the first status message is shown.
            this.Refresh();
            ShowMessage("Device opened", false);
            // AppendText leaves the caret at the end, so the version box is scrolled back to its
            // first line.
            tv_device_versionstring.SelectionStart = 0;
            tv_device_versionstring.ScrollToCaret();

            this.TopMost = true;

        }

        /// <summary>
        /// Each receive handler follows the same pattern. Off the UI thread it calls itself through
        /// Invoke, which blocks the caller until the UI thread has run it, and then returns. On the
        /// UI thread, any exception from filling, messaging or tab switching is swallowed, so the
        /// steps after the failing one are skipped without notice.
        /// </summary>
        private void OnReceivedBarcode(object sender, OnReceivedBarcode e) {
            if (this.InvokeRequired) {
                OnReceivedBarcodeHelper helper = new OnReceivedBarcodeHelper(OnReceivedBarcode);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                TAB_Barcode.FillBarcode(e);
                ShowMessage("Barcode received", false);
                // Switching tabs only succeeds if the page is still in the control; a removed page
                // cannot be selected.
                tabControl.SelectedTab = tabBarcode;
            } catch {

            }
        }

        void OnReceivedMSR(object sender, OnReceivedMSR e) {
            if (this.InvokeRequired) {
                OnReceivedMSRHelper helper = new OnReceivedMSRHelper(OnReceivedMSR);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                // The three track strings go to the MSR helper unchanged.
                TAB_MSR.FillMSR(e.MSRtrack1, e.MSRtrack2, e.MSRtrack3);
                ShowMessage("MSR received", false);
                tabControl.SelectedTab = tabMSR;
            } catch {

            }
        }

        void OnReceivedAUX(object sender, OnReceivedAUX e) {
            if (this.InvokeRequired) {
                OnReceivedAUXHelper helper = new OnReceivedAUXHelper(OnReceivedAUX);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                TAB_AUX.FillAUX(e.DataString);
                ShowMessage("AUX received", false);
                tabControl.SelectedTab = tabAUX;
            } catch {

            }
        }

        void OnReceivedOCR(object sender, OnReceivedOCR e) {
            if (this.InvokeRequired) {
                OnReceivedOCRHelper helper = new OnReceivedOCRHelper(OnReceivedOCR);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                TAB_OCR.FillOCR(e);
                ShowMessage("OCR received", false);
                tabControl.SelectedTab = tabOCR;
            } catch {

            }
        }

        void OnReceivedPOSkey(object sender, OnReceivedPOSkey e) {
            if (this.InvokeRequired) {
                OnReceivedPOSkeyHelper helper = new OnReceivedPOSkeyHelper(OnReceivedPOSkey);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                // The key is passed as its string form together with the pressed or released flag.
                TAB_Modules.FillPOSkey(e.Key.ToString(), e.Pressed);
                ShowMessage("POS key received", false);
                tabControl.SelectedTab = tabModules;
            } catch {

            }
        }

        void OnKeyLockChanged(object sender, OnKeyLockChanged e) {
            if (this.InvokeRequired) {
                OnKeyLockChangedHelper helper = new OnKeyLockChangedHelper(OnKeyLockChanged);
                this.Invoke(helper, new object[] { sender, e });
                return;
            }
            try {
                // The new key lock position goes to the modules helper, which shares the modules
                // page with POS keys.
                TAB_Modules.SetKeyLockPos(e.Position);
                ShowMessage("Key lock changed", false);
                tabControl.SelectedTab = tabModules;
            } catch {

            }
        }

        /// <summary>
        /// Stamps the status bar with the current time and the text. StartProgressbar both shows
        /// the progress bar and sets the wait cursor; false hides the bar and restores the default
        /// cursor.
        /// </summary>
        public void ShowMessage(string MsgText, bool StartProgressbar) {
            this.tv_status_time.Text = Converts.getTimestamp();
            this.tv_status_message.Text = MsgText;
            if (StartProgressbar) {
                Cursor.Current = Cursors.WaitCursor;
            } else {
                Cursor.Current = Cursors.Default;
            }
            this.pb_status.Visible = StartProgressbar;
        }

        /// <summary>
        /// Disposes the designer's component container, such as the one holding the tooltip, only
        /// on an explicit dispose, then lets Form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
