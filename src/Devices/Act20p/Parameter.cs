using System;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Represents a parameter on an ACT20P device
    /// </summary>
    public abstract class Parameter : Bindable
    {
        /// <summary>
        /// The Label that represents this parameter on a given Control.
        /// </summary>
        public string Label
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Determines if the Parameter is visible.
        /// </summary>
        public bool Visible
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Determines if the Parameter is able to be updated.
        /// </summary>
        public bool Enabled
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// The Type of Parameter that this is.
        /// </summary>
        public virtual ParameterType ParameterType
        {
            // ValueParameter and EnumParameter override only the getter. On those types an
            // assigned value is still stored but is never read back.
            get { return Get<ParameterType>(); }
            set { Set(value); }
        }

        /// <summary>
        /// The identifier of the Parameter.
        /// </summary>
        public string ID
        {
            // Device code finds parameters by this ID with List.Find, which returns the first
            // match, so IDs must be unique within each list.
            get { return Get<string>(); }
            set { Set(value); }
        }
    }
}
