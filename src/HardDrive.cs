/*
 * Holds one hard drive's model, interface type, serial number and device number as plain
 * read-write properties, with no checks on the values set.
 */
using System;

namespace SMSsender
{
    class HardDrive
    {
        //Hand Drive Model
        private string model;
        //Interface Type
        private string type;
        //Serial Number
        private string serialNo;
        //Device Number
        private int deviceNo;

        /// <summary>
        /// DeviceNo stays 0 until it is set, which reads the same as a drive numbered 0.
        /// </summary>
        public int DeviceNo
        {
            set { deviceNo = value; }
            get { return deviceNo; }
        }
        public string Model
        {
            set { model = value; }
            get { return model; }
        }
        public string Type
        {
            set { type = value; }
            get { return type; }
        }
        public string SerialNo
        {
            set { serialNo = value; }
            get { return serialNo; }
        }
    }
}
