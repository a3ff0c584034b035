using System;
using System.IO.Ports;
using Modbus.Device;

namespace App.Modbus
{
    /// <summary>
    /// The one serial link to the controller, shared by the UI thread, the poll thread and the
    /// refresh thread. The port and its master live as long as the program; every open, close
    /// and Modbus transaction holds the port's lock, so requests never interleave and a close
    /// waits for the transaction in progress. A master used while the port is closed throws,
    /// which the callers treat as a failed request.
    /// </summary>
    public static class ModbusPortManager
    {
        private static readonly SerialPort port = new SerialPort();

        private static readonly ModbusSerialMaster master = new ModbusSerialMaster(port);

        public static string[] GetPortNames()
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names);
            return names;
        }

        /// <summary>
        /// Opens the named port at the given baud rate, 8 data bits, one stop bit and the given
        /// parity (System.IO.Ports.Parity: 2 is even, the Modbus RTU default). Returns false when
        /// the port can't be opened.
        /// </summary>
        public static bool OpenPort(string portName, int baudRate, int parity)
        {
            lock (port)
            {
                try
                {
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                    port.PortName = portName;
                    port.BaudRate = baudRate;
                    port.Parity = (Parity)parity;
                    port.DataBits = 8;
                    port.StopBits = StopBits.One;
                    port.ReadTimeout = 500;
                    port.WriteTimeout = 500;
                    port.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static bool IsPortOpen()
        {
            lock (port)
            {
                return port.IsOpen;
            }
        }

        public static void ClosePort()
        {
            lock (port)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
            }
        }

        public static ModbusSerialMaster GetMaster()
        {
            return master;
        }
    }
}
