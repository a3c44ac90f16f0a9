/*
 * Builds the main form's controls in code, creates the device library object and a TabDevice bound
 * to this form, and paints the background as a top-to-bottom gradient between the two shared
 * colours. Device status changes raised by the library are posted to the UI thread, where
 * TabDevice rebuilds the device list. ShowMessage puts a timestamped text and an optional marquee
 * bar in the status strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GALLARIA;
using GALLARIA.EventArguments;

namespace LorveRen
{
    /// <summary>
    /// The device tool's main window: the connected devices on the left with the open and logging
    /// controls, the opened devices in tabs (or in windows of their own) on the right.
    /// </summary>
    public class MainWindow : Form
    {
        /// <summary>
        /// Public and static so other forms, such as BoardingPass, use the same foreground colour.
        /// </summary>
        public static Color clObvizaOrig = Color.FromArgb(79, 124, 147);
        public static Color clObvizaEnd = Color.FromArgb(226, 236, 242);

        public GALLARIA_Class mGALLARIA;
        public List<GALLARIA_Class.DeviceInfo> liDevices = new List<GALLARIA_Class.DeviceInfo>();
        public List<GALLARIA_Class.DeviceInfo> liOpenedDevices = new List<GALLARIA_Class.DeviceInfo>();
        public string LOG_FILE = "";
        public TabDevice TabDevice;

        public DeviceTabControl tabControl;
        public Panel pn_device_connected;
        public Button bt_device_open;
        public Button bt_device_logfile;
        public TextBox tv_device_logfile;
        public CheckBox cb_device_all;
        public CheckBox cb_log_append;
        public ComboBox cb_loglevel;
        public OnOffButton bt_logging;
        public RadioButton rb_device_tab;
        public RadioButton rb_device_window;
        public PictureBox iv_tabs;
        public PictureBox iv_windows;
        public ToolTip toolTip1;
        public ToolStripStatusLabel tv_status_time;
        public ToolStripStatusLabel tv_status_message;
        public ToolStripProgressBar pb_status;

        public MainWindow()
        {
            InitializeComponent();
            mGALLARIA = new GALLARIA_Class(null);
            // TabDevice is assigned before the status handler below is subscribed, since that
            // handler calls into it.
            TabDevice = new TabDevice(this);
            // Device events come from the device library's thread; the list is rebuilt on the UI
            // thread.
            mGALLARIA.OnDeviceStatusChanged += (object o, OnDeviceStatusChanged e) =>
            {
                try
                {
                    // BeginInvoke needs a window handle, so events arriving before the handle
                    // exists are dropped rather than queued.
                    if (IsHandleCreated)
                        BeginInvoke((MethodInvoker)TabDevice.UpdateDeviceList);
                }
                // the window may be closing
                catch (InvalidOperationException) { }
            };
            // An angle of 90 runs the gradient downward, from clObvizaOrig at the top to
            // clObvizaEnd at the bottom; the whole form size is used, so the brush covers the
            // client area.
            Paint += (object o, PaintEventArgs e) => PaintGradient(o, e, clObvizaOrig, clObvizaEnd, 90, Width, Height);
        }

        /// <summary>
        /// Creates and places every control and assigns the public fields, so it has to run before
        /// anything that uses them.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "LorveRen";
            ClientSize = new Size(1100, 720);
            MinimumSize = new Size(800, 560);
            Font = new Font(FontFamily.GenericSansSerif, 9F);
            ForeColor = clObvizaOrig;
            toolTip1 = new ToolTip();

            tabControl = new DeviceTabControl(this);

            Panel left = new Panel { Dock = DockStyle.Left, Width = 300, BackColor = Color.Transparent };
            left.Controls.Add(new Label { Text = "Connected devices", Location = new Point(10, 10), AutoSize = true, ForeColor = Color.White });
            pn_device_connected = new Panel { Location = new Point(10, 32), Size = new Size(280, 260), AutoScroll = true, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
            cb_device_all = new CheckBox { Text = "All", Location = new Point(10, 300), AutoSize = true };
            bt_device_open = new Button { Text = "Open", Location = new Point(200, 296), Size = new Size(90, 28) };
            rb_device_tab = new RadioButton { Text = "Tabs", Location = new Point(10, 336), AutoSize = true, Checked = true };
            iv_tabs = new PictureBox { Location = new Point(80, 334), Size = new Size(24, 24), Image = Properties.Resources.fileDownload };
            rb_device_window = new RadioButton { Text = "Windows", Location = new Point(130, 336), AutoSize = true };
            iv_windows = new PictureBox { Location = new Point(220, 334), Size = new Size(24, 24), Image = Properties.Resources.fileUpload };
            left.Controls.AddRange(new Control[] { pn_device_connected, cb_device_all, bt_device_open, rb_device_tab, iv_tabs, rb_device_window, iv_windows });

            GroupBox logging = new GroupBox { Text = "Logging", Location = new Point(10, 372), Size = new Size(280, 150), BackColor = Color.Transparent };
            tv_device_logfile = new TextBox { Location = new Point(10, 24), Size = new Size(190, 24) };
            bt_device_logfile = new Button { Text = "File...", Location = new Point(206, 22), Size = new Size(64, 28) };
            cb_loglevel = new ComboBox { Location = new Point(10, 60), Size = new Size(260, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            // Index 0 is the plain level (3); the others are the levels TabDevice maps, 7 to 63.
            cb_loglevel.Items.AddRange(new object[] { "Errors and info", "Level 7", "Level 15", "Level 31", "Level 63 (all data)" });
            cb_log_append = new CheckBox { Text = "Append", Location = new Point(10, 100), AutoSize = true };
            bt_logging = new OnOffButton { Location = new Point(200, 96), Size = new Size(70, 30) };
            logging.Controls.AddRange(new Control[] { tv_device_logfile, bt_device_logfile, cb_loglevel, cb_log_append, bt_logging });
            left.Controls.Add(logging);

            StatusStrip status = new StatusStrip();
            tv_status_time = new ToolStripStatusLabel();
            tv_status_message = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            pb_status = new ToolStripProgressBar { Style = ProgressBarStyle.Marquee, Visible = false };
            status.Items.AddRange(new ToolStripItem[] { tv_status_time, tv_status_message, pb_status });

            // The filling control goes first so that the docked panel and status strip keep their
            // room.
            Controls.Add(tabControl);
            Controls.Add(left);
            Controls.Add(status);
        }

        /// <summary>
        /// Shows a message with its time in the status strip, with the busy bar while progress is
        /// true.
        /// </summary>
        public void ShowMessage(string text, bool progress)
        {
            tv_status_time.Text = Converts.getTimestamp();
            tv_status_message.Text = text;
            pb_status.Visible = progress;
        }

        /// <summary>
        /// Paints the window's background as a gradient from one colour to the other at the given
        /// angle.
        /// </summary>
        public static void PaintGradient(object sender, PaintEventArgs e, Color from, Color to, float angle, int width, int height)
        {
            // LinearGradientBrush rejects an empty rectangle, so nothing is painted when either
            // side is zero or less.
            if (width <= 0 || height <= 0)
                return;
            // The brush is disposed at the end of each paint, so no drawing object outlives the
            // call.
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), from, to, angle))
                e.Graphics.FillRectangle(brush, 0, 0, width, height);
        }
    }
}
