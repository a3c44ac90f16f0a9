/*
 * Drives the device's two-line LCD from the LCD tab. Five buttons share OnClick, which tells them
 * apart by sender and sends the matching command to GUI.PKT_Device. It reports success or failure
 * in the status bar from the returned ErrorStatus. The contrast and brightness sliders share
 * OnSwipe, which mirrors each value into a label and sends it to the device at once. Both handlers
 * show a wait cursor while they run and restore it in a finally block.
 */
using System;
using System.Windows.Forms;
using GALLARIA;
using GALLARIA.EventArguments;


namespace LorveRen
{
    /// <summary>
    /// Klasse welche alle Funktionen des LCD Tools regelt
    /// <see cref="LorveRen.TabLCD class"/>
    /// </summary>
    public class TabLCD
    {
        /// <summary>
        /// bezieht sich auf die übergeordnete Benutzungsoberfläche der Klasse
        /// </summary>
        private Device GUI;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        /// <param name="ParentGUI">ParentGUI</param>
        public TabLCD(Device ParentGUI)
        {
            GUI = ParentGUI;
            // All five buttons point at the same handler, so a new button also needs its own
            // branch in OnClick or its clicks do nothing.
            GUI.bt_LCD_line1.Click += new EventHandler(OnClick);
            GUI.bt_LCD_line2.Click += new EventHandler(OnClick);
            GUI.bt_LCD_all.Click += new EventHandler(OnClick);
            GUI.bt_LCD_clear.Click += new EventHandler(OnClick);
            GUI.bt_LCD_text.Click += new EventHandler(OnClick);
            // ValueChanged fires for each step while a slider is dragged, so each intermediate
            // value is sent to the device.
            GUI.sl_lcd_contrast.ValueChanged += new EventHandler(OnSwipe);
            GUI.sl_lcd_brightness.ValueChanged += new EventHandler(OnSwipe);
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
        private void OnClick(object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                // The text boxes are emptied before the device call, so they stay blank even when
                // clearing the display fails.
                if (sender.Equals(GUI.bt_LCD_clear))
                {
                    GUI.tb_LCD_line1.Clear();
                    GUI.tb_LCD_line2.Clear();
                    if (GUI.PKT_Device.ClearLCDText() == ErrorStatus.Succeeded)
                    {
                        ShowMessage("LCD Display cleared", false);
                    }
                    else
                    {
                        ShowMessage("Clearing LCD Display failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_LCD_line1))
                {
                    // Sends the text of tb_LCD_line1 alone. The message depends only on whether
                    // the call returns ErrorStatus.Succeeded.
                    if (GUI.PKT_Device.SetLCDTextLine1(GUI.tb_LCD_line1.Text) == ErrorStatus.Succeeded)
                    {
                        ShowMessage("LCD display line 1 text changed", false);
                    }
                    else
                    {
                        ShowMessage("Changing LCD display line 1 text failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_LCD_line2))
                {
                    if (GUI.PKT_Device.SetLCDTextLine2(GUI.tb_LCD_line2.Text) == ErrorStatus.Succeeded)
                    {
                        ShowMessage("LCD display line 2 text changed", false);
                    }
                    else
                    {
                        ShowMessage("Changing LCD display line 2 text failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_LCD_all))
                {
                    // Both lines go in one call, so a single message covers them.
                    if (GUI.PKT_Device.SetLCDText(GUI.tb_LCD_line1.Text, GUI.tb_LCD_line2.Text) == ErrorStatus.Succeeded)
                    {
                        ShowMessage("LCD display text changed", false);
                    }
                    else
                    {
                        ShowMessage("Changing LCD display text failed", false);
                    }
                }
                else if (sender.Equals(GUI.bt_LCD_text))
                {
                    // The position comes from the numeric field, and casting its decimal Value to
                    // int drops any fraction, so 3.7 becomes 3.
                    if (GUI.PKT_Device.SetLCDTextAt(GUI.tb_LCD_text.Text, (int)GUI.nm_LCD.Value) == ErrorStatus.Succeeded)
                    {
                        ShowMessage("LCD display text at position changed", false);
                    }
                    else
                    {
                        ShowMessage("Changing LCD display text at position failed", false);
                    }
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The sender is cast to TrackBar, so only TrackBar controls may be wired to this handler.
        /// </summary>
        private void OnSwipe(object sender, EventArgs arguments)
        {
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.sl_lcd_contrast))
                {
                    // The label is updated before the value is sent. The results of SetLCDContrast
                    // and SetLCDBrightness are not checked, so slider changes show no status
                    // message.
                    GUI.lb_lcd_contrast.Text = ((TrackBar)(sender)).Value.ToString();
                    GUI.PKT_Device.SetLCDContrast(((TrackBar)(sender)).Value);
                }
                else if (sender.Equals(GUI.sl_lcd_brightness))
                {
                    GUI.lb_lcd_brightness.Text = ((TrackBar)(sender)).Value.ToString();
                    GUI.PKT_Device.SetLCDBrightness(((TrackBar)(sender)).Value);
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

    }
}
