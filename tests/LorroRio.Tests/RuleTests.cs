/*
 * Checks single parsing and state rules of the fax job without a device process. Machine builds a
 * ClassTwo through PCFaxJob.CreateModem. Reply loads the static receive buffer of Systemcommon
 * with CRLF-framed ASCII lines, which the next Receive call reads. That buffer and flags such as
 * ClassTwo.resFlg and Systemcommon.wImageRX are static, so state carries between tests; several
 * tests clear the buffer at the end. The class belongs to the "fax device" collection, so xUnit
 * does not run it in parallel with other classes of that collection. The last two tests feed byte
 * arrays straight to PageDataResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace LorroRio.Tests
{
    /// <summary>
    /// Rules the jobs rest on: reply parsing, the state machine for the settings, page data end.
    /// </summary>
    [Collection("fax device")]
    public class RuleTests
    {
        private static ClassTwo Machine()
        {
            PCFaxJob job = new PCFaxJob();
            // The cast relies on a new job's CreateModem returning a ClassTwo and throws
            // InvalidCastException otherwise.
            return (ClassTwo)job.CreateModem();
        }

        private static void Reply(params string[] lines)
        {
            // Clearing first keeps bytes left by an earlier test from reaching the next Receive.
            Systemcommon.ClearReceive();
            // Each line gets CRLF on both sides: Reply("RING", "OK2") gives
            // "\r\nRING\r\n\r\nOK2\r\n", and Reply() gives an empty buffer.
            byte[] data = Encoding.ASCII.GetBytes(string.Concat(lines.Select(l => "\r\n" + l + "\r\n")));
            Systemcommon.AddReceiveData(data, data.Length);
        }

        [Fact]
        public void FaxSettingChoosesTheStateMachine()
        {
            PCFaxJob job = new PCFaxJob();
            // CreateModem reads the current ClassType on each call, so one job serves all three
            // cases.
            job.FaxSettingInfo().ClassType = FaxClassType.Class1;
            Assert.IsType<ClassOne>(job.CreateModem());
            job.FaxSettingInfo().ClassType = FaxClassType.Twoz;
            Assert.IsType<ClassTwoZero>(job.CreateModem());
            job.FaxSettingInfo().ClassType = FaxClassType.Two;
            Assert.IsType<ClassTwo>(job.CreateModem());
        }

        [Fact]
        public void FaxSettingRefusesChangesWhileReadOnly()
        {
            FaxSetting setting = new PCFaxJob().FaxSettingInfo();
            setting.ReadOnly = true;
            // While ReadOnly is set, the setter throws instead of storing the value.
            Assert.Throws<EvvaVel.MyException>(() => setting.FaxRXFolder = "x");
        }

        [Theory]
        [InlineData("ERROR1", MessageId.M2015)]
        [InlineData("ERROR5", MessageId.M2018)]
        [InlineData("ERROR;", MessageId.M2023)]
        [InlineData("ERROR?", MessageId.M2042)]
        public void StartErrorsMapToTheirMessageIds(string reply, int code)
        {
            ClassTwo machine = Machine();
            ATBRFAXSTARTResult result = new ATBRFAXSTARTResult { parentClass = machine };
            Reply(reply);
            // The argument 21 becomes the prefix of the stored error: "ERROR5" is expected to
            // leave "21_" followed by M2018's value.
            Assert.Equal(AtResult.Error, result.Receive(21));
            Assert.Equal("21_" + code, machine.TopClass.faxJobInfo.ErrorMessage);
        }

        [Fact]
        public void QueryAnswersOk1OrOk2AndWaitsOnOtherLines()
        {
            ATBRFAXQUERYResult result = new ATBRFAXQUERYResult { parentClass = Machine() };
            Reply("OK1");
            Assert.Equal(AtResult.Ok1, result.Receive());
            // The RING line before OK2 is passed over, not taken as the answer.
            Reply("RING", "OK2");
            Assert.Equal(AtResult.Ok2, result.Receive());
            // With nothing buffered, Continue means the answer is still to come.
            Reply();
            Assert.Equal(AtResult.Continue, result.Receive());
        }

        [Fact]
        public void FdrCollectsResolutionAndEndsOnHangupZero()
        {
            ClassTwo machine = Machine();
            // ReadOnly must be off, or the reply could not write the resolution and width lists
            // into the setting.
            machine.TopClass.faxsetting.ReadOnly = false;
            machine.TopClass.faxsetting.ClassType = FaxClassType.Two;
            ATFDRResult result = new ATFDRResult { parentClass = machine };
            ClassTwo.resFlg = true;
            // After this reply, Receive must return Ok, set wImageRX and add exactly one entry to
            // each list.
            Reply("+FCFR", "+FDCS:0,5,2,2,0,0,0,0", "CONNECT");
            Assert.Equal(AtResult.Ok, result.Receive());
            Assert.True(Systemcommon.wImageRX);
            Assert.Equal(new[] { "0" }, machine.TopClass.faxsetting.ListReslution);
            Assert.Equal(new[] { 2432 }, machine.TopClass.faxsetting.ListPageWidth);
            Reply("+FHNG:0", "OK");
            // Hangup code 0 ends the exchange; the nonzero code 5 below loops instead.
            Assert.Equal(AtResult.End, result.Receive());
            Reply("+FHNG:5", "OK");
            Assert.Equal(AtResult.Loop, result.Receive());
            Systemcommon.ClearReceive();
        }

        [Fact]
        public void HangupCodesOfSeveralDigitsAreRead()
        {
            ClassTwo machine = Machine();
            machine.TopClass.faxsetting.ReadOnly = false;
            machine.TopClass.faxsetting.ClassType = FaxClassType.Two;
            // "50" must be read whole: a parser taking one digit would see 5 or 0, and 0 would end
            // instead of loop.
            Reply("+FHNG:50", "OK");
            Assert.Equal(AtResult.Loop, new ATFDRResult { parentClass = machine }.Receive());
            // Class 2.0 reports the code as two hex digits.
            machine.TopClass.faxsetting.ClassType = FaxClassType.Twoz;
            // Class 2.0 replies with +FHS instead of +FHNG; "00" ends the same way.
            Reply("+FHS:00", "OK");
            Assert.Equal(AtResult.End, new ATFDRResult { parentClass = machine }.Receive());
            Reply("+FHS:00", "OK");
            // DataSendResult reads the same +FHS:00 reply as Ok when called with false.
            Assert.Equal(AtResult.Ok, new DataSendResult().Receive(false));
            Systemcommon.ClearReceive();
        }

        [Fact]
        public void DisWidthFieldSetsThePaperOfTheReceive()
        {
            ClassTwo machine = Machine();
            ATFDISResult result = new ATFDISResult { parentClass = machine };
            Reply("+FDIS:(0,1),(0-5),(0-1),(0-2),(0,1),(0),(0),(0-7)", "OK");
            Assert.Equal(AtResult.Ok, result.Receive());
            // The width range offered in this capability line is expected to set B4 as the paper
            // of the receive.
            Assert.Equal(FaxPageType.B4, machine.TopClass.faxsetting.PageType);
        }

        [Fact]
        public void PageDataEndsAtDleEtxWithStuffedDleAcrossChunks()
        {
            PageDataResult result = new PageDataResult();
            // A DLE at the end of a chunk may open either a stuffed pair or DLE ETX, so -1 means
            // no end yet and the DLE is held for the next chunk.
            Assert.Equal(-1, result.ScanPageData(new byte[] { 0x01, 0x10 }));
            // The held DLE and the first 0x10 form one stuffed data byte; the next 0x10 0x03 ends
            // the page. 3 counts the bytes consumed up to ETX, so the trailing CRLF is left over.
            Assert.Equal(3, result.ScanPageData(new byte[] { 0x10, 0x10, 0x03, 0x0D, 0x0A }));
            Assert.Equal(new byte[] { 0x01, 0x10 }, result.PageBytes());
        }

        [Fact]
        public void RowsAreTheCodedLinesWithoutTheClosingRtc()
        {
            // Two lines (EOL + all white 1728), then RTC (6 EOLs).
            string white = "000000000001" + "010011011" + "00110101";
            // Each line is 12 + 9 + 8 = 29 bits and RTC is 6 × 12 = 72 bits, so 130 bits in all.
            string bits = white + white + string.Concat(Enumerable.Repeat("000000000001", 6));
            // Pads to whole bytes: 130 % 8 is 2, so 6 zeros give 136 bits; for a length already
            // divisible by 8, the outer % 8 turns 8 into 0.
            bits += new string('0', (8 - bits.Length % 8) % 8);
            // Each 8-character group is parsed in base 2, so the first bit of the stream is the
            // high bit of the first byte.
            byte[] data = Enumerable.Range(0, bits.Length / 8).Select(i => System.Convert.ToByte(bits.Substring(i * 8, 8), 2)).ToArray();
            // Only the two coded lines count; the six EOLs of RTC are not rows.
            Assert.Equal(2, PageDataResult.CountRows(data));
        }
    }
}
