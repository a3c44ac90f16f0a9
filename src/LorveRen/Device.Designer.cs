using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GALLARIA;

namespace LorveRen
{
    public partial class Device : Form
    {
        /// <summary>
        /// Sizes are laid out for 144 DPI and AutoScaleMode.Dpi rescales them on other screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Device));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabSound = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_sound_example = new System.Windows.Forms.ComboBox();
            this.bt_sound_example = new System.Windows.Forms.Button();
            this.tv_sound_example = new System.Windows.Forms.Label();
            this.sl_sound_example = new System.Windows.Forms.TrackBar();
            this.label16 = new System.Windows.Forms.Label();
            this.tv_sound3_volumen = new System.Windows.Forms.Label();
            this.tv_sound3_frequence = new System.Windows.Forms.Label();
            this.tv_sound2_volumen = new System.Windows.Forms.Label();
            this.tv_sound2_frequence = new System.Windows.Forms.Label();
            this.tv_sound1_volumen = new System.Windows.Forms.Label();
            this.tv_sound1_frequence = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.bt_sound_init = new System.Windows.Forms.Button();
            this.bt_sound3_play = new System.Windows.Forms.Button();
            this.bt_sound2_play = new System.Windows.Forms.Button();
            this.bt_sound_stop = new System.Windows.Forms.Button();
            this.bt_sound1_play = new System.Windows.Forms.Button();
            this.sl_sound3_frequence = new System.Windows.Forms.TrackBar();
            this.sl_sound2_volumen = new System.Windows.Forms.TrackBar();
            this.sl_sound2_frequence = new System.Windows.Forms.TrackBar();
            this.sl_sound1_volumen = new System.Windows.Forms.TrackBar();
            this.sl_sound1_frequence = new System.Windows.Forms.TrackBar();
            this.sl_sound3_volumen = new System.Windows.Forms.TrackBar();
            this.tabModules = new System.Windows.Forms.TabPage();
            this.bt_modules_easy = new System.Windows.Forms.Button();
            this.cb_modules_easy = new System.Windows.Forms.ComboBox();
            this.bt_module_keylock_read = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_modules_poskey = new System.Windows.Forms.TextBox();
            this.iv_keylock = new System.Windows.Forms.PictureBox();
            this.iv_poskey = new System.Windows.Forms.PictureBox();
            this.bt_modules_fnlayer = new LorveRen.OnOffButton();
            this.bt_modules_fatfinger = new LorveRen.OnOffButton();
            this.bt_modules_keylock = new LorveRen.OnOffButton();
            this.bt_keytable_refresh = new System.Windows.Forms.Button();
            this.cb_file_type = new System.Windows.Forms.ComboBox();
            this.bt_file_up_read = new System.Windows.Forms.Button();
            this.tb_file_up = new System.Windows.Forms.RichTextBox();
            this.bt_file_down_write = new System.Windows.Forms.Button();
            this.tb_file_down = new System.Windows.Forms.RichTextBox();
            this.cb_sendreceive_send = new System.Windows.Forms.ComboBox();
            this.tv_sendreceive_send = new System.Windows.Forms.RichTextBox();
            this.bt_sendreceive_send = new System.Windows.Forms.Button();
            this.cb_datamonitor = new System.Windows.Forms.ComboBox();
            this.bt_datamonitor_clear = new System.Windows.Forms.Button();
            this.tabBacklight = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tb_backlight_level_temp = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.sl_backlight_level_temp = new System.Windows.Forms.TrackBar();
            this.tb_backlight_timeout = new System.Windows.Forms.Label();
            this.tb_backlight_level = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.sl_backlight_timeout = new System.Windows.Forms.TrackBar();
            this.sl_backlight_level = new System.Windows.Forms.TrackBar();
            this.tv_device_usagepage = new System.Windows.Forms.Label();
            this.tv_device_productID = new System.Windows.Forms.Label();
            this.tv_device_vendorID = new System.Windows.Forms.Label();
            this.tv_device_opened = new System.Windows.Forms.Label();
            this.tv_device_versionstring = new System.Windows.Forms.TextBox();
            this.cb_led_accept_flash = new System.Windows.Forms.ComboBox();
            this.bt_led_reset = new System.Windows.Forms.Button();
            this.cb_led_accept_color = new System.Windows.Forms.ComboBox();
            this.tb_aux = new System.Windows.Forms.TextBox();
            this.bt_aux_clear = new System.Windows.Forms.Button();
            this.bt_module_msr_clear = new System.Windows.Forms.Button();
            this.tb_modules_msr3 = new System.Windows.Forms.TextBox();
            this.tb_modules_msr2 = new System.Windows.Forms.TextBox();
            this.tb_modules_msr1 = new System.Windows.Forms.TextBox();
            this.cb_modules_tco_number = new System.Windows.Forms.NumericUpDown();
            this.cb_modules_tco = new System.Windows.Forms.ComboBox();
            this.bt_modules_tco = new System.Windows.Forms.Button();
            this.tb_modules_tco = new System.Windows.Forms.TextBox();
            this.bt_module_msr_reset = new System.Windows.Forms.Button();
            this.bt_module_msr_read = new System.Windows.Forms.Button();
            this.bt_ocr_clear = new System.Windows.Forms.Button();
            this.bt_file_up_open = new System.Windows.Forms.Button();
            this.bt_file_down_open = new System.Windows.Forms.Button();
            this.bt_barcode_clear = new System.Windows.Forms.Button();
            this.tb_barcode_barcode = new System.Windows.Forms.TextBox();
            this.sl_lcd_brightness = new System.Windows.Forms.TrackBar();
            this.sl_lcd_contrast = new System.Windows.Forms.TrackBar();
            this.bt_LCD_clear = new System.Windows.Forms.Button();
            this.bt_LCD_all = new System.Windows.Forms.Button();
            this.bt_LCD_line2 = new System.Windows.Forms.Button();
            this.bt_LCD_line1 = new System.Windows.Forms.Button();
            this.bt_LCD_text = new System.Windows.Forms.Button();
            this.bt_tco_clear = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabLED = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btLedScroll = new LorveRen.OnOffButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btLedCaps = new LorveRen.OnOffButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.ivLedScroll = new System.Windows.Forms.PictureBox();
            this.ivLedCaps = new System.Windows.Forms.PictureBox();
            this.ivLedNum = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ivLedAccept = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btLedNum = new LorveRen.OnOffButton();
            this.tabMSR = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bt_modules_msr = new LorveRen.OnOffButton();
            this.cb_module_msr_checksum = new System.Windows.Forms.CheckBox();
            this.cb_module_msr_sentinels = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tabOCR = new System.Windows.Forms.TabPage();
            this.pan_OCR = new System.Windows.Forms.Panel();
            this.iv_ocr_passport = new System.Windows.Forms.PictureBox();
            this.tb_ocr_mrz3 = new System.Windows.Forms.TextBox();
            this.tb_ocr_mrz2 = new System.Windows.Forms.TextBox();
            this.tb_ocr_mrz1 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tb_ocr_optional2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tb_ocr_optional1 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.iv_ocr_face = new System.Windows.Forms.PictureBox();
            this.tb_ocr_nationality = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_ocr_doe = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_ocr_dob = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tb_ocr_sex = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_ocr_givenname = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_ocr_surname = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_ocr_code = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_ocr_type = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ocr_passportno = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabRFID = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tabBarcode = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.tb_barcode_type = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tabAUX = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabTCO = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabKeytable = new System.Windows.Forms.TabPage();
            this.gb_keytable = new System.Windows.Forms.GroupBox();
            this.tb_keytable_checksum = new System.Windows.Forms.Label();
            this.lb_keytable_checksum = new System.Windows.Forms.Label();
            this.tb_keytable_length = new System.Windows.Forms.Label();
            this.tb_keytable_header = new System.Windows.Forms.Label();
            this.lb_keytable_length = new System.Windows.Forms.Label();
            this.lb_keytable_header = new System.Windows.Forms.Label();
            this.lb_file_type = new System.Windows.Forms.Label();
            this.gb_file_up = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lb_file_up = new System.Windows.Forms.Label();
            this.gb_file_down = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_file_down = new System.Windows.Forms.Label();
            this.tabDataMonitor = new System.Windows.Forms.TabPage();
            this.lb_senddata1 = new System.Windows.Forms.Label();
            this.lb_senddata2 = new System.Windows.Forms.Label();
            this.cb_datamonitor_transmitted = new System.Windows.Forms.CheckBox();
            this.cb_datamonitor_received = new System.Windows.Forms.CheckBox();
            this.tv_datamonitor = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabLCD = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.nm_LCD = new System.Windows.Forms.NumericUpDown();
            this.label53 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.tb_LCD_text = new System.Windows.Forms.TextBox();
            this.lb_lcd_brightness = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lb_lcd_contrast = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.tb_LCD_line2 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tb_LCD_line1 = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tv_status_time = new System.Windows.Forms.ToolStripStatusLabel();
            this.tv_status_message = new System.Windows.Forms.ToolStripStatusLabel();
            this.pb_status = new System.Windows.Forms.ToolStripProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.iv_device = new System.Windows.Forms.PictureBox();
            this.tabSound.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound_example)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound3_frequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound2_volumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound2_frequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound1_volumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound1_frequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound3_volumen)).BeginInit();
            this.tabModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_keylock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iv_poskey)).BeginInit();
            this.tabBacklight.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_level_temp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_timeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_modules_tco_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_lcd_brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_lcd_contrast)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabLED.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedScroll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedCaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedAccept)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabMSR.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabOCR.SuspendLayout();
            this.pan_OCR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_ocr_passport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iv_ocr_face)).BeginInit();
            this.tabRFID.SuspendLayout();
            this.tabBarcode.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tabAUX.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabTCO.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabKeytable.SuspendLayout();
            this.gb_keytable.SuspendLayout();
            this.gb_file_up.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.gb_file_down.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabDataMonitor.SuspendLayout();
            this.tabLCD.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_LCD)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_device)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSound
            // 
            this.tabSound.BackColor = System.Drawing.Color.White;
            this.tabSound.Controls.Add(this.panel1);
            this.tabSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabSound.Location = new System.Drawing.Point(4, 37);
            this.tabSound.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabSound.Name = "tabSound";
            this.tabSound.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabSound.Size = new System.Drawing.Size(1116, 695);
            this.tabSound.TabIndex = 1;
            this.tabSound.Text = "Sound";
            this.toolTip1.SetToolTip(this.tabSound, "Control the device LEDs and buzzer");
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.cb_sound_example);
            this.panel1.Controls.Add(this.bt_sound_example);
            this.panel1.Controls.Add(this.tv_sound_example);
            this.panel1.Controls.Add(this.sl_sound_example);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.tv_sound3_volumen);
            this.panel1.Controls.Add(this.tv_sound3_frequence);
            this.panel1.Controls.Add(this.tv_sound2_volumen);
            this.panel1.Controls.Add(this.tv_sound2_frequence);
            this.panel1.Controls.Add(this.tv_sound1_volumen);
            this.panel1.Controls.Add(this.tv_sound1_frequence);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.bt_sound_init);
            this.panel1.Controls.Add(this.bt_sound3_play);
            this.panel1.Controls.Add(this.bt_sound2_play);
            this.panel1.Controls.Add(this.bt_sound_stop);
            this.panel1.Controls.Add(this.bt_sound1_play);
            this.panel1.Controls.Add(this.sl_sound3_frequence);
            this.panel1.Controls.Add(this.sl_sound2_volumen);
            this.panel1.Controls.Add(this.sl_sound2_frequence);
            this.panel1.Controls.Add(this.sl_sound1_volumen);
            this.panel1.Controls.Add(this.sl_sound1_frequence);
            this.panel1.Controls.Add(this.sl_sound3_volumen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1104, 683);
            this.panel1.TabIndex = 0;
            // 
            // cb_sound_example
            // 
            this.cb_sound_example.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_sound_example.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sound_example.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sound_example.ForeColor = System.Drawing.Color.Black;
            this.cb_sound_example.FormattingEnabled = true;
            this.cb_sound_example.Items.AddRange(new object[] {
            "Acceptance",
            "Attention",
            "Call",
            "Error",
            "Beep"});
            this.cb_sound_example.Location = new System.Drawing.Point(190, 388);
            this.cb_sound_example.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_sound_example.Name = "cb_sound_example";
            this.cb_sound_example.Size = new System.Drawing.Size(319, 33);
            this.cb_sound_example.TabIndex = 83;
            this.toolTip1.SetToolTip(this.cb_sound_example, "Select example tone");
            // 
            // bt_sound_example
            // 
            this.bt_sound_example.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound_example.BackgroundImage = global::LorveRen.Properties.Resources.StatusAnnotations_Play_16xLG;
            this.bt_sound_example.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sound_example.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound_example.Location = new System.Drawing.Point(930, 381);
            this.bt_sound_example.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound_example.Name = "bt_sound_example";
            this.bt_sound_example.Size = new System.Drawing.Size(134, 39);
            this.bt_sound_example.TabIndex = 85;
            this.toolTip1.SetToolTip(this.bt_sound_example, "Playing selected example tone");
            this.bt_sound_example.UseVisualStyleBackColor = true;
            // 
            // tv_sound_example
            // 
            this.tv_sound_example.AutoSize = true;
            this.tv_sound_example.ForeColor = System.Drawing.Color.Black;
            this.tv_sound_example.Location = new System.Drawing.Point(716, 435);
            this.tv_sound_example.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound_example.Name = "tv_sound_example";
            this.tv_sound_example.Size = new System.Drawing.Size(23, 25);
            this.tv_sound_example.TabIndex = 84;
            this.tv_sound_example.Text = "0";
            this.tv_sound_example.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sl_sound_example
            // 
            this.sl_sound_example.Location = new System.Drawing.Point(567, 388);
            this.sl_sound_example.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound_example.Maximum = 100;
            this.sl_sound_example.Name = "sl_sound_example";
            this.sl_sound_example.Size = new System.Drawing.Size(321, 69);
            this.sl_sound_example.TabIndex = 82;
            this.sl_sound_example.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.sl_sound_example, "Volume of the example tones");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(21, 393);
            this.label16.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 25);
            this.label16.TabIndex = 81;
            this.label16.Text = "Examples:";
            // 
            // tv_sound3_volumen
            // 
            this.tv_sound3_volumen.AutoSize = true;
            this.tv_sound3_volumen.ForeColor = System.Drawing.Color.Black;
            this.tv_sound3_volumen.Location = new System.Drawing.Point(716, 270);
            this.tv_sound3_volumen.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound3_volumen.Name = "tv_sound3_volumen";
            this.tv_sound3_volumen.Size = new System.Drawing.Size(23, 25);
            this.tv_sound3_volumen.TabIndex = 80;
            this.tv_sound3_volumen.Text = "0";
            this.tv_sound3_volumen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tv_sound3_frequence
            // 
            this.tv_sound3_frequence.AutoSize = true;
            this.tv_sound3_frequence.ForeColor = System.Drawing.Color.Black;
            this.tv_sound3_frequence.Location = new System.Drawing.Point(326, 270);
            this.tv_sound3_frequence.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound3_frequence.Name = "tv_sound3_frequence";
            this.tv_sound3_frequence.Size = new System.Drawing.Size(45, 25);
            this.tv_sound3_frequence.TabIndex = 79;
            this.tv_sound3_frequence.Text = "265";
            this.tv_sound3_frequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tv_sound2_volumen
            // 
            this.tv_sound2_volumen.AutoSize = true;
            this.tv_sound2_volumen.ForeColor = System.Drawing.Color.Black;
            this.tv_sound2_volumen.Location = new System.Drawing.Point(716, 190);
            this.tv_sound2_volumen.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound2_volumen.Name = "tv_sound2_volumen";
            this.tv_sound2_volumen.Size = new System.Drawing.Size(23, 25);
            this.tv_sound2_volumen.TabIndex = 78;
            this.tv_sound2_volumen.Text = "0";
            this.tv_sound2_volumen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tv_sound2_frequence
            // 
            this.tv_sound2_frequence.AutoSize = true;
            this.tv_sound2_frequence.ForeColor = System.Drawing.Color.Black;
            this.tv_sound2_frequence.Location = new System.Drawing.Point(326, 190);
            this.tv_sound2_frequence.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound2_frequence.Name = "tv_sound2_frequence";
            this.tv_sound2_frequence.Size = new System.Drawing.Size(45, 25);
            this.tv_sound2_frequence.TabIndex = 77;
            this.tv_sound2_frequence.Text = "265";
            this.tv_sound2_frequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tv_sound1_volumen
            // 
            this.tv_sound1_volumen.AutoSize = true;
            this.tv_sound1_volumen.ForeColor = System.Drawing.Color.Black;
            this.tv_sound1_volumen.Location = new System.Drawing.Point(716, 108);
            this.tv_sound1_volumen.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound1_volumen.Name = "tv_sound1_volumen";
            this.tv_sound1_volumen.Size = new System.Drawing.Size(23, 25);
            this.tv_sound1_volumen.TabIndex = 76;
            this.tv_sound1_volumen.Text = "0";
            this.tv_sound1_volumen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tv_sound1_frequence
            // 
            this.tv_sound1_frequence.AutoSize = true;
            this.tv_sound1_frequence.ForeColor = System.Drawing.Color.Black;
            this.tv_sound1_frequence.Location = new System.Drawing.Point(326, 108);
            this.tv_sound1_frequence.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_sound1_frequence.Name = "tv_sound1_frequence";
            this.tv_sound1_frequence.Size = new System.Drawing.Size(45, 25);
            this.tv_sound1_frequence.TabIndex = 75;
            this.tv_sound1_frequence.Text = "265";
            this.tv_sound1_frequence.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(27, 231);
            this.label15.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 25);
            this.label15.TabIndex = 72;
            this.label15.Text = "Tone 3: ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(27, 150);
            this.label14.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 25);
            this.label14.TabIndex = 67;
            this.label14.Text = "Tone 2: ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(644, 24);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(138, 25);
            this.label13.TabIndex = 63;
            this.label13.Text = "Volumen (%)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(255, 24);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(162, 25);
            this.label12.TabIndex = 61;
            this.label12.Text = "Frequency (Hz)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(27, 69);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 25);
            this.label11.TabIndex = 60;
            this.label11.Text = "Tone 1: ";
            // 
            // bt_sound_init
            // 
            this.bt_sound_init.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound_init.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_sound_init.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound_init.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_sound_init.Location = new System.Drawing.Point(573, 309);
            this.bt_sound_init.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound_init.Name = "bt_sound_init";
            this.bt_sound_init.Size = new System.Drawing.Size(321, 39);
            this.bt_sound_init.TabIndex = 70;
            this.bt_sound_init.Text = "Initialize Sounds";
            this.toolTip1.SetToolTip(this.bt_sound_init, "Store adjusted tone settings to device");
            this.bt_sound_init.UseVisualStyleBackColor = true;
            // 
            // bt_sound3_play
            // 
            this.bt_sound3_play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound3_play.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_sound3_play.BackgroundImage")));
            this.bt_sound3_play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sound3_play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound3_play.Location = new System.Drawing.Point(930, 219);
            this.bt_sound3_play.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound3_play.Name = "bt_sound3_play";
            this.bt_sound3_play.Size = new System.Drawing.Size(134, 39);
            this.bt_sound3_play.TabIndex = 74;
            this.toolTip1.SetToolTip(this.bt_sound3_play, "Start playing tone 3");
            this.bt_sound3_play.UseVisualStyleBackColor = true;
            // 
            // bt_sound2_play
            // 
            this.bt_sound2_play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound2_play.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_sound2_play.BackgroundImage")));
            this.bt_sound2_play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sound2_play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound2_play.Location = new System.Drawing.Point(930, 138);
            this.bt_sound2_play.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound2_play.Name = "bt_sound2_play";
            this.bt_sound2_play.Size = new System.Drawing.Size(134, 39);
            this.bt_sound2_play.TabIndex = 69;
            this.toolTip1.SetToolTip(this.bt_sound2_play, "Start playing tone 2");
            this.bt_sound2_play.UseVisualStyleBackColor = true;
            // 
            // bt_sound_stop
            // 
            this.bt_sound_stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound_stop.BackgroundImage = global::LorveRen.Properties.Resources.StatusAnnotations_Stop_16xLG;
            this.bt_sound_stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sound_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound_stop.Location = new System.Drawing.Point(930, 309);
            this.bt_sound_stop.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound_stop.Name = "bt_sound_stop";
            this.bt_sound_stop.Size = new System.Drawing.Size(134, 39);
            this.bt_sound_stop.TabIndex = 65;
            this.toolTip1.SetToolTip(this.bt_sound_stop, "Stop playing tone");
            this.bt_sound_stop.UseVisualStyleBackColor = true;
            // 
            // bt_sound1_play
            // 
            this.bt_sound1_play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sound1_play.BackgroundImage = global::LorveRen.Properties.Resources.StatusAnnotations_Play_16xLG;
            this.bt_sound1_play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_sound1_play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sound1_play.Location = new System.Drawing.Point(930, 57);
            this.bt_sound1_play.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sound1_play.Name = "bt_sound1_play";
            this.bt_sound1_play.Size = new System.Drawing.Size(134, 39);
            this.bt_sound1_play.TabIndex = 64;
            this.toolTip1.SetToolTip(this.bt_sound1_play, "Start playing tone 1");
            this.bt_sound1_play.UseVisualStyleBackColor = true;
            // 
            // sl_sound3_frequence
            // 
            this.sl_sound3_frequence.Location = new System.Drawing.Point(190, 224);
            this.sl_sound3_frequence.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound3_frequence.Maximum = 5000;
            this.sl_sound3_frequence.Minimum = 265;
            this.sl_sound3_frequence.Name = "sl_sound3_frequence";
            this.sl_sound3_frequence.Size = new System.Drawing.Size(321, 69);
            this.sl_sound3_frequence.TabIndex = 71;
            this.sl_sound3_frequence.TickFrequency = 500;
            this.toolTip1.SetToolTip(this.sl_sound3_frequence, "Frequency of tone 3");
            this.sl_sound3_frequence.Value = 265;
            // 
            // sl_sound2_volumen
            // 
            this.sl_sound2_volumen.Location = new System.Drawing.Point(567, 142);
            this.sl_sound2_volumen.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound2_volumen.Maximum = 100;
            this.sl_sound2_volumen.Name = "sl_sound2_volumen";
            this.sl_sound2_volumen.Size = new System.Drawing.Size(321, 69);
            this.sl_sound2_volumen.TabIndex = 68;
            this.sl_sound2_volumen.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.sl_sound2_volumen, "Volume of tone 2");
            // 
            // sl_sound2_frequence
            // 
            this.sl_sound2_frequence.Location = new System.Drawing.Point(190, 142);
            this.sl_sound2_frequence.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound2_frequence.Maximum = 5000;
            this.sl_sound2_frequence.Minimum = 265;
            this.sl_sound2_frequence.Name = "sl_sound2_frequence";
            this.sl_sound2_frequence.Size = new System.Drawing.Size(321, 69);
            this.sl_sound2_frequence.TabIndex = 66;
            this.sl_sound2_frequence.TickFrequency = 500;
            this.toolTip1.SetToolTip(this.sl_sound2_frequence, "Frequency of tone 2");
            this.sl_sound2_frequence.Value = 265;
            // 
            // sl_sound1_volumen
            // 
            this.sl_sound1_volumen.Location = new System.Drawing.Point(567, 60);
            this.sl_sound1_volumen.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound1_volumen.Maximum = 100;
            this.sl_sound1_volumen.Name = "sl_sound1_volumen";
            this.sl_sound1_volumen.Size = new System.Drawing.Size(321, 69);
            this.sl_sound1_volumen.TabIndex = 62;
            this.sl_sound1_volumen.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.sl_sound1_volumen, "Volume of tone 1");
            // 
            // sl_sound1_frequence
            // 
            this.sl_sound1_frequence.Location = new System.Drawing.Point(190, 60);
            this.sl_sound1_frequence.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound1_frequence.Maximum = 5000;
            this.sl_sound1_frequence.Minimum = 265;
            this.sl_sound1_frequence.Name = "sl_sound1_frequence";
            this.sl_sound1_frequence.Size = new System.Drawing.Size(321, 69);
            this.sl_sound1_frequence.TabIndex = 59;
            this.sl_sound1_frequence.TickFrequency = 500;
            this.toolTip1.SetToolTip(this.sl_sound1_frequence, "Frequency of tone 1");
            this.sl_sound1_frequence.Value = 265;
            // 
            // sl_sound3_volumen
            // 
            this.sl_sound3_volumen.Location = new System.Drawing.Point(567, 224);
            this.sl_sound3_volumen.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_sound3_volumen.Maximum = 100;
            this.sl_sound3_volumen.Name = "sl_sound3_volumen";
            this.sl_sound3_volumen.Size = new System.Drawing.Size(321, 69);
            this.sl_sound3_volumen.TabIndex = 73;
            this.sl_sound3_volumen.TickFrequency = 10;
            this.toolTip1.SetToolTip(this.sl_sound3_volumen, "Volume of tone 3");
            // 
            // tabModules
            // 
            this.tabModules.AutoScroll = true;
            this.tabModules.BackColor = System.Drawing.Color.White;
            this.tabModules.Controls.Add(this.bt_modules_easy);
            this.tabModules.Controls.Add(this.cb_modules_easy);
            this.tabModules.Controls.Add(this.bt_module_keylock_read);
            this.tabModules.Controls.Add(this.label27);
            this.tabModules.Controls.Add(this.label32);
            this.tabModules.Controls.Add(this.label21);
            this.tabModules.Controls.Add(this.label31);
            this.tabModules.Controls.Add(this.label24);
            this.tabModules.Controls.Add(this.tb_modules_poskey);
            this.tabModules.Controls.Add(this.iv_keylock);
            this.tabModules.Controls.Add(this.iv_poskey);
            this.tabModules.Controls.Add(this.bt_modules_fnlayer);
            this.tabModules.Controls.Add(this.bt_modules_fatfinger);
            this.tabModules.Controls.Add(this.bt_modules_keylock);
            this.tabModules.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabModules.Location = new System.Drawing.Point(4, 37);
            this.tabModules.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabModules.Name = "tabModules";
            this.tabModules.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabModules.Size = new System.Drawing.Size(1116, 695);
            this.tabModules.TabIndex = 2;
            this.tabModules.Text = "Modules";
            this.toolTip1.SetToolTip(this.tabModules, "Control other device modules");
            // 
            // bt_modules_easy
            // 
            this.bt_modules_easy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_modules_easy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_modules_easy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_modules_easy.Location = new System.Drawing.Point(964, 120);
            this.bt_modules_easy.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_modules_easy.Name = "bt_modules_easy";
            this.bt_modules_easy.Size = new System.Drawing.Size(96, 39);
            this.bt_modules_easy.TabIndex = 59;
            this.bt_modules_easy.Text = "Set";
            this.toolTip1.SetToolTip(this.bt_modules_easy, "Set adjusted easy layer");
            this.bt_modules_easy.UseVisualStyleBackColor = true;
            // 
            // cb_modules_easy
            // 
            this.cb_modules_easy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_modules_easy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_modules_easy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_modules_easy.ForeColor = System.Drawing.Color.Black;
            this.cb_modules_easy.FormattingEnabled = true;
            this.cb_modules_easy.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cb_modules_easy.Location = new System.Drawing.Point(840, 120);
            this.cb_modules_easy.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_modules_easy.Name = "cb_modules_easy";
            this.cb_modules_easy.Size = new System.Drawing.Size(110, 33);
            this.cb_modules_easy.TabIndex = 50;
            this.toolTip1.SetToolTip(this.cb_modules_easy, "Easy layer no.#");
            // 
            // bt_module_keylock_read
            // 
            this.bt_module_keylock_read.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_module_keylock_read.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_module_keylock_read.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_module_keylock_read.Location = new System.Drawing.Point(459, 120);
            this.bt_module_keylock_read.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_module_keylock_read.Name = "bt_module_keylock_read";
            this.bt_module_keylock_read.Size = new System.Drawing.Size(98, 39);
            this.bt_module_keylock_read.TabIndex = 62;
            this.bt_module_keylock_read.Text = "Read";
            this.toolTip1.SetToolTip(this.bt_module_keylock_read, "Get current key lock position");
            this.bt_module_keylock_read.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(660, 126);
            this.label27.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(127, 25);
            this.label27.TabIndex = 47;
            this.label27.Text = "Easy Layer:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(660, 75);
            this.label32.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 25);
            this.label32.TabIndex = 48;
            this.label32.Text = "FN Layer:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(310, 24);
            this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 25);
            this.label21.TabIndex = 73;
            this.label21.Text = "Key Lock:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(660, 28);
            this.label31.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(190, 25);
            this.label31.TabIndex = 43;
            this.label31.Text = "FAT Finger Alarm:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(18, 24);
            this.label24.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(109, 25);
            this.label24.TabIndex = 36;
            this.label24.Text = "POS Key:";
            // 
            // tb_modules_poskey
            // 
            this.tb_modules_poskey.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_modules_poskey.ForeColor = System.Drawing.Color.Black;
            this.tb_modules_poskey.Location = new System.Drawing.Point(22, 75);
            this.tb_modules_poskey.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_modules_poskey.Name = "tb_modules_poskey";
            this.tb_modules_poskey.ReadOnly = true;
            this.tb_modules_poskey.Size = new System.Drawing.Size(91, 30);
            this.tb_modules_poskey.TabIndex = 45;
            this.toolTip1.SetToolTip(this.tb_modules_poskey, "Last sended POS key");
            // 
            // iv_keylock
            // 
            this.iv_keylock.BackColor = System.Drawing.Color.Transparent;
            this.iv_keylock.Image = global::LorveRen.Properties.Resources.keylock0;
            this.iv_keylock.Location = new System.Drawing.Point(315, 58);
            this.iv_keylock.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.iv_keylock.Name = "iv_keylock";
            this.iv_keylock.Size = new System.Drawing.Size(124, 104);
            this.iv_keylock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iv_keylock.TabIndex = 36;
            this.iv_keylock.TabStop = false;
            this.toolTip1.SetToolTip(this.iv_keylock, "Current key lock position");
            // 
            // iv_poskey
            // 
            this.iv_poskey.BackColor = System.Drawing.Color.Transparent;
            this.iv_poskey.Image = global::LorveRen.Properties.Resources.pos_released;
            this.iv_poskey.Location = new System.Drawing.Point(128, 58);
            this.iv_poskey.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.iv_poskey.Name = "iv_poskey";
            this.iv_poskey.Size = new System.Drawing.Size(93, 70);
            this.iv_poskey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iv_poskey.TabIndex = 64;
            this.iv_poskey.TabStop = false;
            this.toolTip1.SetToolTip(this.iv_poskey, "State of last POS key (pressed/released)");
            // 
            // bt_modules_fnlayer
            // 
            this.bt_modules_fnlayer.Checked = false;
            this.bt_modules_fnlayer.Location = new System.Drawing.Point(963, 72);
            this.bt_modules_fnlayer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_modules_fnlayer.Name = "bt_modules_fnlayer";
            this.bt_modules_fnlayer.Size = new System.Drawing.Size(98, 39);
            this.bt_modules_fnlayer.TabIndex = 72;
            // 
            // bt_modules_fatfinger
            // 
            this.bt_modules_fatfinger.Checked = false;
            this.bt_modules_fatfinger.Location = new System.Drawing.Point(963, 24);
            this.bt_modules_fatfinger.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_modules_fatfinger.Name = "bt_modules_fatfinger";
            this.bt_modules_fatfinger.Size = new System.Drawing.Size(98, 39);
            this.bt_modules_fatfinger.TabIndex = 71;
            // 
            // bt_modules_keylock
            // 
            this.bt_modules_keylock.Checked = false;
            this.bt_modules_keylock.Location = new System.Drawing.Point(459, 24);
            this.bt_modules_keylock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_modules_keylock.Name = "bt_modules_keylock";
            this.bt_modules_keylock.Size = new System.Drawing.Size(98, 39);
            this.bt_modules_keylock.TabIndex = 73;
            // 
            // bt_keytable_refresh
            // 
            this.bt_keytable_refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_keytable_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_keytable_refresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_keytable_refresh.Location = new System.Drawing.Point(16, 112);
            this.bt_keytable_refresh.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_keytable_refresh.Name = "bt_keytable_refresh";
            this.bt_keytable_refresh.Size = new System.Drawing.Size(213, 39);
            this.bt_keytable_refresh.TabIndex = 92;
            this.bt_keytable_refresh.Text = "Refresh";
            this.toolTip1.SetToolTip(this.bt_keytable_refresh, "Start to upload keytable from keyboard");
            this.bt_keytable_refresh.UseVisualStyleBackColor = true;
            // 
            // cb_file_type
            // 
            this.cb_file_type.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_file_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_file_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_file_type.ForeColor = System.Drawing.Color.Black;
            this.cb_file_type.FormattingEnabled = true;
            this.cb_file_type.Items.AddRange(new object[] {
            "Keytable",
            "Firmware",
            "Configuration",
            "Manufacturing"});
            this.cb_file_type.Location = new System.Drawing.Point(159, 18);
            this.cb_file_type.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_file_type.Name = "cb_file_type";
            this.cb_file_type.Size = new System.Drawing.Size(262, 33);
            this.cb_file_type.TabIndex = 94;
            this.toolTip1.SetToolTip(this.cb_file_type, "Display format of received data");
            // 
            // bt_file_up_read
            // 
            this.bt_file_up_read.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_file_up_read.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_file_up_read.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_file_up_read.Location = new System.Drawing.Point(12, 148);
            this.bt_file_up_read.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_file_up_read.Name = "bt_file_up_read";
            this.bt_file_up_read.Size = new System.Drawing.Size(213, 39);
            this.bt_file_up_read.TabIndex = 92;
            this.bt_file_up_read.Text = "Read";
            this.toolTip1.SetToolTip(this.bt_file_up_read, "Start to upload keytable from keyboard");
            this.bt_file_up_read.UseVisualStyleBackColor = true;
            // 
            // tb_file_up
            // 
            this.tb_file_up.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_file_up.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_file_up.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_file_up.ForeColor = System.Drawing.Color.Black;
            this.tb_file_up.Location = new System.Drawing.Point(237, 99);
            this.tb_file_up.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_file_up.Multiline = false;
            this.tb_file_up.Name = "tb_file_up";
            this.tb_file_up.Size = new System.Drawing.Size(822, 37);
            this.tb_file_up.TabIndex = 91;
            this.tb_file_up.Text = "";
            this.toolTip1.SetToolTip(this.tb_file_up, "Enter the file to store the uploaded keytable");
            // 
            // bt_file_down_write
            // 
            this.bt_file_down_write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_file_down_write.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_file_down_write.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_file_down_write.Location = new System.Drawing.Point(10, 146);
            this.bt_file_down_write.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_file_down_write.Name = "bt_file_down_write";
            this.bt_file_down_write.Size = new System.Drawing.Size(214, 39);
            this.bt_file_down_write.TabIndex = 92;
            this.bt_file_down_write.Text = "Write";
            this.toolTip1.SetToolTip(this.bt_file_down_write, "Start the keytable download");
            this.bt_file_down_write.UseVisualStyleBackColor = true;
            // 
            // tb_file_down
            // 
            this.tb_file_down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_file_down.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_file_down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_file_down.ForeColor = System.Drawing.Color.Black;
            this.tb_file_down.Location = new System.Drawing.Point(237, 96);
            this.tb_file_down.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_file_down.Multiline = false;
            this.tb_file_down.Name = "tb_file_down";
            this.tb_file_down.Size = new System.Drawing.Size(822, 37);
            this.tb_file_down.TabIndex = 91;
            this.tb_file_down.Text = "";
            this.toolTip1.SetToolTip(this.tb_file_down, "Enter the file to download");
            // 
            // cb_sendreceive_send
            // 
            this.cb_sendreceive_send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_sendreceive_send.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sendreceive_send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sendreceive_send.ForeColor = System.Drawing.Color.Black;
            this.cb_sendreceive_send.FormattingEnabled = true;
            this.cb_sendreceive_send.Items.AddRange(new object[] {
            "Hex",
            "Mixed (Hex/Ascii)"});
            this.cb_sendreceive_send.Location = new System.Drawing.Point(184, 22);
            this.cb_sendreceive_send.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_sendreceive_send.Name = "cb_sendreceive_send";
            this.cb_sendreceive_send.Size = new System.Drawing.Size(254, 33);
            this.cb_sendreceive_send.TabIndex = 76;
            this.toolTip1.SetToolTip(this.cb_sendreceive_send, "Display format of transmitted data");
            // 
            // tv_sendreceive_send
            // 
            this.tv_sendreceive_send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_sendreceive_send.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tv_sendreceive_send.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv_sendreceive_send.ForeColor = System.Drawing.Color.Black;
            this.tv_sendreceive_send.Location = new System.Drawing.Point(14, 81);
            this.tv_sendreceive_send.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tv_sendreceive_send.Multiline = false;
            this.tv_sendreceive_send.Name = "tv_sendreceive_send";
            this.tv_sendreceive_send.Size = new System.Drawing.Size(922, 37);
            this.tv_sendreceive_send.TabIndex = 75;
            this.tv_sendreceive_send.Text = "";
            this.toolTip1.SetToolTip(this.tv_sendreceive_send, "Enter data to send (Hex: \'0x4b\' or  Ascii: \'abcxyz\')");
            // 
            // bt_sendreceive_send
            // 
            this.bt_sendreceive_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_sendreceive_send.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_sendreceive_send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sendreceive_send.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_sendreceive_send.Location = new System.Drawing.Point(950, 81);
            this.bt_sendreceive_send.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_sendreceive_send.Name = "bt_sendreceive_send";
            this.bt_sendreceive_send.Size = new System.Drawing.Size(150, 39);
            this.bt_sendreceive_send.TabIndex = 74;
            this.bt_sendreceive_send.Text = "Send";
            this.toolTip1.SetToolTip(this.bt_sendreceive_send, "Send entered data to opened device");
            this.bt_sendreceive_send.UseVisualStyleBackColor = true;
            // 
            // cb_datamonitor
            // 
            this.cb_datamonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_datamonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_datamonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_datamonitor.ForeColor = System.Drawing.Color.Black;
            this.cb_datamonitor.FormattingEnabled = true;
            this.cb_datamonitor.Items.AddRange(new object[] {
            "Ascii",
            "Hex",
            "Dec",
            "Bin"});
            this.cb_datamonitor.Location = new System.Drawing.Point(184, 150);
            this.cb_datamonitor.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_datamonitor.Name = "cb_datamonitor";
            this.cb_datamonitor.Size = new System.Drawing.Size(254, 33);
            this.cb_datamonitor.TabIndex = 31;
            this.toolTip1.SetToolTip(this.cb_datamonitor, "Display data format");
            // 
            // bt_datamonitor_clear
            // 
            this.bt_datamonitor_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_datamonitor_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_datamonitor_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_datamonitor_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_datamonitor_clear.Location = new System.Drawing.Point(950, 148);
            this.bt_datamonitor_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_datamonitor_clear.Name = "bt_datamonitor_clear";
            this.bt_datamonitor_clear.Size = new System.Drawing.Size(150, 39);
            this.bt_datamonitor_clear.TabIndex = 32;
            this.bt_datamonitor_clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.bt_datamonitor_clear, "Clear all data");
            this.bt_datamonitor_clear.UseVisualStyleBackColor = true;
            // 
            // tabBacklight
            // 
            this.tabBacklight.BackColor = System.Drawing.Color.White;
            this.tabBacklight.Controls.Add(this.panel9);
            this.tabBacklight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabBacklight.Location = new System.Drawing.Point(4, 37);
            this.tabBacklight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabBacklight.Name = "tabBacklight";
            this.tabBacklight.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabBacklight.Size = new System.Drawing.Size(1116, 695);
            this.tabBacklight.TabIndex = 6;
            this.tabBacklight.Text = "Backlight";
            this.toolTip1.SetToolTip(this.tabBacklight, "Control the device backlight");
            // 
            // panel9
            // 
            this.panel9.AutoScroll = true;
            this.panel9.Controls.Add(this.tb_backlight_level_temp);
            this.panel9.Controls.Add(this.label19);
            this.panel9.Controls.Add(this.sl_backlight_level_temp);
            this.panel9.Controls.Add(this.tb_backlight_timeout);
            this.panel9.Controls.Add(this.tb_backlight_level);
            this.panel9.Controls.Add(this.label37);
            this.panel9.Controls.Add(this.label40);
            this.panel9.Controls.Add(this.sl_backlight_timeout);
            this.panel9.Controls.Add(this.sl_backlight_level);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(4, 4);
            this.panel9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1108, 687);
            this.panel9.TabIndex = 0;
            // 
            // tb_backlight_level_temp
            // 
            this.tb_backlight_level_temp.AutoSize = true;
            this.tb_backlight_level_temp.ForeColor = System.Drawing.Color.Black;
            this.tb_backlight_level_temp.Location = new System.Drawing.Point(776, 192);
            this.tb_backlight_level_temp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_backlight_level_temp.Name = "tb_backlight_level_temp";
            this.tb_backlight_level_temp.Size = new System.Drawing.Size(23, 25);
            this.tb_backlight_level_temp.TabIndex = 62;
            this.tb_backlight_level_temp.Text = "3";
            this.tb_backlight_level_temp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(24, 201);
            this.label19.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(195, 25);
            this.label19.TabIndex = 61;
            this.label19.Text = "Level (temporary): ";
            // 
            // sl_backlight_level_temp
            // 
            this.sl_backlight_level_temp.Location = new System.Drawing.Point(312, 192);
            this.sl_backlight_level_temp.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_backlight_level_temp.Maximum = 5;
            this.sl_backlight_level_temp.Name = "sl_backlight_level_temp";
            this.sl_backlight_level_temp.Size = new System.Drawing.Size(435, 69);
            this.sl_backlight_level_temp.TabIndex = 60;
            this.toolTip1.SetToolTip(this.sl_backlight_level_temp, "Frequency of tone 1");
            this.sl_backlight_level_temp.Value = 3;
            // 
            // tb_backlight_timeout
            // 
            this.tb_backlight_timeout.AutoSize = true;
            this.tb_backlight_timeout.ForeColor = System.Drawing.Color.Black;
            this.tb_backlight_timeout.Location = new System.Drawing.Point(776, 112);
            this.tb_backlight_timeout.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_backlight_timeout.Name = "tb_backlight_timeout";
            this.tb_backlight_timeout.Size = new System.Drawing.Size(108, 25);
            this.tb_backlight_timeout.TabIndex = 59;
            this.tb_backlight_timeout.Text = "10 Minutes";
            this.tb_backlight_timeout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_backlight_level
            // 
            this.tb_backlight_level.AutoSize = true;
            this.tb_backlight_level.ForeColor = System.Drawing.Color.Black;
            this.tb_backlight_level.Location = new System.Drawing.Point(776, 30);
            this.tb_backlight_level.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_backlight_level.Name = "tb_backlight_level";
            this.tb_backlight_level.Size = new System.Drawing.Size(23, 25);
            this.tb_backlight_level.TabIndex = 58;
            this.tb_backlight_level.Text = "3";
            this.tb_backlight_level.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(24, 120);
            this.label37.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(103, 25);
            this.label37.TabIndex = 57;
            this.label37.Text = "Timeout: ";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(24, 39);
            this.label40.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 25);
            this.label40.TabIndex = 55;
            this.label40.Text = "Level: ";
            // 
            // sl_backlight_timeout
            // 
            this.sl_backlight_timeout.Location = new System.Drawing.Point(312, 112);
            this.sl_backlight_timeout.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_backlight_timeout.Maximum = 7;
            this.sl_backlight_timeout.Minimum = 1;
            this.sl_backlight_timeout.Name = "sl_backlight_timeout";
            this.sl_backlight_timeout.Size = new System.Drawing.Size(435, 69);
            this.sl_backlight_timeout.TabIndex = 56;
            this.toolTip1.SetToolTip(this.sl_backlight_timeout, "Frequency of tone 2");
            this.sl_backlight_timeout.Value = 3;
            // 
            // sl_backlight_level
            // 
            this.sl_backlight_level.Location = new System.Drawing.Point(312, 30);
            this.sl_backlight_level.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_backlight_level.Maximum = 5;
            this.sl_backlight_level.Name = "sl_backlight_level";
            this.sl_backlight_level.Size = new System.Drawing.Size(435, 69);
            this.sl_backlight_level.TabIndex = 54;
            this.toolTip1.SetToolTip(this.sl_backlight_level, "Frequency of tone 1");
            this.sl_backlight_level.Value = 3;
            // 
            // tv_device_usagepage
            // 
            this.tv_device_usagepage.AutoSize = true;
            this.tv_device_usagepage.BackColor = System.Drawing.Color.Transparent;
            this.tv_device_usagepage.ForeColor = System.Drawing.Color.White;
            this.tv_device_usagepage.Location = new System.Drawing.Point(188, 136);
            this.tv_device_usagepage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_device_usagepage.Name = "tv_device_usagepage";
            this.tv_device_usagepage.Size = new System.Drawing.Size(77, 25);
            this.tv_device_usagepage.TabIndex = 67;
            this.tv_device_usagepage.Text = "0x0000";
            this.toolTip1.SetToolTip(this.tv_device_usagepage, "The usage page of the opened device");
            // 
            // tv_device_productID
            // 
            this.tv_device_productID.AutoSize = true;
            this.tv_device_productID.BackColor = System.Drawing.Color.Transparent;
            this.tv_device_productID.ForeColor = System.Drawing.Color.White;
            this.tv_device_productID.Location = new System.Drawing.Point(188, 110);
            this.tv_device_productID.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_device_productID.Name = "tv_device_productID";
            this.tv_device_productID.Size = new System.Drawing.Size(77, 25);
            this.tv_device_productID.TabIndex = 68;
            this.tv_device_productID.Text = "0x0000";
            this.toolTip1.SetToolTip(this.tv_device_productID, "The product ID of the opened device");
            // 
            // tv_device_vendorID
            // 
            this.tv_device_vendorID.AutoSize = true;
            this.tv_device_vendorID.BackColor = System.Drawing.Color.Transparent;
            this.tv_device_vendorID.ForeColor = System.Drawing.Color.White;
            this.tv_device_vendorID.Location = new System.Drawing.Point(188, 82);
            this.tv_device_vendorID.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_device_vendorID.Name = "tv_device_vendorID";
            this.tv_device_vendorID.Size = new System.Drawing.Size(77, 25);
            this.tv_device_vendorID.TabIndex = 69;
            this.tv_device_vendorID.Text = "0x0000";
            this.toolTip1.SetToolTip(this.tv_device_vendorID, "The vendor ID of the opened device");
            // 
            // tv_device_opened
            // 
            this.tv_device_opened.AutoSize = true;
            this.tv_device_opened.BackColor = System.Drawing.Color.Transparent;
            this.tv_device_opened.ForeColor = System.Drawing.Color.White;
            this.tv_device_opened.Location = new System.Drawing.Point(28, 45);
            this.tv_device_opened.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tv_device_opened.Name = "tv_device_opened";
            this.tv_device_opened.Size = new System.Drawing.Size(172, 25);
            this.tv_device_opened.TabIndex = 70;
            this.tv_device_opened.Text = "tv_device_opened";
            this.toolTip1.SetToolTip(this.tv_device_opened, "The path to opened device");
            this.tv_device_opened.UseMnemonic = false;
            // 
            // tv_device_versionstring
            // 
            this.tv_device_versionstring.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_device_versionstring.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tv_device_versionstring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tv_device_versionstring.ForeColor = System.Drawing.Color.White;
            this.tv_device_versionstring.Location = new System.Drawing.Point(374, 82);
            this.tv_device_versionstring.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tv_device_versionstring.Multiline = true;
            this.tv_device_versionstring.Name = "tv_device_versionstring";
            this.tv_device_versionstring.ReadOnly = true;
            this.tv_device_versionstring.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tv_device_versionstring.Size = new System.Drawing.Size(444, 79);
            this.tv_device_versionstring.TabIndex = 73;
            this.toolTip1.SetToolTip(this.tv_device_versionstring, "The version string of the opened device");
            // 
            // cb_led_accept_flash
            // 
            this.cb_led_accept_flash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_led_accept_flash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_led_accept_flash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_led_accept_flash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_led_accept_flash.ForeColor = System.Drawing.Color.Black;
            this.cb_led_accept_flash.FormattingEnabled = true;
            this.cb_led_accept_flash.Items.AddRange(new object[] {
            "Off",
            "400ms",
            "600ms",
            "800ms"});
            this.cb_led_accept_flash.Location = new System.Drawing.Point(135, 6);
            this.cb_led_accept_flash.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_led_accept_flash.Name = "cb_led_accept_flash";
            this.cb_led_accept_flash.Size = new System.Drawing.Size(118, 33);
            this.cb_led_accept_flash.TabIndex = 46;
            this.toolTip1.SetToolTip(this.cb_led_accept_flash, "Flash speed of the accept LED");
            // 
            // bt_led_reset
            // 
            this.bt_led_reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_led_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_led_reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_led_reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_led_reset.Location = new System.Drawing.Point(807, 168);
            this.bt_led_reset.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.bt_led_reset.Name = "bt_led_reset";
            this.bt_led_reset.Size = new System.Drawing.Size(257, 42);
            this.bt_led_reset.TabIndex = 51;
            this.bt_led_reset.Text = "Reset";
            this.toolTip1.SetToolTip(this.bt_led_reset, "Reset device LEDs");
            this.bt_led_reset.UseVisualStyleBackColor = true;
            // 
            // cb_led_accept_color
            // 
            this.cb_led_accept_color.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_led_accept_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_led_accept_color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_led_accept_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_led_accept_color.ForeColor = System.Drawing.Color.Black;
            this.cb_led_accept_color.FormattingEnabled = true;
            this.cb_led_accept_color.Items.AddRange(new object[] {
            "Off",
            "Green",
            "Orange",
            "Red"});
            this.cb_led_accept_color.Location = new System.Drawing.Point(135, 6);
            this.cb_led_accept_color.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_led_accept_color.Name = "cb_led_accept_color";
            this.cb_led_accept_color.Size = new System.Drawing.Size(118, 33);
            this.cb_led_accept_color.TabIndex = 46;
            this.toolTip1.SetToolTip(this.cb_led_accept_color, "Flash speed of the accept LED");
            // 
            // tb_aux
            // 
            this.tb_aux.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_aux.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_aux.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_aux.ForeColor = System.Drawing.Color.Black;
            this.tb_aux.Location = new System.Drawing.Point(15, 15);
            this.tb_aux.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_aux.Multiline = true;
            this.tb_aux.Name = "tb_aux";
            this.tb_aux.ReadOnly = true;
            this.tb_aux.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_aux.Size = new System.Drawing.Size(1084, 617);
            this.tb_aux.TabIndex = 17;
            this.toolTip1.SetToolTip(this.tb_aux, "Received AUX data (AUX)");
            // 
            // bt_aux_clear
            // 
            this.bt_aux_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_aux_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_aux_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_aux_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_aux_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_aux_clear.Location = new System.Drawing.Point(874, 647);
            this.bt_aux_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_aux_clear.Name = "bt_aux_clear";
            this.bt_aux_clear.Size = new System.Drawing.Size(228, 39);
            this.bt_aux_clear.TabIndex = 71;
            this.bt_aux_clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.bt_aux_clear, "Store adjusted tone settings to device");
            this.bt_aux_clear.UseVisualStyleBackColor = true;
            // 
            // bt_module_msr_clear
            // 
            this.bt_module_msr_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_module_msr_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_module_msr_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_module_msr_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_module_msr_clear.Location = new System.Drawing.Point(974, 165);
            this.bt_module_msr_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_module_msr_clear.Name = "bt_module_msr_clear";
            this.bt_module_msr_clear.Size = new System.Drawing.Size(128, 39);
            this.bt_module_msr_clear.TabIndex = 78;
            this.bt_module_msr_clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.bt_module_msr_clear, "Clear boxes");
            this.bt_module_msr_clear.UseVisualStyleBackColor = true;
            // 
            // tb_modules_msr3
            // 
            this.tb_modules_msr3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_modules_msr3.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_modules_msr3.ForeColor = System.Drawing.Color.Black;
            this.tb_modules_msr3.Location = new System.Drawing.Point(148, 117);
            this.tb_modules_msr3.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_modules_msr3.Multiline = true;
            this.tb_modules_msr3.Name = "tb_modules_msr3";
            this.tb_modules_msr3.ReadOnly = true;
            this.tb_modules_msr3.Size = new System.Drawing.Size(952, 34);
            this.tb_modules_msr3.TabIndex = 76;
            this.toolTip1.SetToolTip(this.tb_modules_msr3, "Received MSR data (Track3)");
            // 
            // tb_modules_msr2
            // 
            this.tb_modules_msr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_modules_msr2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_modules_msr2.ForeColor = System.Drawing.Color.Black;
            this.tb_modules_msr2.Location = new System.Drawing.Point(148, 69);
            this.tb_modules_msr2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_modules_msr2.Multiline = true;
            this.tb_modules_msr2.Name = "tb_modules_msr2";
            this.tb_modules_msr2.ReadOnly = true;
            this.tb_modules_msr2.Size = new System.Drawing.Size(952, 34);
            this.tb_modules_msr2.TabIndex = 74;
            this.toolTip1.SetToolTip(this.tb_modules_msr2, "Received MSR data (Track2)");
            // 
            // tb_modules_msr1
            // 
            this.tb_modules_msr1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_modules_msr1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_modules_msr1.ForeColor = System.Drawing.Color.Black;
            this.tb_modules_msr1.Location = new System.Drawing.Point(148, 21);
            this.tb_modules_msr1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_modules_msr1.Multiline = true;
            this.tb_modules_msr1.Name = "tb_modules_msr1";
            this.tb_modules_msr1.ReadOnly = true;
            this.tb_modules_msr1.Size = new System.Drawing.Size(952, 34);
            this.tb_modules_msr1.TabIndex = 72;
            this.toolTip1.SetToolTip(this.tb_modules_msr1, "Received MSR data (Track1)");
            // 
            // cb_modules_tco_number
            // 
            this.cb_modules_tco_number.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cb_modules_tco_number.Location = new System.Drawing.Point(350, 20);
            this.cb_modules_tco_number.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_modules_tco_number.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.cb_modules_tco_number.Name = "cb_modules_tco_number";
            this.cb_modules_tco_number.ReadOnly = true;
            this.cb_modules_tco_number.Size = new System.Drawing.Size(78, 30);
            this.cb_modules_tco_number.TabIndex = 79;
            this.toolTip1.SetToolTip(this.cb_modules_tco_number, "Number of TCO counter to read");
            this.cb_modules_tco_number.Visible = false;
            // 
            // cb_modules_tco
            // 
            this.cb_modules_tco.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cb_modules_tco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_modules_tco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_modules_tco.ForeColor = System.Drawing.Color.Black;
            this.cb_modules_tco.FormattingEnabled = true;
            this.cb_modules_tco.Items.AddRange(new object[] {
            "Version String",
            "Firmware Level",
            "Serial Number",
            "Manufacture Date",
            "Product Code",
            "Product Number",
            "Counter Number:"});
            this.cb_modules_tco.Location = new System.Drawing.Point(18, 16);
            this.cb_modules_tco.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.cb_modules_tco.Name = "cb_modules_tco";
            this.cb_modules_tco.Size = new System.Drawing.Size(319, 33);
            this.cb_modules_tco.TabIndex = 78;
            this.toolTip1.SetToolTip(this.cb_modules_tco, "TCO information to read");
            // 
            // bt_modules_tco
            // 
            this.bt_modules_tco.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_modules_tco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_modules_tco.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_modules_tco.Location = new System.Drawing.Point(441, 16);
            this.bt_modules_tco.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_modules_tco.Name = "bt_modules_tco";
            this.bt_modules_tco.Size = new System.Drawing.Size(128, 39);
            this.bt_modules_tco.TabIndex = 77;
            this.bt_modules_tco.Text = "Read";
            this.toolTip1.SetToolTip(this.bt_modules_tco, "Read TCO information");
            this.bt_modules_tco.UseVisualStyleBackColor = true;
            // 
            // tb_modules_tco
            // 
            this.tb_modules_tco.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_modules_tco.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_modules_tco.ForeColor = System.Drawing.Color.Black;
            this.tb_modules_tco.Location = new System.Drawing.Point(18, 66);
            this.tb_modules_tco.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_modules_tco.Multiline = true;
            this.tb_modules_tco.Name = "tb_modules_tco";
            this.tb_modules_tco.ReadOnly = true;
            this.tb_modules_tco.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_modules_tco.Size = new System.Drawing.Size(1078, 553);
            this.tb_modules_tco.TabIndex = 76;
            this.toolTip1.SetToolTip(this.tb_modules_tco, "Received TCO information");
            // 
            // bt_module_msr_reset
            // 
            this.bt_module_msr_reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_module_msr_reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_module_msr_reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_module_msr_reset.Location = new System.Drawing.Point(148, 219);
            this.bt_module_msr_reset.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_module_msr_reset.Name = "bt_module_msr_reset";
            this.bt_module_msr_reset.Size = new System.Drawing.Size(128, 39);
            this.bt_module_msr_reset.TabIndex = 84;
            this.bt_module_msr_reset.Text = "Reset";
            this.toolTip1.SetToolTip(this.bt_module_msr_reset, "Reset received MSR data");
            this.bt_module_msr_reset.UseVisualStyleBackColor = true;
            // 
            // bt_module_msr_read
            // 
            this.bt_module_msr_read.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_module_msr_read.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_module_msr_read.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_module_msr_read.Location = new System.Drawing.Point(148, 168);
            this.bt_module_msr_read.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_module_msr_read.Name = "bt_module_msr_read";
            this.bt_module_msr_read.Size = new System.Drawing.Size(128, 39);
            this.bt_module_msr_read.TabIndex = 83;
            this.bt_module_msr_read.Text = "Read";
            this.toolTip1.SetToolTip(this.bt_module_msr_read, "Get the last or the next MSR data. (Only if MSR is disabled)");
            this.bt_module_msr_read.UseVisualStyleBackColor = true;
            // 
            // bt_ocr_clear
            // 
            this.bt_ocr_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_ocr_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ocr_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ocr_clear.Location = new System.Drawing.Point(6, 476);
            this.bt_ocr_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_ocr_clear.Name = "bt_ocr_clear";
            this.bt_ocr_clear.Size = new System.Drawing.Size(224, 39);
            this.bt_ocr_clear.TabIndex = 101;
            this.bt_ocr_clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.bt_ocr_clear, "Clear boxes");
            this.bt_ocr_clear.UseVisualStyleBackColor = true;
            // 
            // bt_file_up_open
            // 
            this.bt_file_up_open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_file_up_open.BackgroundImage = global::LorveRen.Properties.Resources.folder_Open_16xLG;
            this.bt_file_up_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_file_up_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_file_up_open.Location = new System.Drawing.Point(146, 99);
            this.bt_file_up_open.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_file_up_open.Name = "bt_file_up_open";
            this.bt_file_up_open.Size = new System.Drawing.Size(80, 39);
            this.bt_file_up_open.TabIndex = 90;
            this.toolTip1.SetToolTip(this.bt_file_up_open, "Open dialog to select a file to store the uploaded keytable");
            this.bt_file_up_open.UseVisualStyleBackColor = true;
            // 
            // bt_file_down_open
            // 
            this.bt_file_down_open.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_file_down_open.BackgroundImage = global::LorveRen.Properties.Resources.folder_Open_16xLG;
            this.bt_file_down_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_file_down_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_file_down_open.Location = new System.Drawing.Point(146, 94);
            this.bt_file_down_open.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_file_down_open.Name = "bt_file_down_open";
            this.bt_file_down_open.Size = new System.Drawing.Size(80, 39);
            this.bt_file_down_open.TabIndex = 90;
            this.toolTip1.SetToolTip(this.bt_file_down_open, "Open dialog to select a file to download");
            this.bt_file_down_open.UseVisualStyleBackColor = true;
            // 
            // bt_barcode_clear
            // 
            this.bt_barcode_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_barcode_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_barcode_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_barcode_clear.Location = new System.Drawing.Point(6, 336);
            this.bt_barcode_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_barcode_clear.Name = "bt_barcode_clear";
            this.bt_barcode_clear.Size = new System.Drawing.Size(224, 39);
            this.bt_barcode_clear.TabIndex = 102;
            this.bt_barcode_clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.bt_barcode_clear, "Clear boxes");
            this.bt_barcode_clear.UseVisualStyleBackColor = true;
            // 
            // tb_barcode_barcode
            // 
            this.tb_barcode_barcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_barcode_barcode.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_barcode_barcode.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_barcode_barcode.ForeColor = System.Drawing.Color.Black;
            this.tb_barcode_barcode.Location = new System.Drawing.Point(6, 116);
            this.tb_barcode_barcode.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_barcode_barcode.Multiline = true;
            this.tb_barcode_barcode.Name = "tb_barcode_barcode";
            this.tb_barcode_barcode.ReadOnly = true;
            this.tb_barcode_barcode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_barcode_barcode.Size = new System.Drawing.Size(1102, 206);
            this.tb_barcode_barcode.TabIndex = 103;
            this.toolTip1.SetToolTip(this.tb_barcode_barcode, "Received AUX data (AUX)");
            // 
            // sl_lcd_brightness
            // 
            this.sl_lcd_brightness.Location = new System.Drawing.Point(213, 364);
            this.sl_lcd_brightness.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_lcd_brightness.Maximum = 8;
            this.sl_lcd_brightness.Minimum = 1;
            this.sl_lcd_brightness.Name = "sl_lcd_brightness";
            this.sl_lcd_brightness.Size = new System.Drawing.Size(435, 69);
            this.sl_lcd_brightness.TabIndex = 76;
            this.toolTip1.SetToolTip(this.sl_lcd_brightness, "LCD Display Contrast");
            this.sl_lcd_brightness.Value = 8;
            // 
            // sl_lcd_contrast
            // 
            this.sl_lcd_contrast.Location = new System.Drawing.Point(213, 285);
            this.sl_lcd_contrast.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.sl_lcd_contrast.Maximum = 50;
            this.sl_lcd_contrast.Minimum = 1;
            this.sl_lcd_contrast.Name = "sl_lcd_contrast";
            this.sl_lcd_contrast.Size = new System.Drawing.Size(435, 69);
            this.sl_lcd_contrast.TabIndex = 73;
            this.toolTip1.SetToolTip(this.sl_lcd_contrast, "LCD Display Contrast");
            this.sl_lcd_contrast.Value = 40;
            // 
            // bt_LCD_clear
            // 
            this.bt_LCD_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_LCD_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_LCD_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_LCD_clear.Location = new System.Drawing.Point(681, 192);
            this.bt_LCD_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_LCD_clear.Name = "bt_LCD_clear";
            this.bt_LCD_clear.Size = new System.Drawing.Size(258, 42);
            this.bt_LCD_clear.TabIndex = 72;
            this.bt_LCD_clear.Text = "Clear Display";
            this.toolTip1.SetToolTip(this.bt_LCD_clear, "Reset device LEDs");
            this.bt_LCD_clear.UseVisualStyleBackColor = true;
            // 
            // bt_LCD_all
            // 
            this.bt_LCD_all.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_LCD_all.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_LCD_all.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_LCD_all.Location = new System.Drawing.Point(951, 12);
            this.bt_LCD_all.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_LCD_all.Name = "bt_LCD_all";
            this.bt_LCD_all.Size = new System.Drawing.Size(129, 96);
            this.bt_LCD_all.TabIndex = 71;
            this.bt_LCD_all.Text = "Send All";
            this.toolTip1.SetToolTip(this.bt_LCD_all, "Reset device LEDs");
            this.bt_LCD_all.UseVisualStyleBackColor = true;
            // 
            // bt_LCD_line2
            // 
            this.bt_LCD_line2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_LCD_line2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_LCD_line2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_LCD_line2.Location = new System.Drawing.Point(681, 66);
            this.bt_LCD_line2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_LCD_line2.Name = "bt_LCD_line2";
            this.bt_LCD_line2.Size = new System.Drawing.Size(258, 42);
            this.bt_LCD_line2.TabIndex = 70;
            this.bt_LCD_line2.Text = "Send Line 2";
            this.toolTip1.SetToolTip(this.bt_LCD_line2, "Reset device LEDs");
            this.bt_LCD_line2.UseVisualStyleBackColor = true;
            // 
            // bt_LCD_line1
            // 
            this.bt_LCD_line1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_LCD_line1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_LCD_line1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_LCD_line1.Location = new System.Drawing.Point(681, 12);
            this.bt_LCD_line1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_LCD_line1.Name = "bt_LCD_line1";
            this.bt_LCD_line1.Size = new System.Drawing.Size(258, 42);
            this.bt_LCD_line1.TabIndex = 69;
            this.bt_LCD_line1.Text = "Send Line 1";
            this.toolTip1.SetToolTip(this.bt_LCD_line1, "Reset device LEDs");
            this.bt_LCD_line1.UseVisualStyleBackColor = true;
            // 
            // bt_LCD_text
            // 
            this.bt_LCD_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_LCD_text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_LCD_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_LCD_text.Location = new System.Drawing.Point(681, 138);
            this.bt_LCD_text.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_LCD_text.Name = "bt_LCD_text";
            this.bt_LCD_text.Size = new System.Drawing.Size(258, 42);
            this.bt_LCD_text.TabIndex = 81;
            this.bt_LCD_text.Text = "Send";
            this.toolTip1.SetToolTip(this.bt_LCD_text, "Reset device LEDs");
            this.bt_LCD_text.UseVisualStyleBackColor = true;
            // 
            // bt_tco_clear
            // 
            this.bt_tco_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_tco_clear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_tco_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_tco_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_tco_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_tco_clear.Location = new System.Drawing.Point(870, 643);
            this.bt_tco_clear.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.bt_tco_clear.Name = "bt_tco_clear";
            this.bt_tco_clear.Size = new System.Drawing.Size(228, 39);
            this.bt_tco_clear.TabIndex = 80;
            this.bt_tco_clear.Text = "Clear";
            this.bt_tco_clear.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.tabLED);
            this.tabControl.Controls.Add(this.tabBacklight);
            this.tabControl.Controls.Add(this.tabSound);
            this.tabControl.Controls.Add(this.tabModules);
            this.tabControl.Controls.Add(this.tabMSR);
            this.tabControl.Controls.Add(this.tabOCR);
            this.tabControl.Controls.Add(this.tabRFID);
            this.tabControl.Controls.Add(this.tabBarcode);
            this.tabControl.Controls.Add(this.tabAUX);
            this.tabControl.Controls.Add(this.tabTCO);
            this.tabControl.Controls.Add(this.tabKeytable);
            this.tabControl.Controls.Add(this.tabDataMonitor);
            this.tabControl.Controls.Add(this.tabLCD);
            this.tabControl.Location = new System.Drawing.Point(21, 176);
            this.tabControl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1124, 736);
            this.tabControl.TabIndex = 4;
            // 
            // tabLED
            // 
            this.tabLED.BackColor = System.Drawing.Color.White;
            this.tabLED.Controls.Add(this.panel2);
            this.tabLED.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabLED.Location = new System.Drawing.Point(4, 37);
            this.tabLED.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabLED.Name = "tabLED";
            this.tabLED.Size = new System.Drawing.Size(1116, 695);
            this.tabLED.TabIndex = 7;
            this.tabLED.Text = "LED";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1116, 695);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.bt_led_reset, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.ivLedScroll, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ivLedCaps, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ivLedNum, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ivLedAccept, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 15);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1070, 216);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.Controls.Add(this.btLedScroll, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(805, 112);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(261, 46);
            this.tableLayoutPanel6.TabIndex = 56;
            // 
            // btLedScroll
            // 
            this.btLedScroll.Checked = false;
            this.btLedScroll.Location = new System.Drawing.Point(82, 4);
            this.btLedScroll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLedScroll.Name = "btLedScroll";
            this.btLedScroll.Size = new System.Drawing.Size(93, 34);
            this.btLedScroll.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.Controls.Add(this.btLedCaps, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(538, 112);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(259, 46);
            this.tableLayoutPanel5.TabIndex = 55;
            // 
            // btLedCaps
            // 
            this.btLedCaps.Checked = false;
            this.btLedCaps.Location = new System.Drawing.Point(81, 4);
            this.btLedCaps.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLedCaps.Name = "btLedCaps";
            this.btLedCaps.Size = new System.Drawing.Size(93, 34);
            this.btLedCaps.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cb_led_accept_flash, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 166);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(259, 46);
            this.tableLayoutPanel3.TabIndex = 53;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(6, 0);
            this.label20.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(117, 46);
            this.label20.TabIndex = 52;
            this.label20.Text = "Flash: ";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ivLedScroll
            // 
            this.ivLedScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivLedScroll.Image = global::LorveRen.Properties.Resources.accept_off;
            this.ivLedScroll.Location = new System.Drawing.Point(805, 4);
            this.ivLedScroll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ivLedScroll.Name = "ivLedScroll";
            this.ivLedScroll.Size = new System.Drawing.Size(261, 46);
            this.ivLedScroll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ivLedScroll.TabIndex = 8;
            this.ivLedScroll.TabStop = false;
            // 
            // ivLedCaps
            // 
            this.ivLedCaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivLedCaps.Image = global::LorveRen.Properties.Resources.accept_off;
            this.ivLedCaps.Location = new System.Drawing.Point(538, 4);
            this.ivLedCaps.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ivLedCaps.Name = "ivLedCaps";
            this.ivLedCaps.Size = new System.Drawing.Size(259, 46);
            this.ivLedCaps.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ivLedCaps.TabIndex = 7;
            this.ivLedCaps.TabStop = false;
            // 
            // ivLedNum
            // 
            this.ivLedNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivLedNum.Image = global::LorveRen.Properties.Resources.accept_off;
            this.ivLedNum.Location = new System.Drawing.Point(271, 4);
            this.ivLedNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ivLedNum.Name = "ivLedNum";
            this.ivLedNum.Size = new System.Drawing.Size(259, 46);
            this.ivLedNum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ivLedNum.TabIndex = 6;
            this.ivLedNum.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(273, 54);
            this.label4.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(255, 54);
            this.label4.TabIndex = 1;
            this.label4.Text = "NUM";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(540, 54);
            this.label5.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(255, 54);
            this.label5.TabIndex = 2;
            this.label5.Text = "CAPS";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(807, 54);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(257, 54);
            this.label6.TabIndex = 3;
            this.label6.Text = "SCROLL";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 54);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 54);
            this.label3.TabIndex = 4;
            this.label3.Text = "ACCEPT";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ivLedAccept
            // 
            this.ivLedAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivLedAccept.Image = global::LorveRen.Properties.Resources.accept_off;
            this.ivLedAccept.Location = new System.Drawing.Point(4, 4);
            this.ivLedAccept.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ivLedAccept.Name = "ivLedAccept";
            this.ivLedAccept.Size = new System.Drawing.Size(259, 46);
            this.ivLedAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ivLedAccept.TabIndex = 5;
            this.ivLedAccept.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_led_accept_color, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 112);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(259, 46);
            this.tableLayoutPanel2.TabIndex = 52;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(6, 0);
            this.label26.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(117, 46);
            this.label26.TabIndex = 52;
            this.label26.Text = "Color: ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.Controls.Add(this.btLedNum, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(271, 112);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(259, 46);
            this.tableLayoutPanel4.TabIndex = 54;
            // 
            // btLedNum
            // 
            this.btLedNum.Checked = false;
            this.btLedNum.Location = new System.Drawing.Point(81, 4);
            this.btLedNum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btLedNum.Name = "btLedNum";
            this.btLedNum.Size = new System.Drawing.Size(93, 34);
            this.btLedNum.TabIndex = 0;
            // 
            // tabMSR
            // 
            this.tabMSR.BackColor = System.Drawing.Color.White;
            this.tabMSR.Controls.Add(this.panel4);
            this.tabMSR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabMSR.Location = new System.Drawing.Point(4, 37);
            this.tabMSR.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabMSR.Name = "tabMSR";
            this.tabMSR.Size = new System.Drawing.Size(1116, 695);
            this.tabMSR.TabIndex = 9;
            this.tabMSR.Text = "MSR";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.bt_modules_msr);
            this.panel4.Controls.Add(this.cb_module_msr_checksum);
            this.panel4.Controls.Add(this.cb_module_msr_sentinels);
            this.panel4.Controls.Add(this.bt_module_msr_reset);
            this.panel4.Controls.Add(this.bt_module_msr_read);
            this.panel4.Controls.Add(this.bt_module_msr_clear);
            this.panel4.Controls.Add(this.tb_modules_msr3);
            this.panel4.Controls.Add(this.label35);
            this.panel4.Controls.Add(this.tb_modules_msr2);
            this.panel4.Controls.Add(this.label34);
            this.panel4.Controls.Add(this.tb_modules_msr1);
            this.panel4.Controls.Add(this.label33);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1116, 695);
            this.panel4.TabIndex = 0;
            // 
            // bt_modules_msr
            // 
            this.bt_modules_msr.Checked = false;
            this.bt_modules_msr.Location = new System.Drawing.Point(20, 165);
            this.bt_modules_msr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_modules_msr.Name = "bt_modules_msr";
            this.bt_modules_msr.Size = new System.Drawing.Size(98, 39);
            this.bt_modules_msr.TabIndex = 87;
            // 
            // cb_module_msr_checksum
            // 
            this.cb_module_msr_checksum.AutoSize = true;
            this.cb_module_msr_checksum.Location = new System.Drawing.Point(296, 224);
            this.cb_module_msr_checksum.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_module_msr_checksum.Name = "cb_module_msr_checksum";
            this.cb_module_msr_checksum.Size = new System.Drawing.Size(207, 29);
            this.cb_module_msr_checksum.TabIndex = 86;
            this.cb_module_msr_checksum.Text = "Receive Checksum";
            this.cb_module_msr_checksum.UseVisualStyleBackColor = true;
            // 
            // cb_module_msr_sentinels
            // 
            this.cb_module_msr_sentinels.AutoSize = true;
            this.cb_module_msr_sentinels.Location = new System.Drawing.Point(296, 172);
            this.cb_module_msr_sentinels.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_module_msr_sentinels.Name = "cb_module_msr_sentinels";
            this.cb_module_msr_sentinels.Size = new System.Drawing.Size(194, 29);
            this.cb_module_msr_sentinels.TabIndex = 85;
            this.cb_module_msr_sentinels.Text = "Receive Sentinels";
            this.cb_module_msr_sentinels.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(15, 122);
            this.label35.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(92, 25);
            this.label35.TabIndex = 75;
            this.label35.Text = "Track 3:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(15, 74);
            this.label34.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(92, 25);
            this.label34.TabIndex = 73;
            this.label34.Text = "Track 2:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(15, 26);
            this.label33.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(92, 25);
            this.label33.TabIndex = 71;
            this.label33.Text = "Track 1:";
            // 
            // tabOCR
            // 
            this.tabOCR.BackColor = System.Drawing.Color.White;
            this.tabOCR.Controls.Add(this.pan_OCR);
            this.tabOCR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabOCR.Location = new System.Drawing.Point(4, 37);
            this.tabOCR.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabOCR.Name = "tabOCR";
            this.tabOCR.Size = new System.Drawing.Size(1116, 695);
            this.tabOCR.TabIndex = 11;
            this.tabOCR.Text = "OCR";
            // 
            // pan_OCR
            // 
            this.pan_OCR.AutoScroll = true;
            this.pan_OCR.Controls.Add(this.bt_ocr_clear);
            this.pan_OCR.Controls.Add(this.iv_ocr_passport);
            this.pan_OCR.Controls.Add(this.tb_ocr_mrz3);
            this.pan_OCR.Controls.Add(this.tb_ocr_mrz2);
            this.pan_OCR.Controls.Add(this.tb_ocr_mrz1);
            this.pan_OCR.Controls.Add(this.label41);
            this.pan_OCR.Controls.Add(this.tb_ocr_optional2);
            this.pan_OCR.Controls.Add(this.label38);
            this.pan_OCR.Controls.Add(this.tb_ocr_optional1);
            this.pan_OCR.Controls.Add(this.label39);
            this.pan_OCR.Controls.Add(this.iv_ocr_face);
            this.pan_OCR.Controls.Add(this.tb_ocr_nationality);
            this.pan_OCR.Controls.Add(this.label29);
            this.pan_OCR.Controls.Add(this.tb_ocr_doe);
            this.pan_OCR.Controls.Add(this.label30);
            this.pan_OCR.Controls.Add(this.tb_ocr_dob);
            this.pan_OCR.Controls.Add(this.label36);
            this.pan_OCR.Controls.Add(this.tb_ocr_sex);
            this.pan_OCR.Controls.Add(this.label28);
            this.pan_OCR.Controls.Add(this.tb_ocr_givenname);
            this.pan_OCR.Controls.Add(this.label23);
            this.pan_OCR.Controls.Add(this.tb_ocr_surname);
            this.pan_OCR.Controls.Add(this.label25);
            this.pan_OCR.Controls.Add(this.tb_ocr_code);
            this.pan_OCR.Controls.Add(this.label22);
            this.pan_OCR.Controls.Add(this.tb_ocr_type);
            this.pan_OCR.Controls.Add(this.label17);
            this.pan_OCR.Controls.Add(this.tb_ocr_passportno);
            this.pan_OCR.Controls.Add(this.label10);
            this.pan_OCR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_OCR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pan_OCR.Location = new System.Drawing.Point(0, 0);
            this.pan_OCR.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pan_OCR.Name = "pan_OCR";
            this.pan_OCR.Size = new System.Drawing.Size(1116, 695);
            this.pan_OCR.TabIndex = 0;
            // 
            // iv_ocr_passport
            // 
            this.iv_ocr_passport.BackColor = System.Drawing.Color.Transparent;
            this.iv_ocr_passport.Location = new System.Drawing.Point(711, 260);
            this.iv_ocr_passport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iv_ocr_passport.Name = "iv_ocr_passport";
            this.iv_ocr_passport.Size = new System.Drawing.Size(270, 204);
            this.iv_ocr_passport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iv_ocr_passport.TabIndex = 100;
            this.iv_ocr_passport.TabStop = false;
            // 
            // tb_ocr_mrz3
            // 
            this.tb_ocr_mrz3.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_mrz3.Font = new System.Drawing.Font("OCR A Extended", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ocr_mrz3.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_mrz3.Location = new System.Drawing.Point(6, 428);
            this.tb_ocr_mrz3.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_mrz3.Multiline = true;
            this.tb_ocr_mrz3.Name = "tb_ocr_mrz3";
            this.tb_ocr_mrz3.ReadOnly = true;
            this.tb_ocr_mrz3.Size = new System.Drawing.Size(692, 34);
            this.tb_ocr_mrz3.TabIndex = 99;
            // 
            // tb_ocr_mrz2
            // 
            this.tb_ocr_mrz2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_mrz2.Font = new System.Drawing.Font("OCR A Extended", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ocr_mrz2.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_mrz2.Location = new System.Drawing.Point(6, 380);
            this.tb_ocr_mrz2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_mrz2.Multiline = true;
            this.tb_ocr_mrz2.Name = "tb_ocr_mrz2";
            this.tb_ocr_mrz2.ReadOnly = true;
            this.tb_ocr_mrz2.Size = new System.Drawing.Size(692, 34);
            this.tb_ocr_mrz2.TabIndex = 98;
            // 
            // tb_ocr_mrz1
            // 
            this.tb_ocr_mrz1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_mrz1.Font = new System.Drawing.Font("OCR A Extended", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ocr_mrz1.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_mrz1.Location = new System.Drawing.Point(6, 332);
            this.tb_ocr_mrz1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_mrz1.Multiline = true;
            this.tb_ocr_mrz1.Name = "tb_ocr_mrz1";
            this.tb_ocr_mrz1.ReadOnly = true;
            this.tb_ocr_mrz1.Size = new System.Drawing.Size(692, 34);
            this.tb_ocr_mrz1.TabIndex = 97;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(6, 302);
            this.label41.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(95, 22);
            this.label41.TabIndex = 96;
            this.label41.Text = "Surname:";
            // 
            // tb_ocr_optional2
            // 
            this.tb_ocr_optional2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_optional2.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_optional2.Location = new System.Drawing.Point(358, 260);
            this.tb_ocr_optional2.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_optional2.Multiline = true;
            this.tb_ocr_optional2.Name = "tb_ocr_optional2";
            this.tb_ocr_optional2.ReadOnly = true;
            this.tb_ocr_optional2.Size = new System.Drawing.Size(340, 34);
            this.tb_ocr_optional2.TabIndex = 95;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(354, 230);
            this.label38.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(156, 22);
            this.label38.TabIndex = 94;
            this.label38.Text = "Optional Data 2:";
            // 
            // tb_ocr_optional1
            // 
            this.tb_ocr_optional1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_optional1.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_optional1.Location = new System.Drawing.Point(6, 260);
            this.tb_ocr_optional1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_optional1.Multiline = true;
            this.tb_ocr_optional1.Name = "tb_ocr_optional1";
            this.tb_ocr_optional1.ReadOnly = true;
            this.tb_ocr_optional1.Size = new System.Drawing.Size(338, 34);
            this.tb_ocr_optional1.TabIndex = 93;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(6, 230);
            this.label39.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(156, 22);
            this.label39.TabIndex = 92;
            this.label39.Text = "Optional Data 1:";
            // 
            // iv_ocr_face
            // 
            this.iv_ocr_face.BackColor = System.Drawing.Color.Transparent;
            this.iv_ocr_face.Location = new System.Drawing.Point(711, 44);
            this.iv_ocr_face.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iv_ocr_face.Name = "iv_ocr_face";
            this.iv_ocr_face.Size = new System.Drawing.Size(135, 180);
            this.iv_ocr_face.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iv_ocr_face.TabIndex = 91;
            this.iv_ocr_face.TabStop = false;
            // 
            // tb_ocr_nationality
            // 
            this.tb_ocr_nationality.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_nationality.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_nationality.Location = new System.Drawing.Point(477, 188);
            this.tb_ocr_nationality.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_nationality.Multiline = true;
            this.tb_ocr_nationality.Name = "tb_ocr_nationality";
            this.tb_ocr_nationality.ReadOnly = true;
            this.tb_ocr_nationality.Size = new System.Drawing.Size(222, 34);
            this.tb_ocr_nationality.TabIndex = 90;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(477, 158);
            this.label29.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(111, 22);
            this.label29.TabIndex = 89;
            this.label29.Text = "Nationality:";
            // 
            // tb_ocr_doe
            // 
            this.tb_ocr_doe.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_doe.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_doe.Location = new System.Drawing.Point(242, 188);
            this.tb_ocr_doe.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_doe.Multiline = true;
            this.tb_ocr_doe.Name = "tb_ocr_doe";
            this.tb_ocr_doe.ReadOnly = true;
            this.tb_ocr_doe.Size = new System.Drawing.Size(222, 34);
            this.tb_ocr_doe.TabIndex = 88;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(242, 158);
            this.label30.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(143, 22);
            this.label30.TabIndex = 87;
            this.label30.Text = "Date of Expiry:";
            // 
            // tb_ocr_dob
            // 
            this.tb_ocr_dob.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_dob.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_dob.Location = new System.Drawing.Point(6, 188);
            this.tb_ocr_dob.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_dob.Multiline = true;
            this.tb_ocr_dob.Name = "tb_ocr_dob";
            this.tb_ocr_dob.ReadOnly = true;
            this.tb_ocr_dob.Size = new System.Drawing.Size(222, 34);
            this.tb_ocr_dob.TabIndex = 86;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(6, 158);
            this.label36.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(129, 22);
            this.label36.TabIndex = 85;
            this.label36.Text = "Date of Birth:";
            // 
            // tb_ocr_sex
            // 
            this.tb_ocr_sex.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_sex.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_sex.Location = new System.Drawing.Point(597, 116);
            this.tb_ocr_sex.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_sex.Multiline = true;
            this.tb_ocr_sex.Name = "tb_ocr_sex";
            this.tb_ocr_sex.ReadOnly = true;
            this.tb_ocr_sex.Size = new System.Drawing.Size(102, 34);
            this.tb_ocr_sex.TabIndex = 84;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(597, 86);
            this.label28.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(50, 22);
            this.label28.TabIndex = 83;
            this.label28.Text = "Sex:";
            // 
            // tb_ocr_givenname
            // 
            this.tb_ocr_givenname.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_givenname.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_givenname.Location = new System.Drawing.Point(302, 116);
            this.tb_ocr_givenname.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_givenname.Multiline = true;
            this.tb_ocr_givenname.Name = "tb_ocr_givenname";
            this.tb_ocr_givenname.ReadOnly = true;
            this.tb_ocr_givenname.Size = new System.Drawing.Size(282, 34);
            this.tb_ocr_givenname.TabIndex = 82;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(302, 86);
            this.label23.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(116, 22);
            this.label23.TabIndex = 81;
            this.label23.Text = "Givenname:";
            // 
            // tb_ocr_surname
            // 
            this.tb_ocr_surname.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_surname.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_surname.Location = new System.Drawing.Point(6, 116);
            this.tb_ocr_surname.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_surname.Multiline = true;
            this.tb_ocr_surname.Name = "tb_ocr_surname";
            this.tb_ocr_surname.ReadOnly = true;
            this.tb_ocr_surname.Size = new System.Drawing.Size(282, 34);
            this.tb_ocr_surname.TabIndex = 80;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(6, 86);
            this.label25.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 22);
            this.label25.TabIndex = 79;
            this.label25.Text = "Surname:";
            // 
            // tb_ocr_code
            // 
            this.tb_ocr_code.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_code.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_code.Location = new System.Drawing.Point(597, 44);
            this.tb_ocr_code.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_code.Multiline = true;
            this.tb_ocr_code.Name = "tb_ocr_code";
            this.tb_ocr_code.ReadOnly = true;
            this.tb_ocr_code.Size = new System.Drawing.Size(102, 34);
            this.tb_ocr_code.TabIndex = 78;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(597, 14);
            this.label22.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 22);
            this.label22.TabIndex = 77;
            this.label22.Text = "Code:";
            // 
            // tb_ocr_type
            // 
            this.tb_ocr_type.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_type.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_type.Location = new System.Drawing.Point(302, 44);
            this.tb_ocr_type.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_type.Multiline = true;
            this.tb_ocr_type.Name = "tb_ocr_type";
            this.tb_ocr_type.ReadOnly = true;
            this.tb_ocr_type.Size = new System.Drawing.Size(282, 34);
            this.tb_ocr_type.TabIndex = 76;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(302, 14);
            this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 22);
            this.label17.TabIndex = 75;
            this.label17.Text = "Type:";
            // 
            // tb_ocr_passportno
            // 
            this.tb_ocr_passportno.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_ocr_passportno.ForeColor = System.Drawing.Color.Black;
            this.tb_ocr_passportno.Location = new System.Drawing.Point(6, 44);
            this.tb_ocr_passportno.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_ocr_passportno.Multiline = true;
            this.tb_ocr_passportno.Name = "tb_ocr_passportno";
            this.tb_ocr_passportno.ReadOnly = true;
            this.tb_ocr_passportno.Size = new System.Drawing.Size(282, 34);
            this.tb_ocr_passportno.TabIndex = 74;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 14);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 22);
            this.label10.TabIndex = 73;
            this.label10.Text = "Passport No.:";
            // 
            // tabRFID
            // 
            this.tabRFID.BackColor = System.Drawing.Color.White;
            this.tabRFID.Controls.Add(this.panel7);
            this.tabRFID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabRFID.Location = new System.Drawing.Point(4, 37);
            this.tabRFID.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabRFID.Name = "tabRFID";
            this.tabRFID.Size = new System.Drawing.Size(1116, 695);
            this.tabRFID.TabIndex = 12;
            this.tabRFID.Text = "RFID";
            // 
            // panel7
            // 
            this.panel7.AutoScroll = true;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1116, 695);
            this.panel7.TabIndex = 0;
            // 
            // tabBarcode
            // 
            this.tabBarcode.BackColor = System.Drawing.Color.White;
            this.tabBarcode.Controls.Add(this.panel8);
            this.tabBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabBarcode.Location = new System.Drawing.Point(4, 37);
            this.tabBarcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabBarcode.Name = "tabBarcode";
            this.tabBarcode.Size = new System.Drawing.Size(1116, 695);
            this.tabBarcode.TabIndex = 13;
            this.tabBarcode.Text = "Barcode";
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.Controls.Add(this.tb_barcode_barcode);
            this.panel8.Controls.Add(this.bt_barcode_clear);
            this.panel8.Controls.Add(this.label47);
            this.panel8.Controls.Add(this.tb_barcode_type);
            this.panel8.Controls.Add(this.label42);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1116, 695);
            this.panel8.TabIndex = 0;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(6, 86);
            this.label47.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 22);
            this.label47.TabIndex = 77;
            this.label47.Text = "Barcode:";
            // 
            // tb_barcode_type
            // 
            this.tb_barcode_type.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tb_barcode_type.ForeColor = System.Drawing.Color.Black;
            this.tb_barcode_type.Location = new System.Drawing.Point(6, 44);
            this.tb_barcode_type.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tb_barcode_type.Multiline = true;
            this.tb_barcode_type.Name = "tb_barcode_type";
            this.tb_barcode_type.ReadOnly = true;
            this.tb_barcode_type.Size = new System.Drawing.Size(388, 34);
            this.tb_barcode_type.TabIndex = 76;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(6, 14);
            this.label42.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(141, 22);
            this.label42.TabIndex = 75;
            this.label42.Text = "Barcode Type:";
            // 
            // tabAUX
            // 
            this.tabAUX.BackColor = System.Drawing.Color.White;
            this.tabAUX.Controls.Add(this.panel3);
            this.tabAUX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabAUX.Location = new System.Drawing.Point(4, 37);
            this.tabAUX.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabAUX.Name = "tabAUX";
            this.tabAUX.Size = new System.Drawing.Size(1116, 695);
            this.tabAUX.TabIndex = 8;
            this.tabAUX.Text = "AUX";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.bt_aux_clear);
            this.panel3.Controls.Add(this.tb_aux);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1116, 695);
            this.panel3.TabIndex = 0;
            // 
            // tabTCO
            // 
            this.tabTCO.BackColor = System.Drawing.Color.White;
            this.tabTCO.Controls.Add(this.panel5);
            this.tabTCO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabTCO.Location = new System.Drawing.Point(4, 37);
            this.tabTCO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabTCO.Name = "tabTCO";
            this.tabTCO.Size = new System.Drawing.Size(1116, 695);
            this.tabTCO.TabIndex = 10;
            this.tabTCO.Text = "TCO";
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.bt_tco_clear);
            this.panel5.Controls.Add(this.cb_modules_tco_number);
            this.panel5.Controls.Add(this.cb_modules_tco);
            this.panel5.Controls.Add(this.bt_modules_tco);
            this.panel5.Controls.Add(this.tb_modules_tco);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1116, 695);
            this.panel5.TabIndex = 0;
            // 
            // tabKeytable
            // 
            this.tabKeytable.AutoScroll = true;
            this.tabKeytable.BackColor = System.Drawing.Color.White;
            this.tabKeytable.Controls.Add(this.gb_keytable);
            this.tabKeytable.Controls.Add(this.lb_file_type);
            this.tabKeytable.Controls.Add(this.cb_file_type);
            this.tabKeytable.Controls.Add(this.gb_file_up);
            this.tabKeytable.Controls.Add(this.gb_file_down);
            this.tabKeytable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabKeytable.Location = new System.Drawing.Point(4, 37);
            this.tabKeytable.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabKeytable.Name = "tabKeytable";
            this.tabKeytable.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabKeytable.Size = new System.Drawing.Size(1116, 695);
            this.tabKeytable.TabIndex = 4;
            this.tabKeytable.Text = "Configuration";
            // 
            // gb_keytable
            // 
            this.gb_keytable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_keytable.Controls.Add(this.tb_keytable_checksum);
            this.gb_keytable.Controls.Add(this.lb_keytable_checksum);
            this.gb_keytable.Controls.Add(this.tb_keytable_length);
            this.gb_keytable.Controls.Add(this.tb_keytable_header);
            this.gb_keytable.Controls.Add(this.lb_keytable_length);
            this.gb_keytable.Controls.Add(this.bt_keytable_refresh);
            this.gb_keytable.Controls.Add(this.lb_keytable_header);
            this.gb_keytable.Location = new System.Drawing.Point(14, 504);
            this.gb_keytable.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_keytable.Name = "gb_keytable";
            this.gb_keytable.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_keytable.Size = new System.Drawing.Size(1072, 166);
            this.gb_keytable.TabIndex = 95;
            this.gb_keytable.TabStop = false;
            this.gb_keytable.Text = "Device Keytable Info";
            // 
            // tb_keytable_checksum
            // 
            this.tb_keytable_checksum.AutoSize = true;
            this.tb_keytable_checksum.Location = new System.Drawing.Point(642, 80);
            this.tb_keytable_checksum.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_keytable_checksum.Name = "tb_keytable_checksum";
            this.tb_keytable_checksum.Size = new System.Drawing.Size(43, 25);
            this.tb_keytable_checksum.TabIndex = 97;
            this.tb_keytable_checksum.Text = "- - -";
            // 
            // lb_keytable_checksum
            // 
            this.lb_keytable_checksum.AutoSize = true;
            this.lb_keytable_checksum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_keytable_checksum.Location = new System.Drawing.Point(642, 45);
            this.lb_keytable_checksum.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_keytable_checksum.Name = "lb_keytable_checksum";
            this.lb_keytable_checksum.Size = new System.Drawing.Size(121, 25);
            this.lb_keytable_checksum.TabIndex = 96;
            this.lb_keytable_checksum.Text = "Checksum:";
            // 
            // tb_keytable_length
            // 
            this.tb_keytable_length.AutoSize = true;
            this.tb_keytable_length.Location = new System.Drawing.Point(424, 80);
            this.tb_keytable_length.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_keytable_length.Name = "tb_keytable_length";
            this.tb_keytable_length.Size = new System.Drawing.Size(43, 25);
            this.tb_keytable_length.TabIndex = 95;
            this.tb_keytable_length.Text = "- - -";
            // 
            // tb_keytable_header
            // 
            this.tb_keytable_header.AutoSize = true;
            this.tb_keytable_header.Location = new System.Drawing.Point(12, 80);
            this.tb_keytable_header.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.tb_keytable_header.Name = "tb_keytable_header";
            this.tb_keytable_header.Size = new System.Drawing.Size(43, 25);
            this.tb_keytable_header.TabIndex = 94;
            this.tb_keytable_header.Text = "- - -";
            // 
            // lb_keytable_length
            // 
            this.lb_keytable_length.AutoSize = true;
            this.lb_keytable_length.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_keytable_length.Location = new System.Drawing.Point(424, 45);
            this.lb_keytable_length.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_keytable_length.Name = "lb_keytable_length";
            this.lb_keytable_length.Size = new System.Drawing.Size(85, 25);
            this.lb_keytable_length.TabIndex = 93;
            this.lb_keytable_length.Text = "Length:";
            // 
            // lb_keytable_header
            // 
            this.lb_keytable_header.AutoSize = true;
            this.lb_keytable_header.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_keytable_header.Location = new System.Drawing.Point(12, 45);
            this.lb_keytable_header.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_keytable_header.Name = "lb_keytable_header";
            this.lb_keytable_header.Size = new System.Drawing.Size(89, 25);
            this.lb_keytable_header.TabIndex = 89;
            this.lb_keytable_header.Text = "Header:";
            // 
            // lb_file_type
            // 
            this.lb_file_type.AutoSize = true;
            this.lb_file_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_file_type.Location = new System.Drawing.Point(12, 22);
            this.lb_file_type.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_file_type.Name = "lb_file_type";
            this.lb_file_type.Size = new System.Drawing.Size(109, 25);
            this.lb_file_type.TabIndex = 93;
            this.lb_file_type.Text = "File Type:";
            // 
            // gb_file_up
            // 
            this.gb_file_up.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_file_up.Controls.Add(this.pictureBox2);
            this.gb_file_up.Controls.Add(this.bt_file_up_read);
            this.gb_file_up.Controls.Add(this.lb_file_up);
            this.gb_file_up.Controls.Add(this.tb_file_up);
            this.gb_file_up.Controls.Add(this.bt_file_up_open);
            this.gb_file_up.Location = new System.Drawing.Point(14, 288);
            this.gb_file_up.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_file_up.Name = "gb_file_up";
            this.gb_file_up.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_file_up.Size = new System.Drawing.Size(1072, 204);
            this.gb_file_up.TabIndex = 93;
            this.gb_file_up.TabStop = false;
            this.gb_file_up.Text = "Read from device";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::LorveRen.Properties.Resources.fileUpload;
            this.pictureBox2.Location = new System.Drawing.Point(10, 51);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(124, 87);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 94;
            this.pictureBox2.TabStop = false;
            // 
            // lb_file_up
            // 
            this.lb_file_up.AutoSize = true;
            this.lb_file_up.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_file_up.Location = new System.Drawing.Point(141, 51);
            this.lb_file_up.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_file_up.Name = "lb_file_up";
            this.lb_file_up.Size = new System.Drawing.Size(134, 25);
            this.lb_file_up.TabIndex = 89;
            this.lb_file_up.Text = "File (*.mwx):";
            // 
            // gb_file_down
            // 
            this.gb_file_down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_file_down.Controls.Add(this.pictureBox1);
            this.gb_file_down.Controls.Add(this.bt_file_down_write);
            this.gb_file_down.Controls.Add(this.lb_file_down);
            this.gb_file_down.Controls.Add(this.tb_file_down);
            this.gb_file_down.Controls.Add(this.bt_file_down_open);
            this.gb_file_down.Location = new System.Drawing.Point(14, 74);
            this.gb_file_down.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_file_down.Name = "gb_file_down";
            this.gb_file_down.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.gb_file_down.Size = new System.Drawing.Size(1072, 202);
            this.gb_file_down.TabIndex = 92;
            this.gb_file_down.TabStop = false;
            this.gb_file_down.Text = "Write to device";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LorveRen.Properties.Resources.fileDownload;
            this.pictureBox1.Location = new System.Drawing.Point(10, 50);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(124, 86);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 93;
            this.pictureBox1.TabStop = false;
            // 
            // lb_file_down
            // 
            this.lb_file_down.AutoSize = true;
            this.lb_file_down.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_file_down.Location = new System.Drawing.Point(146, 50);
            this.lb_file_down.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_file_down.Name = "lb_file_down";
            this.lb_file_down.Size = new System.Drawing.Size(134, 25);
            this.lb_file_down.TabIndex = 89;
            this.lb_file_down.Text = "File (*.mwx):";
            // 
            // tabDataMonitor
            // 
            this.tabDataMonitor.AutoScroll = true;
            this.tabDataMonitor.BackColor = System.Drawing.Color.White;
            this.tabDataMonitor.Controls.Add(this.cb_sendreceive_send);
            this.tabDataMonitor.Controls.Add(this.lb_senddata1);
            this.tabDataMonitor.Controls.Add(this.lb_senddata2);
            this.tabDataMonitor.Controls.Add(this.tv_sendreceive_send);
            this.tabDataMonitor.Controls.Add(this.bt_sendreceive_send);
            this.tabDataMonitor.Controls.Add(this.cb_datamonitor_transmitted);
            this.tabDataMonitor.Controls.Add(this.cb_datamonitor_received);
            this.tabDataMonitor.Controls.Add(this.tv_datamonitor);
            this.tabDataMonitor.Controls.Add(this.label18);
            this.tabDataMonitor.Controls.Add(this.cb_datamonitor);
            this.tabDataMonitor.Controls.Add(this.bt_datamonitor_clear);
            this.tabDataMonitor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabDataMonitor.Location = new System.Drawing.Point(4, 37);
            this.tabDataMonitor.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabDataMonitor.Name = "tabDataMonitor";
            this.tabDataMonitor.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabDataMonitor.Size = new System.Drawing.Size(1116, 695);
            this.tabDataMonitor.TabIndex = 5;
            this.tabDataMonitor.Text = "Data Monitor";
            // 
            // lb_senddata1
            // 
            this.lb_senddata1.AutoSize = true;
            this.lb_senddata1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_senddata1.Location = new System.Drawing.Point(6, 27);
            this.lb_senddata1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_senddata1.Name = "lb_senddata1";
            this.lb_senddata1.Size = new System.Drawing.Size(121, 25);
            this.lb_senddata1.TabIndex = 73;
            this.lb_senddata1.Text = "Send Data:";
            // 
            // lb_senddata2
            // 
            this.lb_senddata2.AutoSize = true;
            this.lb_senddata2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.lb_senddata2.Location = new System.Drawing.Point(453, 27);
            this.lb_senddata2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_senddata2.Name = "lb_senddata2";
            this.lb_senddata2.Size = new System.Drawing.Size(354, 25);
            this.lb_senddata2.TabIndex = 72;
            this.lb_senddata2.Text = "(e.g. Hex: \'ef2b\', Mixed: \'0x0dtest0x4d\')";
            // 
            // cb_datamonitor_transmitted
            // 
            this.cb_datamonitor_transmitted.AutoSize = true;
            this.cb_datamonitor_transmitted.Checked = true;
            this.cb_datamonitor_transmitted.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_datamonitor_transmitted.Location = new System.Drawing.Point(662, 153);
            this.cb_datamonitor_transmitted.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_datamonitor_transmitted.Name = "cb_datamonitor_transmitted";
            this.cb_datamonitor_transmitted.Size = new System.Drawing.Size(196, 29);
            this.cb_datamonitor_transmitted.TabIndex = 71;
            this.cb_datamonitor_transmitted.Text = "Show Transmitted";
            this.cb_datamonitor_transmitted.UseVisualStyleBackColor = true;
            // 
            // cb_datamonitor_received
            // 
            this.cb_datamonitor_received.AutoSize = true;
            this.cb_datamonitor_received.Checked = true;
            this.cb_datamonitor_received.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_datamonitor_received.Location = new System.Drawing.Point(458, 153);
            this.cb_datamonitor_received.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_datamonitor_received.Name = "cb_datamonitor_received";
            this.cb_datamonitor_received.Size = new System.Drawing.Size(174, 29);
            this.cb_datamonitor_received.TabIndex = 70;
            this.cb_datamonitor_received.Text = "Show Received";
            this.cb_datamonitor_received.UseVisualStyleBackColor = true;
            // 
            // tv_datamonitor
            // 
            this.tv_datamonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_datamonitor.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tv_datamonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv_datamonitor.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold);
            this.tv_datamonitor.ForeColor = System.Drawing.Color.Black;
            this.tv_datamonitor.Location = new System.Drawing.Point(14, 201);
            this.tv_datamonitor.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tv_datamonitor.Name = "tv_datamonitor";
            this.tv_datamonitor.ReadOnly = true;
            this.tv_datamonitor.Size = new System.Drawing.Size(1084, 474);
            this.tv_datamonitor.TabIndex = 38;
            this.tv_datamonitor.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(6, 154);
            this.label18.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(142, 25);
            this.label18.TabIndex = 29;
            this.label18.Text = "Data Monitor:";
            // 
            // tabLCD
            // 
            this.tabLCD.BackColor = System.Drawing.Color.White;
            this.tabLCD.Controls.Add(this.panel6);
            this.tabLCD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tabLCD.Location = new System.Drawing.Point(4, 37);
            this.tabLCD.Name = "tabLCD";
            this.tabLCD.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabLCD.Size = new System.Drawing.Size(1116, 695);
            this.tabLCD.TabIndex = 15;
            this.tabLCD.Text = "LCD Display";
            // 
            // panel6
            // 
            this.panel6.AutoScroll = true;
            this.panel6.Controls.Add(this.nm_LCD);
            this.panel6.Controls.Add(this.label53);
            this.panel6.Controls.Add(this.bt_LCD_text);
            this.panel6.Controls.Add(this.label50);
            this.panel6.Controls.Add(this.tb_LCD_text);
            this.panel6.Controls.Add(this.lb_lcd_brightness);
            this.panel6.Controls.Add(this.label52);
            this.panel6.Controls.Add(this.sl_lcd_brightness);
            this.panel6.Controls.Add(this.lb_lcd_contrast);
            this.panel6.Controls.Add(this.label51);
            this.panel6.Controls.Add(this.sl_lcd_contrast);
            this.panel6.Controls.Add(this.bt_LCD_clear);
            this.panel6.Controls.Add(this.bt_LCD_all);
            this.panel6.Controls.Add(this.bt_LCD_line2);
            this.panel6.Controls.Add(this.bt_LCD_line1);
            this.panel6.Controls.Add(this.label49);
            this.panel6.Controls.Add(this.tb_LCD_line2);
            this.panel6.Controls.Add(this.label48);
            this.panel6.Controls.Add(this.tb_LCD_line1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(4, 4);
            this.panel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1108, 687);
            this.panel6.TabIndex = 1;
            // 
            // nm_LCD
            // 
            this.nm_LCD.Location = new System.Drawing.Point(596, 141);
            this.nm_LCD.Maximum = new decimal(new int[] {
            103,
            0,
            0,
            0});
            this.nm_LCD.Name = "nm_LCD";
            this.nm_LCD.ReadOnly = true;
            this.nm_LCD.Size = new System.Drawing.Size(75, 30);
            this.nm_LCD.TabIndex = 83;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(458, 146);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(106, 25);
            this.label53.TabIndex = 82;
            this.label53.Text = "at position:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(18, 146);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(102, 25);
            this.label50.TabIndex = 80;
            this.label50.Text = "LCD Text:";
            // 
            // tb_LCD_text
            // 
            this.tb_LCD_text.Location = new System.Drawing.Point(177, 141);
            this.tb_LCD_text.Name = "tb_LCD_text";
            this.tb_LCD_text.Size = new System.Drawing.Size(271, 30);
            this.tb_LCD_text.TabIndex = 79;
            // 
            // lb_lcd_brightness
            // 
            this.lb_lcd_brightness.AutoSize = true;
            this.lb_lcd_brightness.ForeColor = System.Drawing.Color.Black;
            this.lb_lcd_brightness.Location = new System.Drawing.Point(675, 364);
            this.lb_lcd_brightness.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_lcd_brightness.Name = "lb_lcd_brightness";
            this.lb_lcd_brightness.Size = new System.Drawing.Size(23, 25);
            this.lb_lcd_brightness.TabIndex = 78;
            this.lb_lcd_brightness.Text = "8";
            this.lb_lcd_brightness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(18, 364);
            this.label52.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(168, 25);
            this.label52.TabIndex = 77;
            this.label52.Text = "LCD Brightness:";
            // 
            // lb_lcd_contrast
            // 
            this.lb_lcd_contrast.AutoSize = true;
            this.lb_lcd_contrast.ForeColor = System.Drawing.Color.Black;
            this.lb_lcd_contrast.Location = new System.Drawing.Point(675, 285);
            this.lb_lcd_contrast.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lb_lcd_contrast.Name = "lb_lcd_contrast";
            this.lb_lcd_contrast.Size = new System.Drawing.Size(34, 25);
            this.lb_lcd_contrast.TabIndex = 75;
            this.lb_lcd_contrast.Text = "40";
            this.lb_lcd_contrast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(18, 285);
            this.label51.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(147, 25);
            this.label51.TabIndex = 74;
            this.label51.Text = "LCD Contrast:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(18, 74);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(116, 25);
            this.label49.TabIndex = 68;
            this.label49.Text = "LCD Line 2:";
            // 
            // tb_LCD_line2
            // 
            this.tb_LCD_line2.Location = new System.Drawing.Point(177, 69);
            this.tb_LCD_line2.Name = "tb_LCD_line2";
            this.tb_LCD_line2.Size = new System.Drawing.Size(493, 30);
            this.tb_LCD_line2.TabIndex = 67;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(18, 20);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(116, 25);
            this.label48.TabIndex = 66;
            this.label48.Text = "LCD Line 1:";
            // 
            // tb_LCD_line1
            // 
            this.tb_LCD_line1.Location = new System.Drawing.Point(177, 15);
            this.tb_LCD_line1.Name = "tb_LCD_line1";
            this.tb_LCD_line1.Size = new System.Drawing.Size(493, 30);
            this.tb_LCD_line1.TabIndex = 65;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tv_status_time,
            this.tv_status_message,
            this.pb_status});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 936);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 32, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1164, 32);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tv_status_time
            // 
            this.tv_status_time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.tv_status_time.Name = "tv_status_time";
            this.tv_status_time.Size = new System.Drawing.Size(179, 25);
            this.tv_status_time.Text = "toolStripStatusLabel1";
            this.tv_status_time.ToolTipText = "Timestamp of the last status message";
            // 
            // tv_status_message
            // 
            this.tv_status_message.ForeColor = System.Drawing.Color.Black;
            this.tv_status_message.Name = "tv_status_message";
            this.tv_status_message.Size = new System.Drawing.Size(179, 25);
            this.tv_status_message.Text = "toolStripStatusLabel1";
            this.tv_status_message.ToolTipText = "Last status message";
            // 
            // pb_status
            // 
            this.pb_status.MarqueeAnimationSpeed = 30;
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(225, 22);
            this.pb_status.Step = 5;
            this.pb_status.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pb_status.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 25);
            this.label1.TabIndex = 63;
            this.label1.Text = "Device: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(28, 82);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 25);
            this.label2.TabIndex = 64;
            this.label2.Text = "Vendor ID: ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(28, 110);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 25);
            this.label7.TabIndex = 65;
            this.label7.Text = "Product ID: ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(28, 136);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(143, 25);
            this.label8.TabIndex = 66;
            this.label8.Text = "Usage Page: ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(292, 82);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 25);
            this.label9.TabIndex = 71;
            this.label9.Text = "Info: ";
            // 
            // iv_device
            // 
            this.iv_device.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iv_device.BackColor = System.Drawing.Color.Transparent;
            this.iv_device.Image = global::LorveRen.Properties.Resources.mci128;
            this.iv_device.Location = new System.Drawing.Point(831, 82);
            this.iv_device.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.iv_device.Name = "iv_device";
            this.iv_device.Size = new System.Drawing.Size(314, 81);
            this.iv_device.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iv_device.TabIndex = 5;
            this.iv_device.TabStop = false;
            // 
            // Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
            this.ClientSize = new System.Drawing.Size(1164, 968);
            this.Controls.Add(this.tv_device_versionstring);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tv_device_opened);
            this.Controls.Add(this.tv_device_vendorID);
            this.Controls.Add(this.tv_device_productID);
            this.Controls.Add(this.tv_device_usagepage);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iv_device);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "Device";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Device";
            this.tabSound.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound_example)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound3_frequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound2_volumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound2_frequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound1_volumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound1_frequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_sound3_volumen)).EndInit();
            this.tabModules.ResumeLayout(false);
            this.tabModules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_keylock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iv_poskey)).EndInit();
            this.tabBacklight.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_level_temp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_timeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_backlight_level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_modules_tco_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_lcd_brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sl_lcd_contrast)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabLED.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedScroll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedCaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivLedAccept)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabMSR.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabOCR.ResumeLayout(false);
            this.pan_OCR.ResumeLayout(false);
            this.pan_OCR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_ocr_passport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iv_ocr_face)).EndInit();
            this.tabRFID.ResumeLayout(false);
            this.tabBarcode.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tabAUX.ResumeLayout(false);
            this.tabAUX.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabTCO.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabKeytable.ResumeLayout(false);
            this.tabKeytable.PerformLayout();
            this.gb_keytable.ResumeLayout(false);
            this.gb_keytable.PerformLayout();
            this.gb_file_up.ResumeLayout(false);
            this.gb_file_up.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.gb_file_down.ResumeLayout(false);
            this.gb_file_down.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabDataMonitor.ResumeLayout(false);
            this.tabDataMonitor.PerformLayout();
            this.tabLCD.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_LCD)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iv_device)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
