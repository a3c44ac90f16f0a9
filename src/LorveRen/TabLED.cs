/*
 * Runs the LED tab of a device window: three check buttons set the Num, Caps and Scroll LEDs, and
 * two combo boxes choose the color and flash rate of an accept LED. The constructor seeds the
 * check buttons from the host keyboard's toggle states through GetKeyState before attaching any
 * handler, so this seeding sends nothing to the device. Every later change goes through OnClick or
 * OnCheckedChange. Both update the preview images and call SendLedCommand, except Reset, which
 * sends ResetLEDs instead. SendLedCommand replaces the flashing timer t and the picOn image that
 * t_Tick reads, then sends the full LED state in one SetLEDs call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
using LorveRen.Properties;
using System.Runtime.InteropServices;
using System.Drawing;

namespace LorveRen
{
    public class TabLED
    {
        #region ----- Constructors -----

        /// <summary>
        /// Initializes interface of LED tab page, reading LED states from the keyboard
        /// </summary>
        public TabLED(Device ParentGUI)
        {
            GUI = ParentGUI;

            // 0x14, 0x90 and 0x91 are the Win32 virtual-key codes for Caps Lock, Num Lock and
            // Scroll Lock. GetKeyState sets the low bit when the key is toggled and the high bit
            // while it is held; the LED follows the toggle bit alone.
            bool capsLED = ((GetKeyState(0x14) & 0x0001) != 0);
            bool numLED = ((GetKeyState(0x90) & 0x0001) != 0);
            bool scrollLED = ((GetKeyState(0x91) & 0x0001) != 0);

            GUI.btLedCaps.Checked = capsLED;
            GUI.btLedNum.Checked = numLED;
            GUI.btLedScroll.Checked = scrollLED;
            // Index 0 in both combos means no accept color and no flashing.
            GUI.cb_led_accept_flash.SelectedIndex = 0;
            GUI.cb_led_accept_color.SelectedIndex = 0;

            if (capsLED)
            {
                GUI.ivLedCaps.Image = Resources.accept_green;
            }
            else
            {
                GUI.ivLedCaps.Image = Resources.accept_off;
            }
            if (numLED)
            {
                GUI.ivLedNum.Image = Resources.accept_green;
            }
            else
            {
                GUI.ivLedNum.Image = Resources.accept_off;
            }
            if (scrollLED)
            {
                GUI.ivLedScroll.Image = Resources.accept_green;
            }
            else
            {
                GUI.ivLedScroll.Image = Resources.accept_off;
            }

            GUI.bt_led_reset.Click += new System.EventHandler(OnClick);
            GUI.btLedCaps.OnChanged += new System.EventHandler(OnClick);
            GUI.btLedNum.OnChanged += new System.EventHandler(OnClick);
            GUI.btLedScroll.OnChanged += new System.EventHandler(OnClick);
            GUI.cb_led_accept_flash.SelectedIndexChanged += new System.EventHandler(OnCheckedChange);
            GUI.cb_led_accept_color.SelectedIndexChanged += new System.EventHandler(OnCheckedChange);
        }

        #endregion

        #region ----- Imports -----

        /// <summary>
        /// Native user32 call. Its short result is read through the bits described in the
        /// constructor.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern short GetKeyState(int keyCode);

        #endregion

        #region ----- Private members -----

        // parent window
        private Device GUI;

        // accept LED flashing timer
        private Timer t;

        // accept LED image
        Image picOn;

        /// <summary>
        /// Holds whether the last tick showed picOn. It starts true, so the first tick after a
        /// timer starts shows the off image.
        /// </summary>
        private bool on = true;

        #endregion

        #region ----- Private methods -----

        /// <summary>
        /// Flashes accept LED
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            // Each tick flips the image. At a 200 ms interval, one full on-off cycle takes 400 ms.
            on = !on;
            GUI.ivLedAccept.Image = (on) ? picOn : Resources.accept_off;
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
                // Reset re-reads the keyboard toggles, returns both combos to index 0, turns the
                // accept preview off, and sends ResetLEDs rather than SetLEDs.
                if (sender.Equals(GUI.bt_led_reset))
                { // "Reset LEDs" button pressed
                    // Reset LED status
                    bool capsLED = ((GetKeyState(0x14) & 0x0001) != 0);
                    bool numLED = ((GetKeyState(0x90) & 0x0001) != 0);
                    bool scrollLED = ((GetKeyState(0x91) & 0x0001) != 0);

                    GUI.btLedCaps.Checked = capsLED;
                    GUI.btLedNum.Checked = numLED;
                    GUI.btLedScroll.Checked = scrollLED;
                    // Setting SelectedIndex raises SelectedIndexChanged when the index actually
                    // changes. If a combo was not already at 0, OnCheckedChange then runs and
                    // sends a SetLEDs command before the ResetLEDs call below.
                    GUI.cb_led_accept_flash.SelectedIndex = 0;
                    GUI.cb_led_accept_color.SelectedIndex = 0;
                    GUI.ivLedAccept.Image = Resources.accept_off;
                    if (capsLED)
                    {
                        GUI.ivLedCaps.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedCaps.Image = Resources.accept_off;
                    }
                    if (numLED)
                    {
                        GUI.ivLedNum.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedNum.Image = Resources.accept_off;
                    }
                    if (scrollLED)
                    {
                        GUI.ivLedScroll.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedScroll.Image = Resources.accept_off;
                    }
                    if (GUI.PKT_Device.ResetLEDs() == ErrorStatus.Succeeded)
                    {
                        ShowMessage("Device LEDs resetted", false);
                    }
                    else
                    {
                        ShowMessage("Resetting device LEDs failed", false);
                    }

                }
                else if (sender.Equals(GUI.btLedCaps))
                { // "LED Caps" checkbox changed
                    // The preview image follows the check state before the command is sent,
                    // whether or not the send succeeds.
                    if (GUI.btLedCaps.Checked)
                    {
                        GUI.ivLedCaps.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedCaps.Image = Resources.accept_off;
                    }
                    SendLedCommand();
                }
                else if (sender.Equals(GUI.btLedNum))
                { // "LED Num" checkbox changed
                    if (GUI.btLedNum.Checked)
                    {
                        GUI.ivLedNum.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedNum.Image = Resources.accept_off;
                    }
                    SendLedCommand();
                }
                else if (sender.Equals(GUI.btLedScroll))
                { // "LED Scroll" checkbox changed
                    if (GUI.btLedScroll.Checked)
                    {
                        GUI.ivLedScroll.Image = Resources.accept_green;
                    }
                    else
                    {
                        GUI.ivLedScroll.Image = Resources.accept_off;
                    }
                    SendLedCommand();
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        ///  Sends command when LED values have changed
        /// </summary>
        private void SendLedCommand()
        {
            // The old timer is stopped and dropped before each command, so no earlier flashing
            // timer keeps running once a new one is set up.
            if (t != null)
            {
                t.Stop();
            }
            t = null;
            picOn = null;
            // Color indexes 1, 2 and 3 pick the green, orange and red images; index 0 or no
            // selection leaves picOn null.
            switch (GUI.cb_led_accept_color.SelectedIndex)
            { // Accept color changed
                case 1: 
                    picOn = Resources.accept_green; 
                    break;
                case 2: 
                    picOn = Resources.accept_orange; 
                    break;
                case 3: 
                    picOn = Resources.accept_red; 
                    break;
                default:
                    picOn = null; 
                    break;
            }
            int interval = 0;
            // Flash indexes 1, 2 and 3 give 200, 300 and 400 ms; any other index leaves interval
            // at 0.
            switch (GUI.cb_led_accept_flash.SelectedIndex)
            { // Accept flash behavior
                case 1:
                    interval = 200;
                    break;
                case 2:
                    interval = 300;
                    break;
                case 3:
                    interval = 400;
                    break;
            }
            // Flashing needs both a color and a flash rate. For example, color 2 with flash 3
            // flashes orange every 400 ms. A flash rate with color 0 starts no timer.
            if ((interval > 0) && (picOn != null))
            {
                t = new Timer();
                t.Tick += new EventHandler(t_Tick);
                t.Interval = interval;
                t.Start();
            }

            // The flash index is sent unchanged. The color is sent as 1 to 3 for indexes 1 to 3,
            // and as 0 for anything else, including -1. For example, color 2 with flash 3 gives
            // SetLEDs(num, caps, scroll, 2, 3).
            int ledFlash = GUI.cb_led_accept_flash.SelectedIndex;
            int ledColor = 0;
            switch (GUI.cb_led_accept_color.SelectedIndex) // Accept color changed
            {
                case 1: ledColor = 1; 
                    break;
                case 2: ledColor = 2; 
                    break;
                case 3: ledColor = 3; 
                    break;
                default: ledColor = 0; 
                    break;
            }
            // The argument order is Num, Caps, Scroll.
            if (GUI.PKT_Device.SetLEDs(GUI.btLedNum.Checked, GUI.btLedCaps.Checked, GUI.btLedScroll.Checked, ledColor, ledFlash) == ErrorStatus.Succeeded)
            {
                ShowMessage("Device LEDs state changed", false);
            }
            else
            {
                ShowMessage("Changing device LEDs state failed", false);
            }
        }

        private void OnCheckedChange(object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                // A steady image for the chosen color is shown first; if SendLedCommand starts a
                // timer, t_Tick then alternates it with the off image.
                if ((sender.Equals(GUI.cb_led_accept_color)) || (sender.Equals(GUI.cb_led_accept_flash)))
                { // "Accept Color" or "Accept Flash" selection changed
                    switch (GUI.cb_led_accept_color.SelectedIndex)
                    {
                        case 1:
                            GUI.ivLedAccept.Image = Resources.accept_green;
                            break;
                        case 2:
                            GUI.ivLedAccept.Image = Resources.accept_orange;
                            break;
                        case 3:
                            GUI.ivLedAccept.Image = Resources.accept_red;
                            break;
                        default:
                            GUI.ivLedAccept.Image = Resources.accept_off;
                            break;
                    }
                    SendLedCommand();
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
