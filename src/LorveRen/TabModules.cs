/*
 * Runs the modules tab of a device window. It sends easy layer, FN layer, key lock and FAT finger
 * alarm settings to GUI.PKT_Device and reads the key lock position, showing a message for each
 * result. The constructor fills the easy layer list and sets the initial check states before
 * attaching handlers, so those initial states are not sent. All actions go through OnClick, which
 * dispatches on sender. FillPOSkey and SetKeyLockPos only change the displayed key text and
 * images; OnClick also calls SetKeyLockPos after a successful position read.
 */
using System;
using System.Windows.Forms;
using GALLARIA;
using LorveRen.Properties;
using System.Drawing;

namespace LorveRen
{
    public class TabModules
    {
        #region ----- Constructors -----

        /// <summary>
        /// Initializes interface of modules tab page
        /// </summary>
        public TabModules(Device ParentGUI)
        {
            GUI = ParentGUI;
            GUI.cb_modules_easy.Items.Clear();
            // Items "0" to "127" are added in order, so SelectedIndex equals the layer number.
            for (int i = 0; i < 128; i++)
            {
                GUI.cb_modules_easy.Items.Add(i.ToString());
            }
            // Layer 0 is preselected; nothing is sent until the button is pressed.
            GUI.cb_modules_easy.SelectedIndex = 0;
            // Both buttons are checked before their OnChanged handlers are attached, so these
            // initial states are not sent to the device.
            GUI.bt_modules_fatfinger.Checked = true;
            GUI.bt_modules_keylock.Checked = true;

            GUI.bt_modules_easy.Click += new System.EventHandler(OnClick);
            GUI.bt_modules_fnlayer.OnChanged += new System.EventHandler(OnClick);
            GUI.bt_module_keylock_read.Click+=new EventHandler(OnClick);
            GUI.bt_modules_keylock.OnChanged+=new EventHandler(OnClick);
            GUI.bt_modules_fatfinger.OnChanged += new EventHandler(OnClick);           
        }

        #endregion

        #region ----- Private members -----

        // parent window
        private Device GUI;

        #endregion

        #region ----- Private methods -----

        /// <summary>
        /// Fills POS key text box with specified key and changes POS key status image accordingly
        /// </summary>
        public void FillPOSkey(string key, bool status)
        {
            GUI.tb_modules_poskey.Text = key;
            // True shows the pressed image and false the released image.
            if (status)
            {
                GUI.iv_poskey.Image = Resources.pos_pressed;
            }
            else
            {
                GUI.iv_poskey.Image = Resources.pos_released;
            }
        }

        /// <summary>
        /// Sets key lock image according to the given position
        /// </summary>
        public void SetKeyLockPos(int pos)
        {
            // Positions 1 to 4 each have their own image; 0 and any other value show keylock0.
            switch (pos)
            {
                case 1: GUI.iv_keylock.Image = Resources.keylock1; break;
                case 2: GUI.iv_keylock.Image = Resources.keylock2; break;
                case 3: GUI.iv_keylock.Image = Resources.keylock3; break;
                case 4: GUI.iv_keylock.Image = Resources.keylock4; break;
                default: GUI.iv_keylock.Image = Resources.keylock0; break;
            }
        }

        /// <summary>
        /// Show given message in user console
        /// </summary>
        private void ShowMessage(string msg, bool progressbar)
        {
            GUI.ShowMessage(msg, progressbar);
        }

        /// <summary>
        /// Eventhandler for interface elements
        /// </summary>
        private void OnClick(object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_modules_easy))
                { // "Set Easy Layer" button pressed - set easy layer to active
                    // The selected index is passed directly as the layer. For example, selecting
                    // item "5" sends SetEasyLayer(5).
                    if (GUI.PKT_Device.SetEasyLayer(GUI.cb_modules_easy.SelectedIndex) == ErrorStatus.Succeeded)
                    {
                        ShowMessage("Easy layer " + GUI.cb_modules_easy.SelectedIndex + " activated", false);
                    }
                    else
                    {
                        ShowMessage("Activating selected easy layer failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_modules_fnlayer))
                { // "Layer FN activated" checkbutton changed - enable/disable layer FN
                    // The new state is read from the button after it has changed, and the message
                    // names the direction that was attempted.
                    bool newLayer = GUI.bt_modules_fnlayer.Checked;
                    if (GUI.PKT_Device.SetFNLayer(newLayer) == ErrorStatus.Succeeded)
                    {
                        ShowMessage((GUI.bt_modules_fnlayer.Checked) ? "FN layer activated": "FN layer deactivated", false);
                    }
                    else
                    {
                        ShowMessage((GUI.bt_modules_fnlayer.Checked) ? "Activating FN layer failed": "Dectivating FN layer failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_modules_keylock))
                { // "Key lock" checkbutton changed - enable/disable key lock
                    bool activate = GUI.bt_modules_keylock.Checked;
                    if (GUI.PKT_Device.EnableKeyLock(activate) == ErrorStatus.Succeeded)
                    {
                        ShowMessage((GUI.bt_modules_keylock.Checked ? "Key lock activated" : "Key lock deactivated"), false);
                    }
                    else
                    {
                        ShowMessage((GUI.bt_modules_keylock.Checked ? "Activating key lock failed" : "Deactivating key lock failed"), false);
                    }
                }
                else if (sender.Equals(GUI.bt_module_keylock_read))
                { // "Get Key Lock Position" button pressed - read key lock position and update key lock image
                    int pos = -1;
                    // A negative result means the read failed. Any value of 0 or more goes to
                    // SetKeyLockPos; for example, 3 shows keylock3 and 7 shows keylock0.
                    if ((pos = GUI.PKT_Device.GetKeyLockPosition()) >= 0)
                    {
                        SetKeyLockPos(pos);
                        ShowMessage("Key lock read command sent", false);
                    }
                    else
                    {
                        ShowMessage("Sending key lock read command failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_modules_fatfinger))
                { // "FAT finger" checkbutton changed - enable/disable FAT finger
                    // The alarm follows the button's new state, and both the success and failure
                    // messages name that direction.
                    bool activate = GUI.bt_modules_fatfinger.Checked;
                    if (GUI.PKT_Device.SetFATFingerAlarm(activate) == ErrorStatus.Succeeded)
                    {
                        ShowMessage((GUI.bt_modules_fatfinger.Checked ? "FAT finger alarm activated" : "FAT finger alarm deactivated"), false);
                    }
                    else
                    {
                        ShowMessage((GUI.bt_modules_fatfinger.Checked ? "Activating FAT finger alarm failed" : "Deactivating FAT finger alarm failed"), false);
                    }
                }
            }
            finally
            {
                // The cursor is restored even if a device call throws.
                GUI.Cursor = Cursors.Default;
            }
        }


        #endregion
    }
}
