/*
 * Shows scanned barcodes on the barcode tab and, for boarding-pass data, in a separate
 * BoardingPass window. FillBarcode clears and refills the type and text boxes and closes any
 * window left from the previous scan. It then opens a new window when the data carries an M or an
 * S record. The clear button only empties the two text boxes; an open window stays until the next
 * scan replaces it.
 */
using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Klasse welche alle Funktionen des Barcode Tools regelt
    /// <see cref="LorveRen.TabBarcode class"/>
    /// </summary>
    public class TabBarcode
    {
        /// <summary>
        /// bezieht sich auf die übergeordnete Benutzungsoberfläche der Klasse
        /// </summary>
        private Device GUI;

        /// <summary>
        /// The window opened for the last boarding-pass scan, or null. FillBarcode keeps at most
        /// one such window open.
        /// </summary>
        private BoardingPass boardingPass;

        /// <summary>
        /// Only the clear button is wired here; barcode data arrives through FillBarcode.
        /// </summary>
        public TabBarcode(Device ParentGUI)
        {
            GUI = ParentGUI;
            GUI.bt_barcode_clear.Click += new EventHandler(OnClick);
        }

        /// <summary>
        /// Füllt die Barcode Komponenten mit den neuen Barcodedaten
        /// </summary>
        /// <param name="data">Barcode Daten</param>
        public void FillBarcode(OnReceivedBarcode data)
        {
            Clear();
            GUI.tb_barcode_type.Text = data.BarcodeType;
            GUI.tb_barcode_barcode.Text = data.Barcode;
            // Moving the caret to the start and scrolling keeps the beginning of a long barcode
            // visible.
            GUI.tb_barcode_barcode.SelectionStart = 0;
            GUI.tb_barcode_barcode.ScrollToCaret();
            // The old window is closed and disposed before the record checks, so a scan without
            // boarding-pass data also removes it.
            if (boardingPass != null)
            {
                boardingPass.Close();
                boardingPass.Dispose();
                boardingPass = null;
            }
            // The M record is tested first, so if both records are present the S record is
            // ignored. All fields of the M record come from segment[0] only.
            if(data.BarcodeData_M != null && data.BarcodeData_M.item_no_01 == "M")
            {
                if(boardingPass == null)
                {                       
                    boardingPass = new BoardingPass();
                }                    
                boardingPass.PassengerName = data.BarcodeData_M.item_no_11;
                boardingPass.From = data.BarcodeData_M.segment[0].item_no_26;
                boardingPass.To = data.BarcodeData_M.segment[0].item_no_38;
                boardingPass.Seat = data.BarcodeData_M.segment[0].item_no_104;
                boardingPass.Date = data.BarcodeData_M.segment[0].item_no_46;
                // The flight number is item_no_42 followed directly by item_no_43, with no
                // separator.
                boardingPass.FlightNumber = data.BarcodeData_M.segment[0].item_no_42 + data.BarcodeData_M.segment[0].item_no_43;
                boardingPass.Class = data.BarcodeData_M.segment[0].item_no_71;
                // Offsets the window from the centre of GUI.GUI by 310 left and 148 up. A main
                // window at (100, 50) sized 800x600 gives (100+400-310, 50+300-148) = (190, 202).
                boardingPass.Location = new System.Drawing.Point(GUI.GUI.Location.X + (GUI.GUI.Size.Width / 2) - 310, GUI.GUI.Location.Y + (GUI.GUI.Size.Height / 2) - 148);
                boardingPass.Refresh();
                boardingPass.Invalidate();
                boardingPass.BringToFront();
                boardingPass.Show();                    
            }
            else if(data.BarcodeData_S != null && data.BarcodeData_S.item_no_01 == "S")
            {
                if (boardingPass == null)
                {
                    boardingPass = new BoardingPass();
                }
                // The S record holds the same items directly on itself, with no segment list.
                boardingPass.PassengerName = data.BarcodeData_S.item_no_11;
                boardingPass.From = data.BarcodeData_S.item_no_26;
                boardingPass.To = data.BarcodeData_S.item_no_38;
                boardingPass.Seat = data.BarcodeData_S.item_no_104;
                boardingPass.Date = data.BarcodeData_S.item_no_46;
                boardingPass.FlightNumber = data.BarcodeData_S.item_no_42 + data.BarcodeData_S.item_no_43;
                boardingPass.Class = data.BarcodeData_S.item_no_71;
                boardingPass.Location = new System.Drawing.Point(GUI.GUI.Location.X + (GUI.GUI.Size.Width / 2) - 310, GUI.GUI.Location.Y + (GUI.GUI.Size.Height / 2) - 148);
                boardingPass.Refresh();
                boardingPass.Invalidate();
                boardingPass.BringToFront();
                boardingPass.Show();
            }            
        }

      /// <summary>
      /// Zeigt eine Nachricht in der Statusleiste an. opt mit Ladebalken
      /// </summary>
      /// <param name="msg">Nachricht</param>
      /// <param name="progressbar">Ladebalken</param>
        private void ShowMessage(string msg, bool progressbar)
        {
            GUI.ShowMessage(msg, progressbar );
        }

        /// <summary>
        /// Leert die Textfelder
        /// </summary>
        private void Clear ()
        {
            // Only the two text boxes are cleared; the BoardingPass window is left as it is.
            GUI.tb_barcode_barcode.Clear();
            GUI.tb_barcode_type.Clear();
        }

      /// <summary>
      /// Kümmert sich um die Ausführung der Aktionen wenn auf Buttons gdrückt wurde
      /// </summary>
      /// <param name="sender">Sender des Events</param>
      /// <param name="arguments">Übergabeargumente</param>
        /// <see cref="EventArgs class"/>
        private void OnClick(Object sender, EventArgs arguments)
        {
            // The finally block restores the default cursor even if a branch throws.
            try
            {
                GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(GUI.bt_barcode_clear))
                {
                    Clear();
                }                
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
    }
}
