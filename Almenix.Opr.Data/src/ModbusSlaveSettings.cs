/*
 * Modbus communication settings: active flag, communication type, device address, TCP port and
 * separate slave and master serial port configurations. SerialPortSettings holds baud rate,
 * parity, stop bits and read and write timeouts. Both classes set their defaults in the
 * constructor and repeat them in DefaultValue attributes, so a change to one needs the same change
 * to the other. Clone also copies the serial port objects, so a copy can be edited on its own.
 * Equals compares every property of both classes.
 */
using System;
using System.ComponentModel;

namespace Almenix.Opr.Data
{
    public class ModbusSlaveSettings : ICloneable
    {
        private bool is_active;
        private ModbusCommunicationType communication_type;
        private byte dev_address;
        private int tcp_port;
        private SerialPortSettings slave_serial_port_settings;
        private SerialPortSettings master_serial_port_settings;

        public ModbusSlaveSettings()
        {
            // Both serial port objects are created here, so a new instance holds the
            // SerialPortSettings defaults for each role.
            SlaveSerialPortSettings = new SerialPortSettings();
            MasterSerialPortSettings = new SerialPortSettings();
            // These values match the DefaultValue attributes below, as in SerialPortSettings.
            DeviceAddress = 1;
            TcpPort = 502;
        }

        #region Public Properties

        /// <summary>
        /// The DefaultValue attributes record the constructor defaults, so serializers and
        /// designers that honor them treat a matching value as the default.
        /// </summary>
        [DefaultValue(false)]
        public bool IsActive
        {
            get { return is_active;  }
            set { is_active = value; }
        }
        [DefaultValue(ModbusCommunicationType.Slave)]
        public ModbusCommunicationType ModbusCommunicationType
        {
            get { return communication_type;  }
            set { communication_type = value; }
        }
        /// <summary>
        /// One byte, 0–255.
        /// </summary>
        [DefaultValue(1)]
        public byte DeviceAddress
        {
            get { return dev_address;  }
            set { dev_address = value; }
        }
        /// <summary>
        /// 502 is the standard Modbus TCP port.
        /// </summary>
        [DefaultValue(502)]
        public int TcpPort
        {
            get { return tcp_port;  }
            set { tcp_port = value; }
        }

        public SerialPortSettings SlaveSerialPortSettings
        {
            get { return slave_serial_port_settings;  }
            set { slave_serial_port_settings = value; }
        }

        public SerialPortSettings MasterSerialPortSettings
        {
            get { return master_serial_port_settings;  }
            set { master_serial_port_settings = value; }
        }

        #endregion

        #region Cloning
        public object Clone()
        {
            // MemberwiseClone copies the value fields, but the two serial port objects would
            // otherwise be shared. Each one is cloned when present, and a null one stays null in
            // the copy.
            var clone = (ModbusSlaveSettings)MemberwiseClone();
            if (SlaveSerialPortSettings != null)
            {
                clone.SlaveSerialPortSettings = (SerialPortSettings)SlaveSerialPortSettings.Clone();
            }

            if (MasterSerialPortSettings != null)
            {
                clone.MasterSerialPortSettings = (SerialPortSettings)MasterSerialPortSettings.Clone();
            }
            return clone;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (ModbusSlaveSettings)obj;
            // The serial port settings are compared through obj's objects, so obj must have both
            // non-null. A null on this instance only makes the result unequal.
            return settings.IsActive == IsActive &&
                   settings.DeviceAddress == DeviceAddress &&
                   settings.MasterSerialPortSettings.Equals(MasterSerialPortSettings) &&
                   settings.ModbusCommunicationType == ModbusCommunicationType &&
                   settings.SlaveSerialPortSettings.Equals(SlaveSerialPortSettings) &&
                   settings.TcpPort == TcpPort;
        }
        #endregion
    }

    public class SerialPortSettings : ICloneable
    {
        private int baud_rate;
        private System.IO.Ports.Parity parity;
        private System.IO.Ports.StopBits stop_bits;
        private int timeout_read;
        private int timeout_write;

        /// <summary>
        /// The values use System.IO.Ports enums and map one to one onto the matching SerialPort
        /// properties.
        /// </summary>
        public SerialPortSettings()
        {
            BaudRate = 9600;
            Parity = System.IO.Ports.Parity.Even;
            StopBits = System.IO.Ports.StopBits.One;
            ReadTimeout = 200;
            WriteTimeout = 200;
        }

        #region Properties

        [DefaultValue(9600)]
        public int BaudRate
        {
            get { return baud_rate;  }
            set { baud_rate = value; }
        }
        [DefaultValue(System.IO.Ports.Parity.Even)]
        public System.IO.Ports.Parity Parity
        {
            get { return parity;  }
            set { parity = value; }
        }
        [DefaultValue(System.IO.Ports.StopBits.One)]
        public System.IO.Ports.StopBits StopBits
        {
            get { return stop_bits;  }
            set { stop_bits = value; }
        }
        [DefaultValue(200)]
        public int ReadTimeout
        {
            get { return timeout_read;  }
            set { timeout_read = value; }
        }
        [DefaultValue(200)]
        public int WriteTimeout
        {
            get { return timeout_write;  }
            set { timeout_write = value; }
        }
        #endregion

        #region Cloning
        public object Clone()
        {
            // All five fields are value types, so the memberwise copy is already complete.
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var settings = (SerialPortSettings)obj;
            return settings.BaudRate == BaudRate &&
                   settings.Parity == Parity &&
                   settings.ReadTimeout == ReadTimeout &&
                   settings.StopBits == StopBits &&
                   settings.WriteTimeout == WriteTimeout;
        }
        #endregion
    }
}
