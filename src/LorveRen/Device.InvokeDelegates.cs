/*
 * Declares, as part of the Device form, one delegate type per device event-argument type (key
 * lock, AUX, barcode, MSR, OCR, POS key), each with the (object sender, event-args) shape of that
 * event's handlers.
 */
using System.Resources;
using System.Windows.Forms;
using GALLARIA;
using GALLARIA.EventArguments;
using LorveRen.Properties;

namespace LorveRen
{
    public partial class Device : Form
    {
        //Invoke Delegates
        private delegate void OnKeyLockChangedHelper(object sender, OnKeyLockChanged e);

        private delegate void OnReceivedAUXHelper(object sender, OnReceivedAUX e);

        private delegate void OnReceivedBarcodeHelper(object sender, OnReceivedBarcode e);

        private delegate void OnReceivedMSRHelper(object sender, OnReceivedMSR e);

        private delegate void OnReceivedOCRHelper(object sender, OnReceivedOCR e);

        private delegate void OnReceivedPOSkeyHelper(object sender, OnReceivedPOSkey e);
        //Invoke Delegates
    }
}
