/*
 * Drives a keyboard device opened by search text with reports built by Packet and fed through Sim,
 * and checks the typed events USB_Device raises for POS keys, the key lock, magnetic stripe
 * tracks, machine-readable zones, auxiliary data and barcodes. Each test goes through Receive,
 * which subscribes a handler, feeds one report and waits for the event. xUnit builds a new
 * instance for each test, so every test gets a freshly opened device that Dispose closes.
 * Malformed, empty and cut-off reports are checked to raise nothing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GALLARIA;
using GALLARIA.EventArguments;
using ParseData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Input reports fed through the stand-in become USB_Device's events.
    /// </summary>
    public class EventTests : IDisposable
    {
        private GALLARIA_Class api;
        private USB_Device keyboard;

        public EventTests()
        {
            // Three devices are defined before the API is created so that it finds them; "mci"
            // then selects the keyboard at hid-kbd1, which is where every report below is fed.
            Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
            api = Sim.Api();
            keyboard = api.OpenDevice("mci");
        }

        public void Dispose()
        {
            keyboard.Close();
        }

        /// <summary>
        /// Feeds a report to the keyboard and returns the event it raised, or null.
        /// </summary>
        private T Receive<T>(Action<EventHandler<T>> subscribe, params object[] fields) where T : EventArgs
        {
            // Each call captures its own local, so handlers left subscribed by earlier calls in
            // the same test never change this result. The first field is the report name and the
            // rest are its fields as strings, so 12 becomes "12". A report that raises nothing
            // within the timeout of 1000 leaves received null, and the malformed-input test relies
            // on that.
            T received = null;
            subscribe((o, e) => received = e);
            string[] text = Array.ConvertAll(fields, f => Convert.ToString(f));
            Sim.Feed("hid-kbd1", Packet.Build(text[0], text.Skip(1).ToArray<object>()));
            Sim.WaitFor(() => received != null, 1000);
            return received;
        }

        [Fact]
        public void PosKeyAndKeyLock()
        {
            // The fields 12 and 0 come back as Key 12 with Pressed false.
            OnReceivedPOSkey key = Receive<OnReceivedPOSkey>(h => keyboard.OnReceivedPOSkey += h, "PK", 12, 0);
            Assert.Equal(12, key.Key);
            Assert.False(key.Pressed);
            Assert.Equal(4, Receive<OnKeyLockChanged>(h => keyboard.OnKeyLockChanged += h, "KL", 4).Position);
        }

        private const string Track1 = "%B4111111111111111^DOE/JOHN^2512?";
        private const string Track2 = ";4111111111111111=2512?";

        [Fact]
        public void MsrSentinelsAndChecksum()
        {
            // Each track gets its LRC character appended: track 1 is computed with 1 as the second
            // argument and track 2 with 2.
            string t1 = Track1 + MSR.LRC(Track1, 1), t2 = Track2 + MSR.LRC(Track2, 2);
            // With both options on, the tracks come back exactly as fed, sentinels and LRC
            // included, and an empty track 3 stays empty.
            keyboard.MSRSentinels = true;
            keyboard.MSRChecksum = true;
            OnReceivedMSR msr = Receive<OnReceivedMSR>(h => keyboard.OnReceivedMSR += h, "MSR", t1, t2, "");
            Assert.Equal(t1, msr.MSRtrack1);
            Assert.Equal(t2, msr.MSRtrack2);
            Assert.Equal("", msr.MSRtrack3);

            // With both options off, start sentinel, end sentinel and LRC are stripped: "%B…?"
            // plus LRC becomes "B…" and ";…?" plus LRC becomes "…".
            keyboard.MSRSentinels = false;
            keyboard.MSRChecksum = false;
            msr = Receive<OnReceivedMSR>(h => keyboard.OnReceivedMSR += h, "MSR", t1, t2, "");
            Assert.Equal("B4111111111111111^DOE/JOHN^2512", msr.MSRtrack1);
            Assert.Equal("4111111111111111=2512", msr.MSRtrack2);
        }

        [Fact]
        public void MsrTrackFailingItsChecksumIsDropped()
        {
            // Flipping the lowest bit gives a character that always differs from the correct LRC.
            char wrong = (char)(MSR.LRC(Track2, 2) ^ 1);
            keyboard.MSRChecksum = true;
            // With checking on, the failing track is emptied, but the event is still raised.
            Assert.Equal("", Receive<OnReceivedMSR>(h => keyboard.OnReceivedMSR += h, "MSR", "", Track2 + wrong, "").MSRtrack2);
            keyboard.MSRChecksum = false;
            // With checking off and sentinels kept, the same input comes back as Track2, so the
            // character after the end sentinel is dropped without being checked.
            keyboard.MSRSentinels = true;
            Assert.Equal(Track2, Receive<OnReceivedMSR>(h => keyboard.OnReceivedMSR += h, "MSR", "", Track2 + wrong, "").MSRtrack2);
        }

        [Fact]
        public void MrzLayouts()
        {
            OnReceivedOCR passport = Receive<OnReceivedOCR>(h => keyboard.OnReceivedOCR += h, "OCR",
                "P<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<", "L898902C36UTO7408122F1204159ZE184226B<<<<<10");
            Assert.Equal(new[] { "P", "UTO", "ERIKSSON", "ANNA MARIA", "L898902C3", "UTO", "F", "740812", "120415", "ZE184226B", "" },
                new[] { passport.Type, passport.Code, passport.Surname, passport.Givenname, passport.PassportNo, passport.Nationality, passport.Sex, passport.DateOfBirth, passport.DateOfExpiry, passport.OptionalData1, passport.OptionalData2 });
            Assert.Equal("L898902C36UTO7408122F1204159ZE184226B<<<<<10", passport.MRZline2);

            OnReceivedOCR card = Receive<OnReceivedOCR>(h => keyboard.OnReceivedOCR += h, "OCR",
                "I<UTOD231458907<<<<<<<<<<<<<<<", "7408122F1204159UTO<<<<<<<<<<<6", "ERIKSSON<<ANNA<MARIA<<<<<<<<<<");
            Assert.Equal(new[] { "I", "UTO", "ERIKSSON", "ANNA MARIA", "D23145890", "UTO", "F", "740812", "120415" },
                new[] { card.Type, card.Code, card.Surname, card.Givenname, card.PassportNo, card.Nationality, card.Sex, card.DateOfBirth, card.DateOfExpiry });
            Assert.Equal("ERIKSSON<<ANNA<MARIA<<<<<<<<<<", card.MRZline3);

            OnReceivedOCR visa = Receive<OnReceivedOCR>(h => keyboard.OnReceivedOCR += h, "OCR",
                "I<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<", "D231458907UTO7408122F1204159<<<<<<<6");
            Assert.Equal(new[] { "I", "ERIKSSON", "D23145890", "UTO", "740812", "F", "120415" },
                new[] { visa.Type, visa.Surname, visa.PassportNo, visa.Nationality, visa.DateOfBirth, visa.Sex, visa.DateOfExpiry });
        }

        [Fact]
        public void AuxAndBoardingPass()
        {
            Assert.Equal("scale 1.250 kg", Receive<OnReceivedAUX>(h => keyboard.OnReceivedAUX += h, "AUX", "scale 1.250 kg").DataString);

            // The "M2" prefix marks a two-leg pass in the IATA bar-coded boarding pass format. It
            // fills BarcodeData_M and leaves BarcodeData_S null; segment[1] holds the second leg,
            // and the item fields are named after the standard's item numbers.
            OnReceivedBarcode pass = Receive<OnReceivedBarcode>(h => keyboard.OnReceivedBarcode += h, "BC", "PDF417",
                "M2DESMARAIS/LUC       EABC123 YULFRAAC 0834 326J001A0025 102XXDEF456 FRAGVALH 3664 327C012C0141 100");
            Assert.Equal("PDF417", pass.BarcodeType);
            Assert.Null(pass.BarcodeData_S);
            Assert.Equal("DESMARAIS/LUC", pass.BarcodeData_M.item_no_11);
            ParseData.BCBP_Segment second = pass.BarcodeData_M.segment[1];
            Assert.Equal(new[] { "FRA", "GVA", "LH", "3664", "327", "C", "012C" },
                new[] { second.item_no_26, second.item_no_38, second.item_no_42, second.item_no_43, second.item_no_46, second.item_no_71, second.item_no_104 });

            // A pass in format "S" fills only BarcodeData_S, here read from an AZTEC code.
            OnReceivedBarcode s = Receive<OnReceivedBarcode>(h => keyboard.OnReceivedBarcode += h, "BC", "AZTEC",
                "S1DESMARAIS/LUC       EABC123 YULFRAAC 0834 326J001A0025 100");
            Assert.Null(s.BarcodeData_M);
            Assert.Equal(new[] { "S", "DESMARAIS/LUC", "YUL", "FRA", "AC", "0834", "326", "J", "001A" },
                new[] { s.BarcodeData_S.item_no_01, s.BarcodeData_S.item_no_11, s.BarcodeData_S.item_no_26, s.BarcodeData_S.item_no_38, s.BarcodeData_S.item_no_42, s.BarcodeData_S.item_no_43, s.BarcodeData_S.item_no_46, s.BarcodeData_S.item_no_71, s.BarcodeData_S.item_no_104 });

            // A plain EAN-13 code is not parsed as a multi-leg boarding pass.
            Assert.Null(Receive<OnReceivedBarcode>(h => keyboard.OnReceivedBarcode += h, "BC", "EAN13", "4006381333931").BarcodeData_M);
        }

        [Fact]
        public void MalformedOrEmptyReportsRaiseNothing()
        {
            // A key field that is not a number, a track without sentinels, OCR lines too short for
            // any layout and empty AUX data each raise no event.
            Assert.Null(Receive<OnReceivedPOSkey>(h => keyboard.OnReceivedPOSkey += h, "PK", "x", 1));
            Assert.Null(Receive<OnReceivedMSR>(h => keyboard.OnReceivedMSR += h, "MSR", "B123", "", ""));
            Assert.Null(Receive<OnReceivedOCR>(h => keyboard.OnReceivedOCR += h, "OCR", "TOO SHORT", "LINES"));
            Assert.Null(Receive<OnReceivedAUX>(h => keyboard.OnReceivedAUX += h, "AUX", ""));

            // a report cut off before its end, then a whole one: only the whole one counts
            OnReceivedPOSkey key = null;
            keyboard.OnReceivedPOSkey += (o, e) => key = e;
            // The parser has to start over at the next Start byte. Had the cut-off frame raised
            // key 1, WaitFor could stop on that value and the check for 2 would fail.
            Sim.Feed("hid-kbd1", new byte[] { Packet.Start, (byte)'P', (byte)'K', Packet.Separator, (byte)'1' });
            Sim.Feed("hid-kbd1", Packet.Build("PK", 2, true));
            Assert.True(Sim.WaitFor(() => key != null));
            Assert.Equal(2, key.Key);
        }
    }
}
