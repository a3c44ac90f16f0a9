/*
 * Draws a fixed-size tooltip that lists the text fields of an OnReceivedOCR object as eleven
 * label/value pairs. The constructor stores the data object, turns on owner drawing and hooks
 * Popup and Draw. When the tooltip is about to show, OnPopup fixes its size, then OnDraw paints
 * the gradient background, the border and the text. The fields are read from ocr at each draw, so
 * assigning another object to the public ocr field changes what the next display shows.
 */
using System;
using System.Drawing;
using GALLARIA.EventArguments;

namespace LorveRen
{
    public class OCRToolTip : System.Windows.Forms.ToolTip
    {
        /// <summary>
        /// Holds the data whose fields are printed; OnDraw reads it every time it paints, so it
        /// must be set to a non-null object before the tooltip is shown.
        /// </summary>
        public OnReceivedOCR ocr;
        public OCRToolTip(OnReceivedOCR ocr_data)
        {
            ocr = ocr_data;
            // The ToolTip will be drawn by our code.
            this.OwnerDraw = true;

            // Both handlers are needed: with OwnerDraw set, Popup supplies the size and Draw does
            // all painting, so nothing else renders the content.
            this.Popup += new System.Windows.Forms.PopupEventHandler(this.OnPopup);
            this.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.OnDraw);

            // Delays are in milliseconds: 100 ms before first showing, 100 ms before reshowing
            // when the pointer moves to another control, and the tip stays up for 10 seconds.
            this.InitialDelay = 100;
            this.ReshowDelay = 100;
            this.AutoPopDelay = 10000;
        }

        void OnPopup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            // The size is fixed rather than measured from the text, so it must fit the layout in
            // OnDraw. Eleven pairs at 60 px each put the last value line at Y+630, which leaves 40
            // px below it in the 670 px height. Adding a field means raising this height.
            e.ToolTipSize = new System.Drawing.Size(350, 670);
        }


        void OnDraw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            // A simple owner drawn ToolTip with a linear gradient.
            Graphics g = e.Graphics;
            // The gradient runs at 45 degrees across the whole bounds between two colors that both
            // have alpha 225.
            System.Drawing.Drawing2D.LinearGradientBrush bgbrush = new
            System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, 
                Color.FromArgb(225, 105, 165, 196), 
                Color.FromArgb(225, 255,255,255), 45.0F);

            g.FillRectangle(bgbrush, e.Bounds);
            // Width and height are reduced by one so the right and bottom edges are drawn inside
            // the bounds; the using block disposes the pen.
            using (Pen border = new Pen(MainWindow.clObvizaOrig, 4))
                g.DrawRectangle(border, 
                    new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width-1, e.Bounds.Height-1));

            // Draw the text.
            int itemHeight = 5;
            // Each field is a bold label at x+5, followed 25 px lower by its value in regular
            // weight at x+10, then a 35 px gap to the next label. With itemHeight starting at 5,
            // the first pair sits at Y+5 and Y+30, and the second at Y+65 and Y+90.
            g.DrawString("Passport number:", 
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black, 
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            // Value strings are drawn exactly as they come from the OCR object; the blocks below
            // repeat the same pattern for each remaining field.
            g.DrawString(ocr.PassportNo, 
                new Font(e.Font.Name, 10, FontStyle.Regular), 
                Brushes.Black, 
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Type:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Type,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Code:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Code,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Surname:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Surname,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Given names:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Givenname,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Nationality:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Nationality,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Sex:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.Sex,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Date of birth:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.DateOfBirth,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Date of expiry",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.DateOfExpiry,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Optional data 1:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.OptionalData1,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            g.DrawString("Optional data 2:",
                new Font(e.Font.Name, 10, FontStyle.Bold),
                Brushes.Black,
                new PointF(e.Bounds.X + 5, e.Bounds.Y + itemHeight));
            itemHeight += 25;
            g.DrawString(ocr.OptionalData2,
                new Font(e.Font.Name, 10, FontStyle.Regular),
                Brushes.Black,
                new PointF(e.Bounds.X + 10, e.Bounds.Y + itemHeight));
            itemHeight += 35;

            bgbrush.Dispose();
        }
    }
}
