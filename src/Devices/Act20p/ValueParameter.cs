using System;
 
// ReSharper disable once CheckNamespace
namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// A Parameter that contains a genric type.
    /// </summary>
    /// <typeparam name="T">The type of the Parameter value.</typeparam>
    public class ValueParameter<T> : Parameter
    {
        /// <summary>
        /// The value of the Parameter.
        /// </summary>
        public T Value
        {
            get { return Get<T>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Gets the type of the Parameter.
        /// </summary>
        public override ParameterType ParameterType
        {
            get { return DetermineParameterType(); }
        }

        /// <summary>
        /// Only bool and string are supported; any other T throws on every read of ParameterType.
        /// EnumParameter overrides the property, so this check never runs for it.
        /// </summary>
        private ParameterType DetermineParameterType()
        {
            var type = typeof(T);
            if (type == typeof(bool))
            {
                return ACT20MExample.Devices.Act20p.ParameterType.Bool;
            }

            if (type == typeof(string))
            {
                return ACT20MExample.Devices.Act20p.ParameterType.String;
            }

            throw new Exception("Parameter type not supported");
        }
    }
}
