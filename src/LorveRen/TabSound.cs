/*
 * Wires one Device window's sound controls: each slider copies its value into the label beside it,
 * and all six buttons share one click handler. That handler finds the pressed button by comparing
 * the sender, calls the matching PKT_Device method and reports success or failure in the window's
 * status line. Frequencies and volumes reach the device only through the init button; the play
 * buttons send just a tone number.
 */
using System;
using System.Windows.Forms;
using GALLARIA;

namespace LorveRen
{
    /// <summary>
    /// Drives the sound page of one device window: the three tones' frequency and volume, playing
    /// and stopping them, and the example tones.
    /// </summary>
    public class TabSound
    {
        private Device GUI;

        public TabSound(Device ParentGUI)
        {
            // Every handler reaches the controls and the device through this window reference.
            GUI = ParentGUI;
            // Each slider shows its value in the label beside it.
            GUI.sl_sound1_frequence.ValueChanged += (o, e) => GUI.tv_sound1_frequence.Text = GUI.sl_sound1_frequence.Value.ToString();
            GUI.sl_sound2_frequence.ValueChanged += (o, e) => GUI.tv_sound2_frequence.Text = GUI.sl_sound2_frequence.Value.ToString();
            GUI.sl_sound3_frequence.ValueChanged += (o, e) => GUI.tv_sound3_frequence.Text = GUI.sl_sound3_frequence.Value.ToString();
            GUI.sl_sound1_volumen.ValueChanged += (o, e) => GUI.tv_sound1_volumen.Text = GUI.sl_sound1_volumen.Value.ToString();
            GUI.sl_sound2_volumen.ValueChanged += (o, e) => GUI.tv_sound2_volumen.Text = GUI.sl_sound2_volumen.Value.ToString();
            GUI.sl_sound3_volumen.ValueChanged += (o, e) => GUI.tv_sound3_volumen.Text = GUI.sl_sound3_volumen.Value.ToString();
            GUI.sl_sound_example.ValueChanged += (o, e) => GUI.tv_sound_example.Text = GUI.sl_sound_example.Value.ToString();

            // One handler serves all six buttons; a new button needs its own branch in OnClick.
            GUI.bt_sound_init.Click += new EventHandler(OnClick);
            GUI.bt_sound1_play.Click += new EventHandler(OnClick);
            GUI.bt_sound2_play.Click += new EventHandler(OnClick);
            GUI.bt_sound3_play.Click += new EventHandler(OnClick);
            GUI.bt_sound_stop.Click += new EventHandler(OnClick);
            GUI.bt_sound_example.Click += new EventHandler(OnClick);
        }

        private void ShowMessage(string msg, bool progressbar)
        {
            GUI.ShowMessage(msg, progressbar);
        }

        private void OnClick(object sender, EventArgs arguments)
        {
            try
            {
                // The cursor is reset in finally, so it returns to normal even when a device call
                // throws; the exception still propagates to the caller.
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_sound_init))
                {
                    // Passes the current slider values in this order: frequencies 1 to 3, then
                    // volumes 1 to 3.
                    int result = GUI.PKT_Device.InitSound(GUI.sl_sound1_frequence.Value, GUI.sl_sound2_frequence.Value, GUI.sl_sound3_frequence.Value,
                        GUI.sl_sound1_volumen.Value, GUI.sl_sound2_volumen.Value, GUI.sl_sound3_volumen.Value);
                    ShowMessage((result == ErrorStatus.Succeeded) ? "Sound initialized" : "Initializing sound failed", false);
                }
                else if (sender.Equals(GUI.bt_sound_stop))
                {
                    ShowMessage((GUI.PKT_Device.StopTone() == ErrorStatus.Succeeded) ? "Sound stopped" : "Stopping sound failed", false);
                }
                else if (sender.Equals(GUI.bt_sound_example))
                {
                    // The combo box text is read only for the status message; the device gets the
                    // selected index and the example slider's value.
                    string example = GUI.cb_sound_example.Text;
                    int result = GUI.PKT_Device.PlayExampleTone(GUI.cb_sound_example.SelectedIndex, GUI.sl_sound_example.Value);
                    ShowMessage((result == ErrorStatus.Succeeded) ? "Example tone " + example + " played" : "Playing example tone " + example + " failed", false);
                }
                else
                {
                    // The three play buttons play tone 1, 2 or 3 until Stop.
                    int tone = sender.Equals(GUI.bt_sound1_play) ? 1 : (sender.Equals(GUI.bt_sound2_play) ? 2 : 3);
                    // Any sender other than the first two play buttons counts as tone 3.
                    ShowMessage((GUI.PKT_Device.PlayTone(tone) == ErrorStatus.Succeeded) ? "Tone " + tone + " playing" : "Playing tone " + tone + " failed", false);
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
    }
}
