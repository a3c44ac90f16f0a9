/*
 * Connects the MSR tab's controls to the device's magnetic stripe reader. One OnClick handler
 * serves the enable toggle, the read, clear and reset buttons and the checksum and sentinel check
 * boxes, telling them apart by sender. Each device command's outcome, judged from its ErrorStatus
 * or from a null result, is reported in the status bar. FillMSR writes the three track strings
 * into their text boxes. The check boxes set MSRSentinels and MSRChecksum on GUI.PKT_Device, and
 * the message then reads each value back.
 */
using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Klasse welche alle Funktionen des MSR Tools regelt
    /// <see cref="LorveRen.TabMSR class"/>
    /// </summary>
    public class TabMSR
    {
        /// <summary>
        /// Zur übergeordneten Benutzungsoberfläche
        /// </summary>
        private Device GUI;

        public TabMSR(Device ParentGUI)
        {
            GUI = ParentGUI;
            //Aktiviere MSR lsen Modus
            GUI.bt_modules_msr.Checked = true;
            // Checked is set before OnChanged is wired, so the initial state does not run OnClick
            // and no EnableMSR command is sent during construction.
            GUI.bt_module_msr_read.Click += new EventHandler(OnClick); 
            GUI.bt_modules_msr.OnChanged += new EventHandler(OnClick);
            GUI.bt_module_msr_clear.Click += new EventHandler(OnClick);
            GUI.bt_module_msr_reset.Click += new EventHandler(OnClick);
            // The check boxes reach OnClick through CheckedChanged, so any change to them,
            // including one made in code, also updates the device properties.
            GUI.cb_module_msr_checksum.CheckedChanged += new EventHandler(OnClick);
            GUI.cb_module_msr_sentinels.CheckedChanged += new EventHandler(OnClick);            
        }
        
        /// <summary>
        /// Schreibt alle gelesenen Magnetdaten in die Textfelder der einzelnen Spuren
        /// </summary>
        /// <param name="t1">Spur 1</param>
        /// <param name="t2">Spur 2</param>
        /// <param name="t3">Spur 3</param>
        public void FillMSR (string t1, string t2, string t3)
        {
            GUI.tb_modules_msr1.Text = t1;
            GUI.tb_modules_msr2.Text = t2;
            GUI.tb_modules_msr3.Text = t3;
            // Each box is scrolled back to its first character so the start of every track is
            // visible.
            GUI.tb_modules_msr1.SelectionStart = 0;
            GUI.tb_modules_msr2.SelectionStart = 0;
            GUI.tb_modules_msr3.SelectionStart = 0;
            GUI.tb_modules_msr1.ScrollToCaret();
            GUI.tb_modules_msr2.ScrollToCaret();
            GUI.tb_modules_msr3.ScrollToCaret();
        }

      /// <summary>
      /// Zeigt eine Nachricht in der Statusleiste an. opt mit Ladebalken
      /// </summary>
      /// <param name="msg">Nachricht</param>
      /// <param name="progressbar">Ladebalken</param>
        private void ShowMessage(string msg, bool progressbar)
        {
            GUI.ShowMessage(msg, progressbar);
        }

      /// <summary>
      /// Kümmert sich um die Ausführung der Aktionen wenn auf Buttons gdrückt wurde
      /// </summary>
      /// <param name="sender">Sender des Events</param>
      /// <param name="arguments">Übergabeargumente</param>
      /// <see cref="EventArgs class"/>
        private void OnClick(Object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_modules_msr))
                {
                    // Uses the toggle's state after the change, so the same call both enables and
                    // disables the reader.
                    if (GUI.PKT_Device.EnableMSR(GUI.bt_modules_msr.Checked) == ErrorStatus.Succeeded)
                    {
                        ShowMessage((GUI.bt_modules_msr.Checked == true ? "MSR activated" : "MSR deactivated"), false);
                    }
                    else
                    {
                        // The failure text is chosen from the state that was attempted.
                        ShowMessage((GUI.bt_modules_msr.Checked == true ? "Activating MSR failed" : "Dectivating MSR failed"), false);
                    }
                }
                else if (sender.Equals(GUI.bt_module_msr_read))
                {
                    OnReceivedMSR msr = null;
                    // A null result is treated as failure; otherwise all three tracks are shown
                    // together from one OnReceivedMSR object.
                    if ((msr = GUI.PKT_Device.ReadMSR()) != null)
                    {
                        FillMSR(msr.MSRtrack1, msr.MSRtrack2, msr.MSRtrack3);
                        ShowMessage("MSR data received", false);
                    }
                    else
                    {
                        ShowMessage("Sending MSR read command failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_module_msr_clear))
                {
                    // Only the display is cleared; no command goes to the device.
                    GUI.tb_modules_msr1.Clear();
                    GUI.tb_modules_msr2.Clear();
                    GUI.tb_modules_msr3.Clear();
                }
                else if (sender.Equals(GUI.bt_module_msr_reset))
                {
                    if (GUI.PKT_Device.ResetMSR() == ErrorStatus.Succeeded)
                    {
                        ShowMessage("MSR module resetted", false);
                    }
                    else
                    {
                        ShowMessage("Resetting MSR module failed", false);
                    }
                }
                else if (sender.Equals(GUI.cb_module_msr_sentinels))
                {
                    // The property is written and then read back, so the message reflects the
                    // value the device object holds after the set.
                    GUI.PKT_Device.MSRSentinels = GUI.cb_module_msr_sentinels.Checked;
                    if(GUI.PKT_Device.MSRSentinels)
                    {
                        ShowMessage("Receiving MSR data include sentinels activated", false);
                    }
                    else
                    {
                        ShowMessage("Receiving MSR data include sentinels deactivated", false);
                    }
                }
                else if (sender.Equals(GUI.cb_module_msr_checksum))
                {
                    // Same pattern as the sentinel branch: set MSRChecksum, then report the value
                    // read back.
                    GUI.PKT_Device.MSRChecksum = GUI.cb_module_msr_checksum.Checked;
                    if (GUI.PKT_Device.MSRChecksum)
                    {
                        ShowMessage("Receiving MSR data include checksum activated", false);
                    }
                    else
                    {
                        ShowMessage("Receiving MSR data include checksum deactivated", false);
                    }
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
    }
}
