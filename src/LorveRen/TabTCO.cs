/*
 * Reads information from a TCO module on demand and shows it in a text box. The combo box selects
 * what to read, the read button sends the matching query through GUI.PKT_Device, and FillTCO
 * writes the returned text line by line. The counter-number field supplies the argument for the
 * index 6 counter query. That field is shown only while the last combo entry is selected.
 */
using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Klasse welche die Funktionsweise des TCO-Feldes regelt
    /// </summary>
    /// <see cref="LorveRen.TabTCO class"/>
    public class TabTCO
    {
        /// <summary>
        /// bezieht sich auf die übergeordnete Benutzungsoberfläche
        /// </summary>
        private Device GUI;

        public TabTCO(Device ParentGUI)
        {
            GUI = ParentGUI;
            GUI.bt_tco_clear.Click += new EventHandler(OnClick);
            GUI.bt_modules_tco.Click += new EventHandler(OnClick);
            // Keeps the number field's visibility in step with the selection.
            GUI.cb_modules_tco.SelectedIndexChanged += new EventHandler(cb_modules_tco_SelectedIndexChanged);
        }

        void cb_modules_tco_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visible exactly when SelectedIndex equals Count-1. With nothing selected the index
            // is -1, so the field stays hidden unless the list is empty.
            GUI.cb_modules_tco_number.Visible = GUI.cb_modules_tco.SelectedIndex == GUI.cb_modules_tco.Items.Count - 1;
        }

        /// <summary>
        /// Füllt die Textboc mit den empfangenen TCO-Daten
        /// </summary>
        /// <param name="TCO">Daten welche im Textfeld angezeigt werden sollen</param>  
        public void FillTCO (string TCO)
        {
            // Clearing first means FillTCO replaces earlier output instead of adding to it.
            GUI.tb_modules_tco.Clear();
            // Splits on '\n' only and appends each piece with '\n', so "a\nb" is shown as two
            // lines followed by a trailing newline. A '\r' before a '\n' stays at the end of its
            // piece.
            string[] slist = TCO.Split('\n');
            if ((slist != null) && (slist.Length > 0))
            {
                foreach (string s in slist)
                {
                    GUI.tb_modules_tco.AppendText(s + "\n");
                }
            }
            else
            {
                GUI.tb_modules_tco.Text = TCO;
            }
            // Moving the caret to the start and scrolling keeps the first line visible.
            GUI.tb_modules_tco.SelectionStart = 0;
            GUI.tb_modules_tco.ScrollToCaret();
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
                if (sender.Equals(GUI.bt_modules_tco))
                {
                    GUI.tb_modules_tco.Clear();
                    // The index order must match the combo box entries: 0 is the version string
                    // through 5 the product number, and 6 is a counter.
                    int selectedindex = GUI.cb_modules_tco.SelectedIndex;
                    if(selectedindex == 0)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOVersionString());
                    }
                    else if(selectedindex == 1)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOFirmwareLevel());
                    }
                    else if(selectedindex == 2)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOSerialNumber());
                    }
                    else if(selectedindex == 3)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOManufactureDate());
                    }
                    else if(selectedindex == 4)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOProductCode());
                    }
                    else if(selectedindex == 5)
                    {
                        FillTCO(GUI.PKT_Device.ReadTCOProductNumber());
                    }
                    else if (selectedindex == 6)
                    {                        
                        // The numeric field's decimal Value is cast to int, dropping any fraction.
                        // The counter result is then converted to text for display.
                        FillTCO(GUI.PKT_Device.ReadTCOCounter((int)GUI.cb_modules_tco_number.Value).ToString());
                    }                    
                    // Shown after any read branch, and also when the index is outside 0..6 and
                    // nothing was read.
                    ShowMessage("Read TCO information", false);
                }
                else if (sender.Equals(GUI.bt_tco_clear))
                {
                    GUI.tb_modules_tco.Clear();
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
        }
}
