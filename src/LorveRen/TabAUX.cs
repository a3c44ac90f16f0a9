using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Klasse welche alle Funktionen des Aux-Port Tools regelt
    /// <see cref="LorveRen.TabAUX class"/>
    /// </summary>
    public class TabAUX
    {
        /// <summary>
        /// bezieht sich auf die übergeordnete Benutzungsoberfläche der Klasse
        /// </summary>
        private Device GUI;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ParentGUI">übergeordnete Benutzungsoberfläche</param>
        public TabAUX(Device ParentGUI)
        {
            // Only the clear button is wired here; received data comes in through FillAUX.
            GUI = ParentGUI;
            GUI.bt_aux_clear.Click += new EventHandler(OnClick);
        }

        /// <summary>
        /// Füllt die Textboc mit den empfangenen Aux-Daten
        /// </summary>
        /// <param name="data">Daten welche im Textfeld angezeigt werden sollen</param>
        public void FillAUX(string data)
        {
            // Replaces the previous contents instead of appending to them.
            GUI.tb_aux.Text = data;
            // Moves the caret to the start and scrolls, so the beginning of long data is visible.
            GUI.tb_aux.SelectionStart = 0;
            GUI.tb_aux.ScrollToCaret();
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
                // The finally block restores the default cursor even if clearing throws.
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_aux_clear))
                {
                    GUI.tb_aux.Clear();
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
    }
}
