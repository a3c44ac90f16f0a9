/*
 * Exposes the program's named images as static properties, each of which builds and returns a new
 * blank 16 by 16 bitmap on every read. Nothing is cached, and every name gives the same kind of
 * image.
 */
using System.Drawing;

namespace LorveRen.Properties
{
    /// <summary>
    /// PLACEHOLDER ART: the program's pictures are not part of the sources, so every image it names
    /// is a blank 16 x 16 bitmap.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Shared by every property; a Bitmap made with only a width and height is 32 bits per
        /// pixel with alpha.
        /// </summary>
        private static Bitmap Blank()
        {
            // A new object on each call, so two reads of the same property never give the same
            // instance, and each Bitmap keeps its GDI+ resources until whoever holds it disposes
            // it or it is finalized.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each property read is a call: assigning one to an Image, as MainWindow does with
        /// fileDownload and fileUpload, allocates a fresh bitmap at that moment.
        /// </summary>
        internal static Bitmap Programmicon_usb { get { return Blank(); } }
        internal static Bitmap StatusAnnotations_Critical_16xLG { get { return Blank(); } }
        internal static Bitmap StatusAnnotations_Critical_16xLG_color { get { return Blank(); } }
        internal static Bitmap StatusAnnotations_Play_16xLG { get { return Blank(); } }
        internal static Bitmap StatusAnnotations_Stop_16xLG { get { return Blank(); } }
        internal static Bitmap accept_green { get { return Blank(); } }
        internal static Bitmap accept_off { get { return Blank(); } }
        internal static Bitmap accept_orange { get { return Blank(); } }
        internal static Bitmap accept_red { get { return Blank(); } }
        internal static Bitmap done { get { return Blank(); } }
        internal static Bitmap error { get { return Blank(); } }
        /// <summary>
        /// Shown in a 24 by 24 picture box in MainWindow, this 16 by 16 image leaves an 8-pixel
        /// margin, on the right and bottom with the box's default size mode.
        /// </summary>
        internal static Bitmap fileDownload { get { return Blank(); } }
        internal static Bitmap fileUpload { get { return Blank(); } }
        internal static Bitmap folder_Open_16xLG { get { return Blank(); } }
        internal static Bitmap gik2700 { get { return Blank(); } }
        internal static Bitmap hospitouch { get { return Blank(); } }
        internal static Bitmap keylock0 { get { return Blank(); } }
        internal static Bitmap keylock1 { get { return Blank(); } }
        internal static Bitmap keylock2 { get { return Blank(); } }
        internal static Bitmap keylock3 { get { return Blank(); } }
        internal static Bitmap keylock4 { get { return Blank(); } }
        internal static Bitmap mc128 { get { return Blank(); } }
        internal static Bitmap mc140 { get { return Blank(); } }
        internal static Bitmap mc147 { get { return Blank(); } }
        internal static Bitmap mc25 { get { return Blank(); } }
        internal static Bitmap mc35 { get { return Blank(); } }
        internal static Bitmap mc80 { get { return Blank(); } }
        internal static Bitmap mc84 { get { return Blank(); } }
        internal static Bitmap mci111 { get { return Blank(); } }
        internal static Bitmap mci128 { get { return Blank(); } }
        internal static Bitmap mci30 { get { return Blank(); } }
        internal static Bitmap mci3000 { get { return Blank(); } }
        internal static Bitmap mci3100 { get { return Blank(); } }
        internal static Bitmap mci60 { get { return Blank(); } }
        internal static Bitmap mci84 { get { return Blank(); } }
        internal static Bitmap mci96 { get { return Blank(); } }
        internal static Bitmap mci96tk { get { return Blank(); } }
        internal static Bitmap ml2 { get { return Blank(); } }
        internal static Bitmap ml4 { get { return Blank(); } }
        internal static Bitmap msi60 { get { return Blank(); } }
        internal static Bitmap mw8 { get { return Blank(); } }
        internal static Bitmap pkt4000 { get { return Blank(); } }
        internal static Bitmap pkt4000oem { get { return Blank(); } }
        /// <summary>
        /// Like the rest, pos_pressed and pos_released return images with identical pixels, so a
        /// picture alone does not tell the two apart.
        /// </summary>
        internal static Bitmap pos_pressed { get { return Blank(); } }
        internal static Bitmap pos_released { get { return Blank(); } }
        internal static Bitmap sik21 { get { return Blank(); } }
        internal static Bitmap sik2500 { get { return Blank(); } }
        internal static Bitmap sik65 { get { return Blank(); } }
        internal static Bitmap swoff { get { return Blank(); } }
        internal static Bitmap swon { get { return Blank(); } }
        internal static Bitmap vc70alpha { get { return Blank(); } }
        internal static Bitmap vc70num { get { return Blank(); } }
        /// <summary>
        /// Any number of reads is allowed in any order; no property shares state with another.
        /// </summary>
        internal static Bitmap voyager1450g { get { return Blank(); } }
    }
}
