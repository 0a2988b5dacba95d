/*
 * Abstract base for ACT20P devices that implements IDevice and keeps most of its device data in
 * properties read and written through the Bindable Get and Set helpers. The constructor fixes the
 * group name and starts with no potentiometer markers. Subclasses supply Initialise and both
 * ConfigurationChanged overloads, and must assign DipSwitchSets before NumberOfDipSwitches is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ACT20MExample.Devices.Act20p
{
    internal abstract class Act20p : Bindable, IDevice
    {
        public Act20p()
        {
            // GroupName, DipSwitchSets and NumberOfPotentiometerMarkers are plain auto-properties,
            // so unlike the other properties they are not stored or changed through Set.
            this.GroupName = "ACT20P";

            this.NumberOfPotentiometerMarkers = 0;
        }

        public Bitmap InputSensor
        {
            get { return Get<Bitmap>(); }
            set { Set(value); }
        }

        public Bitmap OutputSensor
        {
            get { return Get<Bitmap>(); }
            set { Set(value); }
        }

        public List<DipSwitch> DipSwitches
        {
            get { return Get<List<DipSwitch>>(); }
            set { Set(value); }
        }

        public List<Parameter> InputParameters
        {
            get { return Get<List<Parameter>>(); }
            set { Set(value); }
        }

        public List<Parameter> OutputputParameters
        {
            get { return Get<List<Parameter>>(); }
            set { Set(value); }
        }

        public Dictionary<string, Tuple<int, int>> DipSwitchConfiguration
        {
            get { return Get<Dictionary<string, Tuple<int, int>>>(); }
            set { Set(value); }
        }

        #region IDevice
        public string Name
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public Bitmap BlockDiagram
        {
            get { return Get<Bitmap>(); }
            set { Set(value); }
        }

        public Bitmap DeviceDiagram
        {
            get { return Get<Bitmap>(); }
            set { Set(value); }
        }

        public int Channels
        {
            get { return Get<int>(); }
            set { Set(value); }
        }

        public List<bool> Dips
        {
            get { return Get<List<bool>>(); }
            set { Set(value); }
        }

        public string GroupName { get; set; }

        public abstract void Initialise();

        /// <summary>
        /// The body is empty, so this base class ignores the element passed in.
        /// </summary>
        public void Collector(Element element)
        {
        }

        /// <summary>
        /// One overload takes an enumerated selection and the other a boolean value, so a caller
        /// picks the overload by the kind of value that changed.
        /// </summary>
        public abstract void ConfigurationChanged(string itemChanged, EnumEntry selectedItem);

        public abstract void ConfigurationChanged(string itemChanged, bool value);
        #endregion

        public string Description
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string OrderNumber
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public string ProductUriPath
        {
            get { return Get<string>(); }
            set { Set(value); }
        }

        public List<DipSwitch> PotentiomenterMarkers
        {
            get { return Get<List<DipSwitch>>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Adds up the entries of DipSwitchSets: sets of 4 and 2 give 6, and an empty list gives 0.
        /// If DipSwitchSets is still null, the LINQ Sum call throws ArgumentNullException, because
        /// the constructor never assigns it.
        /// </summary>
        public int NumberOfDipSwitches { get { return DipSwitchSets.Sum(); } }

        public List<int> DipSwitchSets { get; set; }

        public int NumberOfPotentiometerMarkers { get; set; }
    }
}
