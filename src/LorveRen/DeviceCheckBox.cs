/*
 * Builds an auto-sized checkbox labeled for one device. The label uses the serial number, or else
 * the product code, or else the vendor ID, product ID and usage page in hex. A device on usage
 * page 0xFFF9 gets that page appended when it isn't already shown, and a tooltip built from the
 * same device is attached.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
using static GALLARIA.GALLARIA_Class;

namespace LorveRen
{
    /// <summary>
    /// Extended teached checkbox.
    /// </summary>
    public class DeviceCheckBox : CheckBox
    {
        public GALLARIA_Class.DeviceInfo Device;

        public DeviceCheckBox(TabDevice Parent, GALLARIA_Class.DeviceInfo Device)
            : base()
        {
            this.Device = Device;
            if (!this.Device.SerialNumber.Equals(""))
            {
                this.Text = "SN " + this.Device.SerialNumber;
            }
            else if (!this.Device.ProductCode.Equals(""))
            {
                this.Text = "ID " + this.Device.ProductCode;
            }
            else
            {
                // Each ID is padded to four hex digits, e.g. VendorID 4660 gives "0x1234".
                this.Text = String.Format("0x{0:X4}", this.Device.VendorID) + " / "
                + String.Format("0x{0:X4}", this.Device.ProductID) + " / "
                + String.Format("0x{0:X4}", this.Device.UsagePage);
            }
            // The Contains check stops the usage page being appended twice when the hex fallback
            // above already shows it.
            if (this.Device.UsagePage == 0xFFF9 && !this.Text.Contains(String.Format("0x{0:X4}", this.Device.UsagePage)))
            {
                this.Text = this.Text + String.Format(" (0x{0:X4})", this.Device.UsagePage);
            }
            this.AutoSize = true;

            DeviceToolTip ToolTip = new DeviceToolTip(Device);
            ToolTip.SetToolTip(this, "ToolTip");
        }
    }
}
