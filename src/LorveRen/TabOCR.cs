using System;
using GALLARIA;
using GALLARIA.EventArguments;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Klasse welche die Funktionsweise des OCR-Feldes regelt
    /// </summary>
    /// <see cref="LorveRen.TabOCR class"/>
    public class TabOCR
    {
        /// <summary>
        /// bezieht sich auf die übergeordnete Benutzungsoberfläche
        /// </summary>
        private Device GUI;

        /// <summary>
        /// Image tooltips for the face and passport pictures. Clear detaches and disposes them.
        /// </summary>
        private ImageToolTip tipFace;

        private ImageToolTip tipPass;

        public TabOCR(Device ParentGUI)
        {
            GUI = ParentGUI;
            GUI.bt_ocr_clear.Click += new EventHandler(OnClick);
        }

        /// <summary>
        /// Füllt die Analyse Felder mit den empfangenen OCR-Daten
        /// </summary>
        /// <param name="ocr_data">OCR-Daten</param>
        public void FillOCR(OnReceivedOCR ocr_data)
        {
            // Clearing first also drops both images and their tooltips, which this method does not
            // set again.
            Clear();
            GUI.tb_ocr_code.Text = ocr_data.Code;
            GUI.tb_ocr_dob.Text = ocr_data.DateOfBirth;
            GUI.tb_ocr_doe.Text = ocr_data.DateOfExpiry;
            GUI.tb_ocr_givenname.Text = ocr_data.Givenname;
            GUI.tb_ocr_mrz1.Text = ocr_data.MRZline1;
            GUI.tb_ocr_mrz2.Text = ocr_data.MRZline2;
            GUI.tb_ocr_mrz3.Text = ocr_data.MRZline3;
            GUI.tb_ocr_nationality.Text = ocr_data.Nationality;
            GUI.tb_ocr_optional1.Text = ocr_data.OptionalData1;
            GUI.tb_ocr_optional2.Text = ocr_data.OptionalData2;
            GUI.tb_ocr_passportno.Text = ocr_data.PassportNo;
            GUI.tb_ocr_sex.Text = ocr_data.Sex;
            GUI.tb_ocr_surname.Text = ocr_data.Surname;
            GUI.tb_ocr_type.Text = ocr_data.Type;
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
                if (sender.Equals(GUI.bt_ocr_clear))
                {
                    Clear();
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Resets every text field, both images and both tooltips.
        /// </summary>
        private void Clear()
        {
            GUI.tb_ocr_code.Clear();
            GUI.tb_ocr_dob.Clear();
            GUI.tb_ocr_doe.Clear();
            GUI.tb_ocr_givenname.Clear();
            GUI.tb_ocr_mrz1.Clear();
            GUI.tb_ocr_mrz2.Clear();
            GUI.tb_ocr_mrz3.Clear();
            GUI.tb_ocr_nationality.Clear();
            GUI.tb_ocr_optional1.Clear();
            GUI.tb_ocr_optional2.Clear();
            GUI.tb_ocr_passportno.Clear();
            GUI.tb_ocr_sex.Clear();
            GUI.tb_ocr_surname.Clear();
            GUI.tb_ocr_type.Clear();
            GUI.iv_ocr_face.Image = null;
            GUI.iv_ocr_passport.Image = null;            
            // RemoveAll detaches the tooltip from its controls before Dispose. The field is then
            // set to null, so a later Clear skips it.
            if (tipPass != null)
            {
                tipPass.RemoveAll();
                tipPass.Dispose();
                tipPass = null;
            }
            if (tipFace != null)
            {
                tipFace.RemoveAll();
                tipFace.Dispose();
                tipFace = null;
            }
        }
    }
}
