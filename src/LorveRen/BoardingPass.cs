/*
 * A fixed-size window that lists seven captions in bold down the left with a value label beside
 * each. Its string properties read and write those value labels directly, so setting a property
 * changes what is shown at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen
{
    /// <summary>
    /// Shows the flight of a scanned boarding pass.
    /// </summary>
    public class BoardingPass : Form
    {
        /// <summary>
        /// Value labels in caption order, index 0 the passenger name to 6 the seat, as the
        /// properties below index them.
        /// </summary>
        private Label[] values = new Label[7];

        public BoardingPass()
        {
            string[] captions = { "Passenger", "From", "To", "Flight", "Date", "Class", "Seat" };
            Text = "Boarding pass";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(620, 296);
            BackColor = Color.White;
            ForeColor = MainWindow.clObvizaOrig;
            for (int i = 0; i < captions.Length; i++)
            {
                // Rows step 38 pixels from y = 20, so the last row (i = 6) starts at 248, inside
                // the 296-pixel client height.
                Controls.Add(new Label { Text = captions[i], Location = new Point(20, 20 + 38 * i), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                values[i] = new Label { Location = new Point(160, 20 + 38 * i), Size = new Size(440, 30) };
                Controls.Add(values[i]);
            }
        }

        public string PassengerName { get { return values[0].Text; } set { values[0].Text = value; } }
        public string From { get { return values[1].Text; } set { values[1].Text = value; } }
        public string To { get { return values[2].Text; } set { values[2].Text = value; } }
        public string FlightNumber { get { return values[3].Text; } set { values[3].Text = value; } }
        public string Date { get { return values[4].Text; } set { values[4].Text = value; } }
        public string Class { get { return values[5].Text; } set { values[5].Text = value; } }
        public string Seat { get { return values[6].Text; } set { values[6].Text = value; } }
    }
}
