/*
 * Declares what each device model exposes: catalogue text, channel count, two diagram bitmaps, DIP
 * switch states, and a Collector method that receives an Element.
 */
namespace ACT20MExample.Devices
{
    using System.Collections.Generic;
    using System.Drawing;

    internal interface IDevice
    {
        string      Name                     { get; set; }
        int         Channels                 { get; set; }
        Bitmap      BlockDiagram             { get; set; }
        Bitmap      DeviceDiagram            { get; set; }
        /// <summary>
        /// Nothing here ties this list's length to Channels or to DipSwitchConfiguration.
        /// </summary>
        List<bool>  Dips                     { get; set; }
        void        Collector(Element element);
        string GroupName { get; set; }
        string Description { get; set; }
        string OrderNumber { get; set; }
        string ProductUriPath { get; set; }
        Dictionary<string, System.Tuple<int, int>> DipSwitchConfiguration { get; set; }
    }
}
