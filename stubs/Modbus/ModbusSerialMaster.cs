// Stand-in for the Modbus RTU master of NModbus4, which no registry here serves: only the members
// that jalrovio calls, function 03 (read holding registers) and 16 (write multiple registers)
// over a System.IO.Ports.SerialPort, with the Modbus CRC-16 and the port's read timeout, whose
// TimeoutException reaches the caller.
using System;
using System.IO;
using System.IO.Ports;
using Checksum;

namespace Modbus.Device
{
    public class ModbusSerialMaster
    {
        private readonly SerialPort port;

        public ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] reply = Transact(new byte[] { slaveAddress, 3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints }, 5 + 2 * numberOfPoints);
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
            {
                registers[i] = (ushort)((reply[3 + 2 * i] << 8) | reply[4 + 2 * i]);
            }
            return registers;
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] request = new byte[7 + 2 * data.Length];
            request[0] = slaveAddress;
            request[1] = 16;
            request[2] = (byte)(startAddress >> 8);
            request[3] = (byte)startAddress;
            request[4] = (byte)(data.Length >> 8);
            request[5] = (byte)data.Length;
            request[6] = (byte)(2 * data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                request[7 + 2 * i] = (byte)(data[i] >> 8);
                request[8 + 2 * i] = (byte)data[i];
            }
            Transact(request, 8);
        }

        /// <summary>
        /// Sends one request with its CRC and returns the whole checked reply of replyLength
        /// bytes. An exception reply, a wrong unit, function or CRC throws IOException; a reply
        /// that doesn't come in time throws TimeoutException; a closed port throws
        /// InvalidOperationException.
        /// </summary>
        private byte[] Transact(byte[] request, int replyLength)
        {
            lock (port)
            {
                byte[] frame = new byte[request.Length + 2];
                Array.Copy(request, frame, request.Length);
                ushort crc = Crc16.ComputeCrc16Range(request, 0, request.Length);
                frame[request.Length] = (byte)crc;
                frame[request.Length + 1] = (byte)(crc >> 8);
                // Bytes left over from a reply that came too late would be taken for this one.
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);

                byte[] reply = new byte[replyLength];
                ReadExactly(reply, 0, 2);
                if ((reply[1] & 0x80) != 0)
                {
                    replyLength = 5;
                }
                ReadExactly(reply, 2, replyLength - 2);
                ushort replyCrc = Crc16.ComputeCrc16Range(reply, 0, replyLength - 2);
                if (reply[replyLength - 2] != (byte)replyCrc || reply[replyLength - 1] != (byte)(replyCrc >> 8) || reply[0] != request[0])
                {
                    throw new IOException("Bad Modbus reply");
                }
                if (reply[1] != request[1])
                {
                    throw new IOException("Modbus exception " + reply[2] + " for function " + request[1]);
                }
                return reply;
            }
        }

        private void ReadExactly(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = port.Read(buffer, offset, count);
                if (n <= 0)
                {
                    // End of file: the device side of the line is gone.
                    throw new IOException("Serial line closed");
                }
                offset += n;
                count -= n;
            }
        }
    }
}
