/*
 * Talks Modbus RTU over one SerialPort, synchronously. Open sets the port up with 500 ms read and
 * write timeouts. SendFc3 and SendFc16 build request frames ending in two spare bytes. Exchange
 * fills in the CRC, writes the frame and reads the reply to its expected length, then checks the
 * CRC and the exception flag. Each call returns success as a bool and leaves a text result in
 * modbusStatus.
 */
using System;
using System.IO.Ports;
namespace 串口测试
{
    /// <summary>
    /// Modbus RTU master on one serial port. Every call leaves its result in words in modbusStatus.
    /// </summary>
    public class modbus
    {
        private SerialPort sp = new SerialPort();
        public string modbusStatus;

        public bool Open(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            // An open port is kept as it is and the new arguments are ignored, so Close must come
            // first to change port or baud rate.
            if (sp.IsOpen)
            {
                modbusStatus = sp.PortName + " already opened";
                return true;
            }
            if (portName == null)
            {
                modbusStatus = "No serial port chosen";
                return false;
            }
            try
            {
                sp.PortName = portName;
                sp.BaudRate = baudRate;
                sp.DataBits = dataBits;
                sp.Parity = parity;
                sp.StopBits = stopBits;
                // The timeouts apply to each Read call, so a reply arriving in pieces can take
                // longer than 500 ms in all.
                sp.ReadTimeout = 500;
                sp.WriteTimeout = 500;
                sp.Open();
                modbusStatus = portName + " opened successfully";
                return true;
            }
            catch (Exception ex)
            {
                modbusStatus = "Error opening " + portName + ": " + ex.Message;
                return false;
            }
        }

        public bool Close()
        {
            try
            {
                sp.Close();
                modbusStatus = sp.PortName + " closed successfully";
                return true;
            }
            catch (Exception ex)
            {
                modbusStatus = "Error closing " + sp.PortName + ": " + ex.Message;
                return false;
            }
        }

        //CRC-16 (Modbus) of the first n bytes
        private static ushort CRC(byte[] b, int n)
        {
            // Initial value 0xFFFF and reflected polynomial 0xA001; for the frame 01 03 00 00 00
            // 01 the result is 0x0A84, sent low byte first as 84 0A.
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= b[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        //Sends req (its last two bytes get the CRC) and reads the reply into resp, or a 5-byte exception reply
        private bool Exchange(byte[] req, byte[] resp)
        {
            if (!sp.IsOpen)
            {
                modbusStatus = "Serial port not open";
                return false;
            }
            ushort crc = CRC(req, req.Length - 2);
            req[req.Length - 2] = (byte)crc;
            req[req.Length - 1] = (byte)(crc >> 8);
            int len = resp.Length;
            try
            {
                // Drops bytes left from earlier traffic, such as a late reply, so they are not
                // taken as this reply.
                sp.DiscardInBuffer();
                sp.Write(req, 0, req.Length);
                for (int n = 0; n < len; )
                {
                    // Read may return fewer bytes than asked, so the loop repeats until len bytes
                    // are in.
                    n += sp.Read(resp, n, len - n);
                    // A function byte with its high bit set marks a 5-byte exception reply (slave,
                    // function, code, two CRC bytes), so the loop stops at 5 instead of the full
                    // length.
                    if (n >= 2 && (resp[1] & 0x80) != 0)
                        len = 5;
                }
            }
            catch (TimeoutException)
            {
                modbusStatus = "Read timeout: no reply from slave " + req[0];
                return false;
            }
            catch (Exception ex)
            {
                modbusStatus = "Error in communication: " + ex.Message;
                return false;
            }
            // The CRC is checked before the exception flag, so a damaged exception reply is
            // reported as a CRC error.
            crc = CRC(resp, len - 2);
            if (resp[len - 2] != (byte)crc || resp[len - 1] != (byte)(crc >> 8))
            {
                modbusStatus = "CRC error in reply";
                return false;
            }
            if ((resp[1] & 0x80) != 0)
            {
                modbusStatus = "Exception reply, code " + resp[2];
                return false;
            }
            return true;
        }

        //Function 3: read count holding registers from start into values[0..count-1]
        public bool SendFc3(byte slave, byte function, ushort start, ushort count, ref ushort[] values)
        {
            // The reply has slave, function, byte count, two bytes per register and two CRC bytes:
            // 9 bytes for count 2.
            byte[] resp = new byte[5 + 2 * count];
            if (!Exchange(new byte[] { slave, function, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count, 0, 0 }, resp))
                return false;
            // Registers arrive big-endian, so bytes 00 07 give 7; values must hold at least count
            // elements.
            for (int i = 0; i < count; i++)
                values[i] = (ushort)(resp[3 + 2 * i] << 8 | resp[4 + 2 * i]);
            modbusStatus = "Read successful";
            return true;
        }

        //Function 16: write count registers from start; the reply must echo slave, function, start and count
        public bool SendFc16(byte slave, ushort start, ushort count, ushort[] values)
        {
            // The request has 7 header bytes, two bytes per register and two CRC bytes: 13 bytes
            // for count 2.
            byte[] req = new byte[9 + 2 * count];
            byte[] resp = new byte[8];
            req[0] = slave;
            req[1] = 16;
            req[2] = (byte)(start >> 8);
            req[3] = (byte)start;
            req[4] = (byte)(count >> 8);
            req[5] = (byte)count;
            // The byte count field is a single byte, so it is right only for count up to 127.
            req[6] = (byte)(2 * count);
            for (int i = 0; i < count; i++)
            {
                req[7 + 2 * i] = (byte)(values[i] >> 8);
                req[8 + 2 * i] = (byte)values[i];
            }
            if (!Exchange(req, resp))
                return false;
            // The first 6 reply bytes must equal the slave, function, start and count as sent.
            for (int i = 0; i < 6; i++)
                if (resp[i] != req[i])
                {
                    modbusStatus = "Write reply does not match the request";
                    return false;
                }
            modbusStatus = "Write successful";
            return true;
        }
    }
}
