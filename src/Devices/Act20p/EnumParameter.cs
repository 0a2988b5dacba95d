using System.Collections.Generic;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// A Parameter that has a list of available options to select.
    /// </summary>
    public class EnumParameter : ValueParameter<EnumEntry>
    {
        /// <summary>
        /// The list of available options selectable on the given Parameter.
        /// </summary>
        public IEnumerable<EnumEntry> EnumEntries;

        /// <summary>
        /// Gets the type of the Parameter.
        /// </summary>
        public override ParameterType ParameterType
        {
            // Always Enum, so the base type check, which would throw for EnumEntry, is never
            // reached.
            get { return ParameterType.Enum; }
        }
    }
}
