/*
 * Holds a mutable list of device models; the constructor starts it empty so callers can add
 * entries directly.
 */
using System.Collections.Generic;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices
{
    class Devices
    {
        public Devices()
        {
            DeviceList = new List<IDevice>();
        }
        public List<IDevice> DeviceList { get; set; }
    }
}
