/*
 * Drives the business-layer services against the PCAN stub, each test building them on a text
 * description of the ECU in the stub's file format, mostly Support.Ecu with one frame or rule
 * swapped or added. Expected values are traced from that description: versions, pressures,
 * counters, DTCs and dates from frames and identifiers, negative replies from NRC rules. What the
 * stub keeps from writes (identifiers, the running clock, the EOL frame) lasts only until the file
 * changes, so each write-then-read check stays on one set of services.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using DeviceAccess;
using Xunit;

namespace Tests
{
    public class BusinessLayerTests
    {
        [Fact]
        public void StaticReadDecodesVersionsSerialSetPointAndEolDate()
        {
            var realTime = Support.Services().Get<IRealTimeBusinessLayer>();
            var info = realTime.StatusStaticRead();
            Assert.Equal("1.2.34", info.FirmwareVersion);
            Assert.Equal("1.2", info.BootLoaderVersion);
            Assert.Equal("0203", info.HardwareVersion);
            Assert.Equal("24110815", info.SerialNumber);
            Assert.Equal(8.5f.ToString(), info.SetPointTyrePressure);
            Assert.Equal("250 Kbits/s", info.BaudRate);
            Assert.Equal("EoL not realised", info.EolDate);

            // Turning FC into FD sets the two low bits of the EOL frame's first byte to 01, the
            // same carried-out flag the stub itself writes. 2A puts user 42 in byte 2, and the
            // date part comes from the rest of the description.
            var done = Support.Services(Support.Ecu.Replace("18FF04CF FC 00 00 00", "18FF04CF FD 00 2A 00")).Get<IRealTimeBusinessLayer>();
            Assert.Equal("ID: 42 - Date 15-03-2024 10:30:00", done.StatusStaticRead().EolDate);
        }

        [Fact]
        public void LiveReadShowsPressuresCountersAndEbsConnection()
        {
            var live = Support.Services().Get<IRealTimeBusinessLayer>().StatusLiveRead(true);
            Assert.Equal(8.5f.ToString(), live.SupplyPressure);
            Assert.Equal(8.2f.ToString(), live.OutputPressure);
            Assert.Equal("38211", live.ElectrovalveLifecycleCounter);
            // Matches bytes 01 00 10 00 of the 18FF05CF frame taken little-endian: 0x00100001 is 1
            // + 1048576. The presentation test zeroes those bytes to drop the error bits.
            Assert.Equal("1048577", live.EcuStatus); // error bits 0 and 20
            Assert.Equal("1520", live.BoosterLifecycleCounter);
            // The 18FEE6CF frame starts 00 0F 08 01. In the stub's clock layout this reads as
            // seconds×4 = 0, minute 15, hour 8 and month 1.
            Assert.Equal("20-01-2025 08:15:00", live.EcuDate);
            Assert.Equal("1", live.CANTermination);
            Assert.Equal(24.5f.ToString(), live.PowerSupply);
            Assert.Equal("True", live.EBSConnection);

            // The EBS answers from 0xB0 instead: the second filter passes it.
            var other = Support.Services(Support.Ecu.Replace("18FEC4C8", "18FEC4B0")).Get<IRealTimeBusinessLayer>();
            Assert.Equal("True", other.StatusLiveRead(true).EBSConnection);
            // Sent from CF, the ECU's own address, the frame no longer counts as the EBS
            // answering.
            var none = Support.Services(Support.Ecu.Replace("18FEC4C8", "18FEC4CF")).Get<IRealTimeBusinessLayer>();
            Assert.Equal("False", none.StatusLiveRead(true).EBSConnection);
        }

        [Fact]
        public void DtcListJoinsStoredAndErrorBitDtcsAndResetClearsTheStoredOnes()
        {
            var dtcs = Support.Services().Get<IDtcAndEventsBusinessLayer>();
            var list = dtcs.GetDTCs();
            // Two DTCs from the ECU (active, stored) and error bits 0 and 20.
            Assert.Equal(4, list.Count);
            Assert.Equal(new[] { 0, 20 }, list.Skip(2).Select(d => d.DtcKey));
            Assert.All(list, d => Assert.False(string.IsNullOrEmpty(d.Details)));
            Assert.Contains(list.Take(2), d => d.DiagnosticTroubleCode == "400023/1");

            // Service 0x14 makes the stub empty its DTC list. The error bits sit in a frame the
            // clear leaves alone, so only their two entries remain.
            Assert.True(dtcs.ResetDTC());
            Assert.Equal(new[] { 0, 20 }, dtcs.GetDTCs().Select(d => d.DtcKey));
        }

        [Fact]
        public void SetPointIsWrittenAndReadBack()
        {
            var eol = Support.Services().Get<IEoLBusinessLayer>();
            // DID 41 holds 55 hex (85), which reads as 8.5. The value keeps one decimal, so 7.94
            // is written and comes back as 7.9.
            Assert.True(eol.ConfigureTirePressure(7.94f).responseStatus);
            var read = eol.RequestTirePressure();
            Assert.True(read.responseStatus);
            Assert.Equal(7.9f, read.value);
        }

        [Fact]
        public void CanTerminationIsWrittenAndReadBack()
        {
            var services = Support.Services();
            // Both calls share these services. New services on another description would change
            // the file and make the stub reload it, dropping what was written.
            Assert.True(services.Get<IEoLBusinessLayer>().ConfigureCanTermination(false).responseStatus);
            Assert.Equal("0", services.Get<IRealTimeBusinessLayer>().GetCANTermination());
        }

        [Fact]
        public void EcuDateIsWrittenAndReadBack()
        {
            var configuration = Support.Services().Get<IConfigurationBusinessLayer>();
            var date = new DateTime(2026, 5, 17, 13, 45, 21);
            // The stub keeps the adjusted time running from the write, and its clock frame holds
            // whole seconds. The read therefore matches as long as it follows within the same
            // second.
            Assert.True(configuration.ConfigureDate(date));
            Assert.Equal(date, configuration.GetEcuDate());

            // A clock with a day but no month (0) reads as no clock.
            var unset = Support.Services(Support.Ecu.Replace("18FEE6CF 00 0F 08 01", "18FEE6CF 00 0F 08 00")).Get<IConfigurationBusinessLayer>();
            Assert.Equal(new DateTime(), unset.GetEcuDate());
        }

        [Theory]
        [InlineData("", true, null)]
        [InlineData("NRC 11 12", false, DeviceConstants.SUBFUNCTION_NOT_SUPPORTED)]
        [InlineData("NRC 11 22", false, DeviceConstants.CONDITIONS_NOT_CORRECT)]
        [InlineData("NRC 11 31", false, DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION)]
        public void RebootReplyCodes(string rule, bool ok, string message)
        {
            // Each rule makes the stub refuse service 0x11 with that code, e.g. NRC 11 22 gives 7F
            // 11 22. The empty rule leaves the normal 51 reply, and each code must map to its own
            // message.
            var reply = Support.Services(Support.Ecu + rule).Get<IEoLBusinessLayer>().RequestReboot();
            Assert.Equal(ok, reply.responseStatus);
            if (message != null) Assert.Equal(message, reply.message);
        }

        [Fact]
        public void EolSequenceRecordsTheUserAndCancelClearsIt()
        {
            var services = Support.Services();
            services.Get<IAuthBusinessLayer>().license = new License { UserId = "000042", Level = 2 };
            var eol = services.Get<IEoLBusinessLayer>();

            var done = eol.SuccesfulEOLTests();
            Assert.True(done.responseStatus);
            Assert.Equal(42f, done.value);
            // Today's date shows because the sequence sets the ECU clock before setting EOL. The
            // stub copies that clock into the EOL date frame on set.
            Assert.StartsWith("ID: 42 - Date " + DateTime.Now.ToString("dd-MM-yyyy"), services.Get<IRealTimeBusinessLayer>().StatusStaticRead().EolDate);

            Assert.True(eol.CancelEoLTest().responseStatus);
            // Cancel leaves the carried-out flag at 1 and zeroes the user id, which the static
            // read reports as not realised.
            Assert.Equal("EoL not realised", services.Get<IRealTimeBusinessLayer>().StatusStaticRead().EolDate);
        }

        [Fact]
        public void EolSequenceRefusesAUserIdThatIsNotANumber()
        {
            var services = Support.Services();
            services.Get<IAuthBusinessLayer>().license = new License { UserId = "ABC" };
            var result = services.Get<IEoLBusinessLayer>().SuccesfulEOLTests();
            Assert.False(result.responseStatus);
            Assert.Equal(DeviceConstants.LICENCE_INVALID_FORMAT, result.message);
        }

        [Fact]
        public void LicenceGateRefusesMissingMalformedExpiredAndUnknownCodes()
        {
            var auth = Support.Services().Get<IAuthBusinessLayer>();
            Assert.False(auth.ValidateLicenseAsync().Result);

            bool result = true;
            // A six-character serial cannot hold user, date and key, and it gets the same box as
            // an unknown key.
            Assert.Equal(new[] { "License invalid!" }, Support.Answering(DialogResult.OK, () => result = auth.ValidateSerialAsync("123456").Result));
            Assert.False(result);
            // User 000001, date 01012020 (0F7134 hex, 7 digits), any key.
            Assert.Equal(new[] { "License expired!" }, Support.Answering(DialogResult.OK, () => result = auth.ValidateSerialAsync("00000100F71340123456789ABCDEF").Result));
            Assert.False(result);
            // Date 31122099, a key that no level of this client data gives.
            Assert.Equal(new[] { "License invalid!" }, Support.Answering(DialogResult.OK, () => result = auth.ValidateSerialAsync("0000011DAE2B30123456789ABCDEF").Result));
            Assert.False(result);
            // Failed attempts leave no activation file behind, so the licence stays invalid.
            Assert.False(File.Exists(Path.Combine(Support.AppPath, "GARVEREN-act.json")));
            Assert.False(auth.ValidateLicenseAsync().Result);
        }

        [Fact]
        public void SeedFileIsWrittenWithTheClientDataAndTheProcessor()
        {
            var auth = Support.Services().Get<IAuthBusinessLayer>();
            Assert.True(auth.CreateSeedFile(new ClientData { UserName = "Ana", UserLastName = "Ruiz", UserEmail = "ana@example.com", Telephone = "600", CompanyName = "Trailers SA", CompanyAddress = "Calle 1" }));

            string desktop = File.ReadAllText(Path.Combine(Support.Home, "Desktop", "GARVEREN-key.csv"));
            Assert.Contains(",Ana,Ruiz,ana@example.com,600,Trailers SA,Calle 1", desktop);
            // The app folder gets the same CSV text as the desktop copy, plus a JSON form of the
            // client data.
            Assert.Equal(desktop, File.ReadAllText(Path.Combine(Support.AppPath, "GARVEREN-key.csv")));
            var json = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientData>(File.ReadAllText(Path.Combine(Support.AppPath, "GARVEREN-key.json")));
            Assert.Equal("Trailers SA", json.CompanyName);
            Assert.Matches("^[0-9A-F]{16}-0000$", json.CPUID);
        }

        [Fact]
        public void NegativeRepliesGiveTheirMessages()
        {
            var eol = Support.Services(Support.Ecu + "NRC 2E 72").Get<IEoLBusinessLayer>();
            var write = eol.ConfigureTirePressure(8f);
            Assert.False(write.responseStatus);
            Assert.Equal(DeviceConstants.GENERAL_PROGRAMMING_FAILURE, write.message);

            // No set-point identifier: the read is refused as out of range.
            var read = Support.Services(Support.Ecu.Replace("DID 41 55", "")).Get<IEoLBusinessLayer>().RequestTirePressure();
            Assert.False(read.responseStatus);
            Assert.Equal(DeviceConstants.REQUEST_OUT_RANGE, read.message);
        }

        [Fact]
        public void SilentEcuAndUnpluggedAdapter()
        {
            // Adapter present, no frame from the TIRE PILOT: no reply to anything.
            var services = Support.Services("18FEC4C8 FF FF FF FF FF FF FF FF");
            var realTime = services.Get<IRealTimeBusinessLayer>();
            Assert.True(realTime.CheckUsbConnection());
            Assert.False(realTime.CheckTirePilot());
            Assert.Equal(new DateTime(), services.Get<IConfigurationBusinessLayer>().GetEcuDate());
            Assert.False(services.Get<IEoLBusinessLayer>().CheckConnectionToIpIQ().responseStatus);
            var read = services.Get<IEoLBusinessLayer>().RequestTirePressure();
            Assert.False(read.responseStatus);
            Assert.Equal(DeviceConstants.RESPONSE_NOT_FOUND_EXCEPTION, read.message);
            // With no reply, the static read leaves the set-point empty rather than failing.
            Assert.Equal("", realTime.StatusStaticRead().SetPointTyrePressure);
            // No firmware version to send with the command: turning inflation off does not throw.
            Assert.Null(Record.Exception(() => services.Get<IEoLBusinessLayer>().TurnOffInflation()));

            // The file goes away: the adapter counts as unplugged and the reads come back empty.
            Support.UseEcu(null);
            // Without the file every stub call returns PCAN_ERROR_ILLHW.
            Assert.False(realTime.CheckUsbConnection());
            Assert.Equal("", realTime.StatusStaticRead().FirmwareVersion);
            // Live numbers fall back to 0, while static strings fall back to empty.
            Assert.Equal("0", realTime.StatusLiveRead(true).SupplyPressure);
            Assert.Empty(services.Get<IDtcAndEventsBusinessLayer>().GetErrorBits().ErrorBits);
        }
    }
}
