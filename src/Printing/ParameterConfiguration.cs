/*
 * XML form of one named parameter with a value and two switch settings. The settings are held as
 * char lists that XmlSerializer ignores and are written instead as the S1 and S2 attributes. Their
 * getters join the chars and their setters split them, so "0110" reads back as the same four chars
 * in order. S1 or S2 is left out when its list is empty. The lists start unassigned, so they must
 * be set before serialization.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ACT20MExample.Printing
{
    [XmlType(TypeName = "Parameter")]
    public class ParameterConfiguration
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        [XmlIgnore]
        public List<char> DipSwitch1Setting{ get; set; }

        [XmlIgnore]
        public List<char> DipSwitch2Setting{ get; set; }

        [XmlAttribute("S1")]
        public string DipSwitch1SettingString {
            get
            {
                return new string(DipSwitch1Setting.ToArray());
            }
            set
            {
                DipSwitch1Setting = value.ToCharArray().ToList<char>();
            }
        }

        [XmlAttribute("S2")]
        public string DipSwitch2SettingString {
            get
            {
                return new string(DipSwitch2Setting.ToArray());
            }
            set
            {
                DipSwitch2Setting =  value.ToCharArray().ToList<char>();
            }
        }

        public bool ShouldSerializeDipSwitch2SettingString()
        {
            return DipSwitch2Setting.Any();
        }

        public bool ShouldSerializeDipSwitch1SettingString()
        {
            return DipSwitch1Setting.Any();
        }
    }
}
