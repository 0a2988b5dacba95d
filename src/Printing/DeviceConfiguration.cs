/*
 * XML-serializable description of one device, typed Device. Name, order number and description
 * become attributes, parameter entries go inside a Setup element, and notes are written as Note
 * items inside Notes. The constructor starts both lists empty so a new object can be filled and
 * serialized at once. ShouldSerializeNotes lets XmlSerializer drop the Notes element when it has
 * no entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ACT20MExample.Printing
{
    [XmlType(TypeName = "Device")]
    public class DeviceConfiguration
    {
        [XmlAttribute] //the XmlAttribute Attribute defines the XML attribute name
        public string DeviceName { get; set; }

        [XmlAttribute] //the XmlAttribute Attribute defines the XML attribute name
        public string OrderNumber { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlArray("Setup")]
        public List<ParameterConfiguration> ParameterConfiguration { get; set; }

        [XmlArray("Notes")]
        [XmlArrayItem("Note")]
        public List<string> Notes { get; set; } 
        #region Constructor

        public DeviceConfiguration()
        {
            ParameterConfiguration = new List<ParameterConfiguration>();
            Notes = new List<string>();
        }

        public bool ShouldSerializeNotes()
        {
            return Notes.Any();
        }

        #endregion
    }
}
