/*
 * Checks modbus against the drive script in three cases. A write is read back unchanged. A call
 * times out when no script runs. A reply with a bad CRC is refused. xUnit builds a new class
 * instance per test, so each test has its own modbus, closed in Dispose. The DriveFixture is
 * shared, and each test restarts the script with its own options.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using Xunit;

namespace 串口测试.Tests
{
    public class ModbusTests : IClassFixture<DriveFixture>, IDisposable
    {
        readonly DriveFixture drive;
        readonly modbus mb = new modbus();
        ushort[] values = new ushort[2];

        public ModbusTests(DriveFixture drive)
        {
            this.drive = drive;
        }

        public void Dispose()
        {
            mb.Close();
        }

        [Fact]
        public void WriteThenReadReturnsWhatWasWritten()
        {
            drive.Restart("");
            Assert.True(mb.Open(drive.Port, 9600, 8, Parity.Even, StopBits.One), mb.modbusStatus);
            // 65535 checks that the top of the ushort range survives big-endian packing.
            Assert.True(mb.SendFc16(1, 0x0200, 2, new ushort[] { 7, 65535 }), mb.modbusStatus);
            Assert.True(mb.SendFc3(1, 3, 0x0200, 2, ref values), mb.modbusStatus);
            Assert.Equal(new ushort[] { 7, 65535 }, values);
        }

        [Fact]
        public void ReadWithNoDriveTimesOut()
        {
            drive.Restart(null);
            Assert.True(mb.Open(drive.Port, 9600, 8, Parity.Even, StopBits.One), mb.modbusStatus);
            Stopwatch sw = Stopwatch.StartNew();
            Assert.False(mb.SendFc3(1, 3, 0x0700, 2, ref values));
            // The 500 ms read timeout ends the call well within this limit.
            Assert.InRange(sw.ElapsedMilliseconds, 0, 1500);
            Assert.Contains("timeout", mb.modbusStatus);
        }

        [Fact]
        public void ReplyWithBadCrcIsRefused()
        {
            drive.Restart("--bad-crc");
            Assert.True(mb.Open(drive.Port, 9600, 8, Parity.Even, StopBits.One), mb.modbusStatus);
            Assert.False(mb.SendFc3(1, 3, 0x0700, 2, ref values));
            Assert.Contains("CRC", mb.modbusStatus);
        }
    }
}
