/*
 * Computes the CRC-16/MODBUS checksum (start value 0xFFFF, reflected polynomial 0xA001), then uses
 * it to stamp and check frames whose first byte and final two bytes are left out of the sum.
 */
namespace Checksum {
    class Crc16 {
        //CRC效验

        //获取一个数组的CRC效验值
        public static ushort ComputeCrc16(byte[] data) {
            return ComputeCrc16Range(data, 0, data.Length);
        }

        //获取一个数组的的某个范围的CRC效验值
        public static ushort ComputeCrc16Range(byte[] data, int offset, int length) {
            int crc = 0xFFFF;
            for (int i = offset; i < offset + length; i++) {
                crc = (crc ^ (data[i] & 0xFF));
                for (int j = 0; j < 8; j++) {
                    if ((crc & 0x0001) == 1) {
                        crc = ((crc >> 1) ^ 0xA001);
                    } else {
                        crc = (crc >> 1);
                    }
                }
            }
            return (ushort)crc;
        }

        //在一个数组末尾添加CRC效验信息
        public static void AppendChecksum(byte[] data) {
            // The sum covers index 1 through Length-3, so a 6-byte frame sums bytes 1 to 3 and
            // stores the high byte at index 4 and the low byte at index 5; VerifyChecksum reads
            // the same positions in the same order.
            ushort crc = ComputeCrc16Range(data, 1, data.Length - 3);
            data[data.Length - 2] = (byte)((crc >> 8) & 0xFF);
            data[data.Length - 1] = (byte)(crc & 0xFF);
        }

        //检查一个数组的CRC效验值是否正确
        public static bool VerifyChecksum(byte[] data) {
            ushort crc = ComputeCrc16Range(data, 1, data.Length - 3);
            return data[data.Length - 2] == (byte)((crc >> 8) & 0xFF) && data[data.Length - 1] == (byte)(crc & 0xFF);
        }
    }
}
