/*
 * Holds one switch's on/off state, position and image as bindable properties; the device code also
 * reuses this type for potentiometer markers.
 */
using System.Drawing;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Represents a DipSwitch on an Act20p device.
    /// </summary>
    public class DipSwitch : Bindable
    {
        public bool State
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        public Point Location
        {
            get { return Get<Point>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Callers update this together with State; nothing here keeps the two in step.
        /// </summary>
        public Image StateImage
        {
            get { return Get<Image>(); }
            set { Set(value); }
        }
    }
}
