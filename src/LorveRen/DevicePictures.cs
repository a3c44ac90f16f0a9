using static GALLARIA.GALLARIA_Class;
using System;
namespace LorveRen
{
    /// <summary>
    /// Picks the product picture shown for a connected device.
    /// </summary>
    class DevicePictures
    {
        public static System.Drawing.Image Get(DeviceInfo d)
        {            
            System.Drawing.Image p = LorveRen.Properties.Resources.Programmicon_usb;
            // The product code is tried first, then the firmware version, and the program icon is
            // used if neither matches.
            p = GetPic(d.ProductCode);
            if(p == null)
            {
                p = GetPic(d.FirmwareVersion);
            }
            if(p == null)
            {
                // Neither string matched any known name.
                return LorveRen.Properties.Resources.Programmicon_usb;
            }
            return p;
        }

        /// <summary>
        /// Returns null when no name matches, so Get can try its next string. name must not be
        /// null, since ToLower is called on it.
        /// </summary>
        private static System.Drawing.Image GetPic(string name)
        {            
            // Matching lowercases the input, removes spaces, and then looks for the name anywhere
            // in it, so "MCI 96 TK" matches "mci96tk". The first match in this chain wins, so a
            // longer name must stay ahead of any name it contains, for example mci96tk before
            // mci96 and pkt4000oem before pkt4000. Only spaces are removed, so "MCI-96" matches
            // nothing.
            if (name.ToLower().Replace(" ", "").Contains("gik2700".ToLower()))
            {
                return LorveRen.Properties.Resources.gik2700;
            }
            else if (name.ToLower().Replace(" ", "").Contains("hospitouch".ToLower()))
            {
                return LorveRen.Properties.Resources.hospitouch;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc25".ToLower()))
            {
                return LorveRen.Properties.Resources.mc25;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc35".ToLower()))
            {
                return LorveRen.Properties.Resources.mc35;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc80".ToLower()))
            {
                return LorveRen.Properties.Resources.mc80;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc84".ToLower()))
            {
                return LorveRen.Properties.Resources.mc84;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci3100".ToLower()))
            {
                return LorveRen.Properties.Resources.mci3100;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci3000".ToLower()))
            {
                return LorveRen.Properties.Resources.mci3000;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci128".ToLower()))
            {
                return LorveRen.Properties.Resources.mci128;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci111".ToLower()))
            {
                return LorveRen.Properties.Resources.mci111;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci96tk".ToLower()))
            {
                return LorveRen.Properties.Resources.mci96tk;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci96".ToLower()))
            {
                return LorveRen.Properties.Resources.mci96;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci84".ToLower()))
            {
                return LorveRen.Properties.Resources.mci84;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci60".ToLower()))
            {
                return LorveRen.Properties.Resources.mci60;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci30".ToLower()))
            {
                return LorveRen.Properties.Resources.mci30;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc147".ToLower()))
            {
                return LorveRen.Properties.Resources.mc147;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc140".ToLower()))
            {
                return LorveRen.Properties.Resources.mc140;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc128".ToLower()))
            {
                return LorveRen.Properties.Resources.mc128;
            }
            else if (name.ToLower().Replace(" ", "").Contains("touchkey".ToLower()))
            {
                // A name containing "touchkey" uses the mci96tk picture.
                return LorveRen.Properties.Resources.mci96tk;
            }
            else if (name.ToLower().Replace(" ", "").Contains("ml2".ToLower()))
            {
                return LorveRen.Properties.Resources.ml2;
            }
            else if (name.ToLower().Replace(" ", "").Contains("ml4".ToLower()))
            {
                return LorveRen.Properties.Resources.ml4;
            }
            else if (name.ToLower().Replace(" ", "").Contains("msi60".ToLower()))
            {
                return LorveRen.Properties.Resources.msi60;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mw8".ToLower()))
            {
                return LorveRen.Properties.Resources.mw8;
            }
            else if (name.ToLower().Replace(" ", "").Contains("pkt4000oem".ToLower()))
            {
                return LorveRen.Properties.Resources.pkt4000oem;
            }
            else if (name.ToLower().Replace(" ", "").Contains("pkt4000".ToLower()))
            {
                return LorveRen.Properties.Resources.pkt4000;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik21".ToLower()))
            {
                return LorveRen.Properties.Resources.sik21;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik65".ToLower()))
            {
                return LorveRen.Properties.Resources.sik65;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik2500".ToLower()))
            {
                return LorveRen.Properties.Resources.sik2500;
            }
            else if (name.ToLower().Replace(" ", "").Contains("vc70alpha".ToLower()))
            {
                return LorveRen.Properties.Resources.vc70alpha;
            }
            else if (name.ToLower().Replace(" ", "").Contains("vc70num".ToLower()))
            {
                return LorveRen.Properties.Resources.vc70num;
            }
            else if (name.ToLower().Replace(" ", "").Contains("voyager1450g".ToLower()))
            {
                return LorveRen.Properties.Resources.voyager1450g;
            }
            // No match; Get falls back to its next source.
            return null;
        }
    }
}
