// The serial link: ModbusPortManager and its RTU master against the controller stand-in
// (stubs/plc/plc.py). Mono can open the stand-in's pseudo-terminal only with
// LD_PRELOAD=stubs/plc/bin/ptyioctl.so in the test process (the test command sets it).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using App.Modbus;
using Xunit;

public class ModbusTests
{
    [Fact]
    public void PortOpensWritesReadsBackTimesOutClosesAndReopens()
    {
        const string link = "/dev/ttyUSB9";
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
        Process plc = Process.Start(new ProcessStartInfo("python3", "stubs/plc/plc.py " + link) { UseShellExecute = false, WorkingDirectory = root });
        try
        {
            for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
            Assert.Contains(link, ModbusPortManager.GetPortNames());
            Assert.True(ModbusPortManager.OpenPort(link, 115200, 2));
            ModbusPortManager.GetMaster().WriteMultipleRegisters(1, 0x6000, new ushort[] { 7, 0xBEEF });
            Assert.Equal(new ushort[] { 7, 0xBEEF, 0 }, ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x6000, 3));
            // Nothing answers unit 2: the read times out instead of hanging the poll thread.
            Assert.Throws<TimeoutException>(() => ModbusPortManager.GetMaster().ReadHoldingRegisters(2, 0x6000, 1));
            ModbusPortManager.ClosePort();
            Assert.False(ModbusPortManager.IsPortOpen());
            // A second connect on the same stand-in run asks only for the parity a pty can't keep.
            Assert.True(ModbusPortManager.OpenPort(link, 115200, 2));
            Assert.Equal(new ushort[] { 7 }, ModbusPortManager.GetMaster().ReadHoldingRegisters(1, 0x6000, 1));
        }
        finally
        {
            ModbusPortManager.ClosePort();
            plc.Kill();
            plc.WaitForExit();
            File.Delete(link);
        }
    }
}
