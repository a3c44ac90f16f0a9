/*
 * Runs the device tab of the main window. It sets up logging from the library's stored log
 * settings, lists connected devices as check boxes, and opens the checked devices either as tab
 * pages or as separate windows. The constructor wires the shared MainWindow controls to OnClick,
 * OnTextChanged and OnCheckedChange, starts logging if a log file is already set, and then calls
 * UpdateDeviceList. UpdateDeviceList reads the device list on a BackgroundWorker. When that read
 * completes, it closes the tabs and windows whose device is gone and rebuilds the check boxes.
 * Both the Open button and a double click on a box go through open, which keeps
 * GUI.liOpenedDevices and liWindows in step with the views it creates, as do the close handlers it
 * attaches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALLARIA;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Threading;

namespace LorveRen
{
    public class TabDevice
    {
        #region ----- Constructors -----

        /// <summary>
        /// Initializes interface of device tab page
        /// </summary>
        public TabDevice(MainWindow ParentGUI)
        {
            // GUI is stored first because the rest of the constructor and every handler reach the
            // controls through it.
            GUI = ParentGUI;
            GUI.bt_device_open.Click += new System.EventHandler(OnClick);
            GUI.bt_device_logfile.Click += new System.EventHandler(OnClick);
            GUI.tv_device_logfile.TextChanged += new System.EventHandler(OnTextChanged);
            GUI.cb_device_all.CheckedChanged += new System.EventHandler(OnCheckedChange);
            GUI.iv_tabs.Click += new System.EventHandler(OnClick);
            GUI.iv_windows.Click += new System.EventHandler(OnClick);
            // An empty string from GetLogFile means no log file is set, which selects the
            // default-path branch below instead of starting logging.
            GUI.LOG_FILE = GUI.mGALLARIA.GetLogFile();
            GUI.tv_device_logfile.Text = GUI.LOG_FILE;
            GUI.toolTip1.SetToolTip(GUI.tv_device_logfile, GUI.tv_device_logfile.Text);

            int LoggingLevel = GUI.mGALLARIA.GetLogLevel();
            GUI.cb_log_append.Checked = GUI.mGALLARIA.GetLogFileAppend();
            // Library log levels 7, 15, 31 and 63 map to combo indexes 1 to 4; any other stored
            // value, for example 5, shows index 0.
            switch (LoggingLevel)
            {
                case 7:
                    GUI.cb_loglevel.SelectedIndex = 1;
                    break;
                case 15:
                    GUI.cb_loglevel.SelectedIndex = 2;
                    break;
                case 31:
                    GUI.cb_loglevel.SelectedIndex = 3;
                    break;
                case 63:
                    GUI.cb_loglevel.SelectedIndex = 4;
                    break;
                default:
                    GUI.cb_loglevel.SelectedIndex = 0;
                    break;
            }

            // When GetLogFile returns a path, logging starts at once and, if it starts, the log
            // settings are locked, as in OnCheckedChange when logging is switched on.
            if (!GUI.LOG_FILE.Equals(""))
            {
                LoggingLevel = 0;
                // This is the inverse of the mapping above, and OnCheckedChange repeats it, so
                // both copies must change together. Index 0 maps to level 3, so a stored level of
                // 5 is shown as index 0 and logging restarts at level 3.
                switch (GUI.cb_loglevel.SelectedIndex)
                {
                    case 1:
                        LoggingLevel = 7;
                        break;
                    case 2:
                        LoggingLevel = 15;
                        break;
                    case 3:
                        LoggingLevel = 31;
                        break;
                    case 4:
                        LoggingLevel = 63;
                        break;
                    default:
                        LoggingLevel = 3;
                        break;
                }
                // bt_logging shows whether StartLog succeeded, and the settings controls below are
                // locked only in that case.
                GUI.bt_logging.Checked = GUI.mGALLARIA.StartLog(GUI.LOG_FILE, GUI.cb_log_append.Checked, LoggingLevel) == ErrorStatus.Succeeded;
                GUI.tv_device_logfile.Enabled = !GUI.bt_logging.Checked;
                GUI.bt_device_logfile.Enabled = !GUI.bt_logging.Checked;
                GUI.cb_log_append.Enabled = !GUI.bt_logging.Checked;
                GUI.cb_loglevel.Enabled = !GUI.bt_logging.Checked;
            }
            else
            {
                // Only the path is set here: logging stays off until the user switches it on, and
                // it then uses this default file in the application's base directory.
                GUI.LOG_FILE = AppDomain.CurrentDomain.BaseDirectory + "PKTUSB_LogFile.txt";
                GUI.tv_device_logfile.Text = GUI.LOG_FILE;
                GUI.toolTip1.SetToolTip(GUI.tv_device_logfile, GUI.tv_device_logfile.Text);
            }
            // The handler is attached only after bt_logging's initial state has been set, so that
            // state is never handled by OnCheckedChange as a user toggle.
            GUI.bt_logging.OnChanged += new System.EventHandler(OnCheckedChange);
            // Starts the first device scan; the call returns before the scan has finished.
            UpdateDeviceList();
        }

        #endregion

        #region ----- Private members -----

        // parent window
        public MainWindow GUI;

        /// <summary>
        /// When this is true, the next scan reads ConnectedDevices one extra time before the
        /// delayed read, and the flag is then cleared.
        /// </summary>
        private bool WORKAROUND_SN;

        // windows containing the opened devices
        private List<Device> liWindows = new List<Device>();

        #endregion

        #region ----- Private methods -----

        /// <summary>
        /// Eventhandler for interface elements
        /// </summary>
        private void OnClick(object sender, EventArgs arguments)
        {
            // The handler dispatches by comparing sender with each control. Whichever branch runs,
            // the finally block restores the cursor and clears the All box, even when opening a
            // device throws.
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_device_open))
                { // Open button pressed
                    // Each checked and enabled box is opened. Disabled boxes stand for devices
                    // that are already open, so they are skipped. opened is passed by ref so that
                    // open can count successes and cascade new windows.
                    int opened = 0;
                    foreach (Control c in GUI.pn_device_connected.Controls)
                    {
                        DeviceCheckBox chb = c as DeviceCheckBox;
                        if ((chb != null) && (chb.Checked) && (chb.Enabled))
                        {
                            open(ref opened, chb.Device.DevicePath);
                        }
                    }
                    // For example, with two boxes checked and both OpenDevice calls succeeding,
                    // the message is "2 Device(s) opened"; if every OpenDevice call returns null,
                    // it is "No device opened".
                    if (opened > 0)
                    {
                        ShowMessage(opened.ToString() + " Device(s) opened", false);
                    }
                    else
                    {
                        ShowMessage("No device opened", false);
                    }
                }
                else if (sender.Equals(GUI.bt_device_logfile))
                { // File> button clicked
                    OpenFileDialog dlgLogFile = new OpenFileDialog();
                    dlgLogFile.Title = "Select Log File";
                    dlgLogFile.Filter = "TXT files|*.txt";
                    // The dialog starts in the folder of the current log file, when the box names one.
                    DirectoryInfo logFolder = String.IsNullOrWhiteSpace(GUI.LOG_FILE) ? null : Directory.GetParent(GUI.LOG_FILE);
                    // Directory.GetParent returns null for a root path, so the dialog keeps its
                    // own default folder in that case.
                    if (logFolder != null)
                        dlgLogFile.InitialDirectory = logFolder.FullName;
                    if (dlgLogFile.ShowDialog() == DialogResult.OK)
                    {
                        // Setting Text raises TextChanged, so OnTextChanged copies the chosen path
                        // into GUI.LOG_FILE; this branch does not set that field itself.
                        GUI.tv_device_logfile.Text = dlgLogFile.FileName;
                        GUI.toolTip1.SetToolTip(GUI.tv_device_logfile, GUI.tv_device_logfile.Text);
                        ShowMessage("Log file changed (" + GUI.tv_device_logfile.Text + ")", false);
                    }
                }
                else if (sender.Equals(GUI.iv_tabs))
                { // tabs- logo clicked - activate option
                    // The logo clicks only select a radio button; open later reads rb_device_tab
                    // to decide between a tab page and a window.
                    GUI.rb_device_tab.Checked = true;
                }
                else if (sender.Equals(GUI.iv_windows))
                { // windows logo clicked - activate option
                    GUI.rb_device_window.Checked = true;
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
                // If All was checked, unchecking it raises CheckedChanged. OnCheckedChange then
                // unchecks every enabled device box, so a finished Open leaves no selection
                // behind.
                GUI.cb_device_all.Checked = false;
            }
        }

        /// <summary>
        /// Eventhandler for text events
        /// </summary>
        private void OnTextChanged(object sender, EventArgs arguments)
        {
            if (sender.Equals(GUI.tv_device_logfile))
            { // Log file changed - update log file
                // LOG_FILE is the path StartLog uses the next time logging is switched on. The
                // text box is disabled while logging runs, so a change can only happen while
                // logging is off.
                GUI.LOG_FILE = GUI.tv_device_logfile.Text;
                GUI.toolTip1.SetToolTip(GUI.tv_device_logfile, GUI.tv_device_logfile.Text);
                ShowMessage("Log file changed (" + GUI.LOG_FILE + ")", false);
            }
        }

        /// <summary>
        /// Eventhandler for changing checked state for main logging and "All" checkbuttons
        /// </summary>
        private void OnCheckedChange(object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_logging))
                { // Logging checkbutton changed - start/stop logging
                    // Logging cannot run without the library object, so the button is forced back
                    // to unchecked.
                    if (GUI.mGALLARIA != null)
                    {
                        if (GUI.bt_logging.Checked)
                        {
                            int LoggingLevel = 0;
                            // Same index-to-level mapping as in the constructor: indexes 1 to 4
                            // give 7, 15, 31 and 63, and any other index gives 3.
                            switch (GUI.cb_loglevel.SelectedIndex)
                            {
                                case 1:
                                    LoggingLevel = 7;
                                    break;
                                case 2:
                                    LoggingLevel = 15;
                                    break;
                                case 3:
                                    LoggingLevel = 31;
                                    break;
                                case 4:
                                    LoggingLevel = 63;
                                    break;
                                default:
                                    LoggingLevel = 3;
                                    break;
                            }
                            if (GUI.mGALLARIA.StartLog(GUI.LOG_FILE, GUI.cb_log_append.Checked, LoggingLevel) == ErrorStatus.Succeeded)
                            {
                                ShowMessage("Logging activated", false);
                            }
                            else
                            {
                                ShowMessage("Activate logging failed", false);
                                GUI.bt_logging.Checked = false;
                            }
                        }
                        else
                        {
                            GUI.mGALLARIA.StopLog();
                            ShowMessage("Logging deactivated", false);
                        }
                        // Log settings can be edited only while logging is off, so the file,
                        // append flag and level cannot change under a running log; a refused
                        // start leaves them editable.
                        GUI.tv_device_logfile.Enabled = !GUI.bt_logging.Checked;
                        GUI.bt_device_logfile.Enabled = !GUI.bt_logging.Checked;
                        GUI.cb_log_append.Enabled = !GUI.bt_logging.Checked;
                        GUI.cb_loglevel.Enabled = !GUI.bt_logging.Checked;
                    }
                    else
                    {
                        GUI.bt_logging.Checked = false;
                    }
                }
                else if (sender.Equals(GUI.cb_device_all))
                { // "All" checkbutton changed - (un)check all device checkbuttons
                    // Only enabled boxes follow All. Devices that are already open stay checked
                    // and disabled.
                    foreach (Control c in GUI.pn_device_connected.Controls)
                    {
                        DeviceCheckBox chb = c as DeviceCheckBox;
                        if ((chb != null) && (chb.Enabled))
                        {
                            chb.Checked = GUI.cb_device_all.Checked;
                        }
                    }
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the text of the selected device
        /// </summary>
        private string GetSelectedDevice()
        {
            // Returns the text of the first checked box in panel order, disabled boxes included.
            // It returns null when no box is checked, or when reading the panel throws, in which
            // case the exception text is also shown.
            try
            {
                foreach (Control c in GUI.pn_device_connected.Controls)
                { // iterate through device buttons and return text for button that is checked
                    DeviceCheckBox chb = c as DeviceCheckBox;
                    if ((chb != null) && (chb.Checked))
                    {
                        return chb.Text;
                    }
                }
                return null;
            }
            catch (Exception exc)
            {
                ShowMessage("GetSelectedDevice(): " + exc.ToString(), false);
                return null;
            }
        }

        /// <summary>
        /// Updates the device list
        /// </summary>
        public void UpdateDeviceList()
        {
            try
            {
                // True asks the main window to show its progress bar during the search.
                ShowMessage("Searching for ObreLio devices...", true);
                // Open stays disabled until a box's CheckedChanged handler counts at least one
                // selection.
                GUI.bt_device_open.Enabled = false;
                GUI.toolTip1.SetToolTip(GUI.bt_device_open, "Select devices to open");

                BackgroundWorker backgroundWorker = new BackgroundWorker();

                backgroundWorker.WorkerReportsProgress=true;
                // DoWork runs on a thread-pool thread, so this delegate touches only the library
                // and GUI.liDevices, not any control.
                backgroundWorker.DoWork += delegate (object o, DoWorkEventArgs args)
                {
                    if (WORKAROUND_SN)
                    {
                        GUI.liDevices = GUI.mGALLARIA.ConnectedDevices;
                        WORKAROUND_SN = false;
                    }
                    // Waits 250 ms before the device list is read.
                    Thread.Sleep(250);
                    GUI.liDevices = GUI.mGALLARIA.ConnectedDevices;
                };
                
                

                // BackgroundWorker raises RunWorkerCompleted through the synchronization context
                // of the thread that started it. When UpdateDeviceList is called from the UI
                // thread, the controls can therefore be changed here.
                backgroundWorker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
                    {
                        // The old check boxes are removed; they are rebuilt below from the fresh
                        // GUI.liDevices.
                        GUI.pn_device_connected.Controls.Clear();

                        // Delete TabPages with disconnected devices
                        int devicesFound = GUI.mGALLARIA.NumberOfConnectedDevices;
                        ShowMessage(devicesFound.ToString() + " devices found", false);
                        // A tab page is kept if its device path is still listed or its device is
                        // in bootloader mode. Otherwise the device and its view are closed, the
                        // page is removed, and its info is dropped from liOpenedDevices.
                        foreach (DeviceTabPage tp in GUI.tabControl.TabPages)
                        {
                            bool found = false;
                            if (tp.DeviceView.PKT_Device != null)
                            {
                                foreach (GALLARIA_Class.DeviceInfo di in GUI.liDevices)
                                {
                                    if (di.DevicePath.Equals(tp.DeviceView.PKT_Device.DevicePath))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (tp.DeviceView.PKT_Device.IsBootloaderActive)
                                {
                                    found = true;
                                }
                                if (!found)
                                {
                                    tp.DeviceView.PKT_Device.Close();
                                    tp.DeviceView.Close();
                                    GUI.tabControl.TabPages.Remove(tp);
                                    GUI.liOpenedDevices.Remove(tp.DeviceView.PKT_Device.Information);
                                }
                            }
                        }

                        // Delete Windows with disconnected devices
                        List<Device> toRemove = new List<Device>();
                        // Vanished windows are first collected into toRemove, because removing
                        // items from liWindows inside a foreach over liWindows would throw
                        // InvalidOperationException.
                        foreach (Device window in liWindows)
                        {
                            bool found = false;
                            if (window.PKT_Device != null)
                            {
                                foreach (GALLARIA_Class.DeviceInfo di in GUI.liDevices)
                                {
                                    if (di.DevicePath.Equals(window.PKT_Device.DevicePath))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (window.PKT_Device.IsBootloaderActive)
                                {
                                    found = true;
                                }
                                if (!found)
                                {
                                    toRemove.Add(window);
                                }
                            }
                        }
                        // For each vanished window: the device is closed, then the form is closed,
                        // and then the window and its device info are removed from both lists.
                        foreach (Device window in toRemove)
                        {
                            window.PKT_Device.Close();
                            window.Close();
                            liWindows.Remove(window);
                            GUI.liOpenedDevices.Remove(window.PKT_Device.Information);
                        }

                        // Build the list of devices
                        int PositionY = 10;
                        // One check box is created per DeviceInfo, stacked from y = 10. For
                        // example, boxes 24 pixels high are placed at 10, 34 and 58.
                        foreach (GALLARIA_Class.DeviceInfo devInfo in GUI.liDevices)
                        {
                            try
                            {
                                // create new checkbutton
                                DeviceCheckBox chbDevice = new DeviceCheckBox(this, devInfo);
                                chbDevice.Location = new Point(10, PositionY);
                                PositionY += chbDevice.Size.Height;
                                // Devices that are already open are shown checked but disabled, so
                                // Open, All and the selection count all ignore them.
                                chbDevice.Enabled = !devInfo.IsOpened;
                                chbDevice.Checked = devInfo.IsOpened;
                                // Every change recounts the checked and enabled boxes to enable
                                // Open and set its tooltip. For example, two selected boxes give
                                // "Open selected Device(s) [2]".
                                chbDevice.CheckedChanged += delegate(object sender, EventArgs e)
                                {
                                    int selectedDevices = 0;
                                    foreach (Control c in GUI.pn_device_connected.Controls)
                                    {
                                        DeviceCheckBox ch = c as DeviceCheckBox;
                                        if ((ch != null) && (ch.Checked) && (ch.Enabled))
                                        {
                                            selectedDevices++;
                                        }
                                    }
                                    if (selectedDevices > 0)
                                    {
                                        GUI.bt_device_open.Enabled = true;
                                        GUI.toolTip1.SetToolTip(GUI.bt_device_open, "Open selected Device(s) [" + selectedDevices.ToString() + "]");
                                    }
                                    else
                                    {
                                        GUI.bt_device_open.Enabled = false;
                                        GUI.toolTip1.SetToolTip(GUI.bt_device_open, "Select devices to open");
                                    }
                                };
                                // Double-click detection: first marks a pending click, and the 750
                                // ms System.Timers.Timer clears it on Elapsed. Elapsed runs on a
                                // thread-pool thread and repeats by default. A second click while
                                // first is still set opens the device; a click after the timer has
                                // cleared the flag starts a new pair.
                                bool first = false;
                                System.Timers.Timer myTimer = new System.Timers.Timer(750);
                                myTimer.Elapsed += delegate(object obj, System.Timers.ElapsedEventArgs eea)
                                {
                                    first = false;
                                };
                                // The timer is enabled as soon as the box is built, so it ticks
                                // from then on, whether or not the box has been clicked.
                                myTimer.Enabled = true;
                                chbDevice.Click += delegate(Object ob, EventArgs ev)
                                {
                                    if (!first)
                                    {
                                        first = true;
                                        myTimer.Start();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            GUI.Cursor = Cursors.WaitCursor;
                                            first = false;
                                            myTimer.Stop();
                                            // The box is checked so that it counts as selected.
                                            // opened starts at 0 here, so a window opened this way
                                            // is always placed at (375, 75).
                                            chbDevice.Checked = true;
                                            int opened = 0;
                                            open(ref opened, chbDevice.Device.DevicePath);
                                        }
                                        finally
                                        {
                                            GUI.Cursor = Cursors.Default;
                                        }
                                    }
                                };
                                // add checkbutton to devicelist
                                GUI.pn_device_connected.Controls.Add(chbDevice);
                            }
                            catch (Exception exc)
                            {
                                // If building one box fails, the error is shown in a message box
                                // and the loop moves on to the next device.
                                MessageBox.Show(exc.ToString());
                            }
                        }
                    };
                    // Returns at once; the list is rebuilt later, in the completion handler.
                    backgroundWorker.RunWorkerAsync();
            }
            catch (Exception exc)
            {
                // Only errors raised while setting up and starting the worker reach this catch,
                // because the completion handler runs after UpdateDeviceList has returned.
                ShowMessage("UpdateDeviceList(): " + exc.ToString(), false);
            }
            finally
            {
                // Runs right after the worker starts, not after the scan has finished.
                GUI.ActiveControl = null;
            }
        }

        /// <summary>
        /// Opens every listed device whose DevicePath equals pth. Each success increments opened,
        /// adds the DeviceInfo to GUI.liOpenedDevices, and creates a tab page or a window according
        /// to rb_device_tab.
        /// </summary>
        private void open(ref int opened, string pth)
        {
            foreach (GALLARIA_Class.DeviceInfo d in GUI.liDevices)
            {
                if (d.DevicePath.Equals(pth))
                {
                    USB_Device device = GUI.mGALLARIA.OpenDevice(d);
                    // A null from OpenDevice means the open failed: nothing is counted, listed or
                    // shown.
                    if (device != null)
                    {
                        opened++;
                        GUI.liOpenedDevices.Add(d);
                        if (GUI.rb_device_tab.Checked)
                        {
                            DeviceTabPage tabPage = new DeviceTabPage(GUI, device);
                            // When the tab's view closes, the first liOpenedDevices entry with the
                            // same path is removed, and then the page is removed.
                            tabPage.DeviceView.FormClosed += new FormClosedEventHandler(delegate(object o, FormClosedEventArgs e)
                            {
                                GALLARIA_Class.DeviceInfo ddi = null;
                                foreach (GALLARIA_Class.DeviceInfo di in GUI.liOpenedDevices)
                                {
                                    if (di.DevicePath.Equals((o as Device).PKT_Device.DevicePath))
                                    {
                                        ddi = di;
                                        break;
                                    }
                                }
                                if (ddi != null) GUI.liOpenedDevices.Remove(ddi);

                                GUI.tabControl.TabPages.Remove(tabPage);
                            });
                            GUI.tabControl.TabPages.Add(tabPage);
                            GUI.tabControl.SelectedTab = tabPage;
                        }
                        else
                        {
                            Device dev = new Device(GUI, device);
                            // Windows cascade by count. opened has already been incremented, so
                            // the first window goes to (375, 75) and the second to (400, 100).
                            dev.Location = new Point(350 + 25 * opened, 50 + 25 * opened);
                            // When the window closes, its device is closed and the window and its
                            // matching liOpenedDevices entry are removed.
                            dev.FormClosed += new FormClosedEventHandler(delegate(object o, FormClosedEventArgs e)
                            {
                                (o as Device).PKT_Device.Close();
                                liWindows.Remove(o as Device);
                                GALLARIA_Class.DeviceInfo ddi = null;
                                foreach (GALLARIA_Class.DeviceInfo di in GUI.liOpenedDevices)
                                {
                                    if (di.DevicePath.Equals((o as Device).PKT_Device.DevicePath))
                                    {
                                        ddi = di;
                                        break;
                                    }
                                }
                                if (ddi != null) GUI.liOpenedDevices.Remove(ddi);
                            });
                            dev.Show();
                            // The window is added to liWindows so that UpdateDeviceList can close
                            // it if its device disappears.
                            liWindows.Add(dev);
                            dev.WindowState = FormWindowState.Normal;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Show given message in user console
        /// </summary>
        private void ShowMessage(string msg, bool progressbar)
        {
            GUI.ShowMessage(msg, progressbar);
        }

        #endregion
    }
}
