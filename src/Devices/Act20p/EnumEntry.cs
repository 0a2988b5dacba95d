namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Wrapper of an option used in an option list.
    /// </summary>
    public class EnumEntry : Bindable
    {
        /// <summary>
        /// The display name of the option.
        /// </summary>
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        /// <summary>
        /// The actual value of the option the Name represents.
        /// </summary>
        public int Value
        {
            // For generated ranges this holds the number itself, such as 70 for "70 %"; for fixed
            // lists it holds the position. GetStepImage reads the first and last Value.
            get { return Get<int>(); }
            set { Set(value); }
        }
    }
}
