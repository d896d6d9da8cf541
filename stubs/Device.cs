// Stand-in for the device, which these machines lack: it only keeps the device bytes written to it.
using System;

namespace PowerMate
{
    /// <summary>
    /// Stands in for the device. It keeps the 24 × 8 table of device bytes last written to it, all
    /// zero at first, and fills a caller's table from it on read.
    /// </summary>
    public class Device
    {
        private byte[,] device_data = new byte[24, 8];

        /// <summary>
        /// Keeps a copy of p_device_data, a 24 × 8 table. Returns 0.
        /// </summary>
        public int data_write(byte[,] p_device_data)
        {
            int ret = 0;

            try
            {
                Array.Copy(p_device_data, this.device_data, this.device_data.Length);
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Fills p_device_data, a 24 × 8 table, with the bytes last written. Returns 0.
        /// </summary>
        public int data_read(byte[,] p_device_data)
        {
            int ret = 0;

            try
            {
                Array.Copy(this.device_data, p_device_data, this.device_data.Length);
            }
            catch
            {
            }

            return ret;
        }
    }
}
