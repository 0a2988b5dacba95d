/*
 * Builds one catalogue of device models and flattens it into grouped display entries. The
 * constructor creates one instance of each model and appends it to the shared device list in a
 * fixed order. GetDeviceList then walks that list and tags each entry with its position, so a
 * selection made from the grouped entries maps back to a device by indexing the same list.
 */
using System.Collections.Generic;
using ACT20MExample.Devices;
using ACT20MExample.Devices.Act20p;

namespace ACT20MExample
{
    internal class DeviceRepresentation
    {
        internal Devices.Devices Devices { get;private set; }

        internal DeviceRepresentation()
        {
            Devices = new Devices.Devices();
            Devices.DeviceList.Add(new Bai2Ao());
            Devices.DeviceList.Add(new BaiAo());
            Devices.DeviceList.Add(new AiAo());
            Devices.DeviceList.Add(new AiAoE());
            Devices.DeviceList.Add(new Ai2Ao());
            Devices.DeviceList.Add(new RtiAo());
            Devices.DeviceList.Add(new RtiAoE());
            Devices.DeviceList.Add(new TciAo());
            Devices.DeviceList.Add(new TciAoE());
            Devices.DeviceList.Add(new RtciCoOlp());
            Devices.DeviceList.Add(new RtiCoEolp());
            Devices.DeviceList.Add(new Act20PCmt10AoRc());
            Devices.DeviceList.Add(new Act20PCmt30AoRc());
            Devices.DeviceList.Add(new Act20PCmt60AoRc());
            Devices.DeviceList.Add(new Act20PCmt60Rc());
            Devices.DeviceList.Add(new Act20PCml10AoRc());
            Devices.DeviceList.Add(new Act20pProDcDc());
            Devices.DeviceList.Add(new Act20pBridge());
            Devices.DeviceList.Add(new Act20pAiAoDcAc());
            Devices.DeviceList.Add(new Act20pVmr1ph());
            Devices.DeviceList.Add(new Act20pVmr3ph());
        }

        internal List<GroupedItem> GetDeviceList()
        {
            var list = new List<GroupedItem>();
            var i = 0;
            foreach (var device in Devices.DeviceList)
            {
                // Post-increment gives the first model, Bai2Ao, Value 0 and the twenty-first,
                // Act20pVmr3ph, Value 20, so adding or reordering models in the constructor shifts
                // these numbers.
                list.Add(new GroupedItem {Group = device.GroupName, Display = device.Name, Value = i++});
            }
            return list;
        }
    }
}
