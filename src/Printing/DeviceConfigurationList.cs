/*
 * Root object of the configuration XML, typed ConfigurationDetails, holding the device list, which
 * the constructor starts empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ACT20MExample.Printing
{
    [XmlType(TypeName = "ConfigurationDetails")]
    public class DeviceConfigurationList
    {
        public List<DeviceConfiguration> DevicesList { get; set; }

        #region Constructor

        public DeviceConfigurationList()
        {
            DevicesList = new List<DeviceConfiguration>();
        }

        #endregion
    }
}
