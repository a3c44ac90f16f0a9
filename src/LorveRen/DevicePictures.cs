/*
 * Picks a product picture for a connected device from the built-in resources. Get tries the
 * device's ProductCode first, then its FirmwareVersion, and falls back to a generic USB icon when
 * neither matches. GetPic normalises a name by lowercasing it and removing spaces. It then tests a
 * fixed list of keys with Contains and returns the picture of the first key found anywhere in the
 * name. Because the first hit wins, the order of the tests decides which picture a name gets when
 * it contains more than one key.
 */
using static GALLARIA.GALLARIA_Class;
using System;
namespace LorveRen
{
    class DevicePictures
    {
        /// <summary>
        /// Never returns null: it returns either a matched picture or the fallback icon.
        /// </summary>
        public static System.Drawing.Image Get(DeviceInfo d)
        {            
            // Names are passed to GetPic unchecked. A null ProductCode makes ToLower throw, and so
            // does a null FirmwareVersion when the product code did not match.
            System.Drawing.Image p = GetPic(d.ProductCode);
            if(p == null)
            {
                p = GetPic(d.FirmwareVersion);
            }
            if(p == null)
            {
                return LorveRen.Properties.Resources.Programmicon_usb;
            }
            return p;
        }

        /// <summary>
        /// Returns null when no key occurs in the name. The normalisation is repeated in every
        /// test, so each one compares against the same lowercased, space-free string; "MC 25"
        /// becomes "mc25" and matches the third test.
        /// </summary>
        private static System.Drawing.Image GetPic(string name)
        {            
            // Contains matches anywhere in the normalised name, not only the whole name, so any
            // text around a key is ignored.
            if (name.ToLower().Replace(" ", "").Contains("gik2700"))
            {
                return LorveRen.Properties.Resources.gik2700;
            }
            else if (name.ToLower().Replace(" ", "").Contains("hospitouch"))
            {
                return LorveRen.Properties.Resources.hospitouch;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc25"))
            {
                return LorveRen.Properties.Resources.mc25;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc35"))
            {
                return LorveRen.Properties.Resources.mc35;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc80"))
            {
                return LorveRen.Properties.Resources.mc80;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc84"))
            {
                return LorveRen.Properties.Resources.mc84;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci3100"))
            {
                return LorveRen.Properties.Resources.mci3100;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci3000"))
            {
                // This test comes before "mci30", which is also contained in "mci3000" and would
                // otherwise claim these names.
                return LorveRen.Properties.Resources.mci3000;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci128"))
            {
                return LorveRen.Properties.Resources.mci128;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci111"))
            {
                return LorveRen.Properties.Resources.mci111;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci96tk"))
            {
                // "mci96tk" must come before "mci96", because every name containing the longer key
                // also contains the shorter one.
                return LorveRen.Properties.Resources.mci96tk;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci96"))
            {
                return LorveRen.Properties.Resources.mci96;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci84"))
            {
                return LorveRen.Properties.Resources.mci84;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci60"))
            {
                return LorveRen.Properties.Resources.mci60;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mci30"))
            {
                return LorveRen.Properties.Resources.mci30;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc147"))
            {
                return LorveRen.Properties.Resources.mc147;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc140"))
            {
                return LorveRen.Properties.Resources.mc140;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mc128"))
            {
                return LorveRen.Properties.Resources.mc128;
            }
            else if (name.ToLower().Replace(" ", "").Contains("touchkey"))
            {
                // Names containing "touchkey" but no earlier key share the picture used for
                // "mci96tk".
                return LorveRen.Properties.Resources.mci96tk;
            }
            else if (name.ToLower().Replace(" ", "").Contains("ml2"))
            {
                return LorveRen.Properties.Resources.ml2;
            }
            else if (name.ToLower().Replace(" ", "").Contains("ml4"))
            {
                return LorveRen.Properties.Resources.ml4;
            }
            else if (name.ToLower().Replace(" ", "").Contains("msi60"))
            {
                return LorveRen.Properties.Resources.msi60;
            }
            else if (name.ToLower().Replace(" ", "").Contains("mw8"))
            {
                return LorveRen.Properties.Resources.mw8;
            }
            else if (name.ToLower().Replace(" ", "").Contains("pkt4000oem"))
            {
                // Checked ahead of "pkt4000", which would otherwise match these names first.
                return LorveRen.Properties.Resources.pkt4000oem;
            }
            else if (name.ToLower().Replace(" ", "").Contains("pkt4000"))
            {
                return LorveRen.Properties.Resources.pkt4000;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik21"))
            {
                return LorveRen.Properties.Resources.sik21;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik65"))
            {
                return LorveRen.Properties.Resources.sik65;
            }
            else if (name.ToLower().Replace(" ", "").Contains("sik2500"))
            {
                return LorveRen.Properties.Resources.sik2500;
            }
            else if (name.ToLower().Replace(" ", "").Contains("vc70alpha"))
            {
                return LorveRen.Properties.Resources.vc70alpha;
            }
            else if (name.ToLower().Replace(" ", "").Contains("vc70num"))
            {
                return LorveRen.Properties.Resources.vc70num;
            }
            else if (name.ToLower().Replace(" ", "").Contains("voyager1450g"))
            {
                return LorveRen.Properties.Resources.voyager1450g;
            }
            // No key matched; Get then tries the next name or returns the fallback icon.
            return null;
        }
    }
}
