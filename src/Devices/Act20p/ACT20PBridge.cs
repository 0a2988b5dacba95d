/*
 * Models the ACT20P-BRIDGE device for a configuration screen. It holds the selectable excitation,
 * input range, measuring method and output values, and turns each selection into DIP switch states
 * and images. It also picks the block diagram that matches the current selections. The constructor
 * sets a single group of eight switches. Initialise must run before ConfigurationChanged, because
 * it builds the parameter lists and the switch list that every later call indexes into. Each
 * change stores the selection on its parameter and then calls SetActiveBlockImage, which reads the
 * stored measuring method and output back to choose the diagram.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    ///     Specific Device Configuration for ACT20P-Bridge
    /// </summary>
    internal class Act20pBridge : Act20p
    {
        /// <summary>
        ///     List of all valid excitation ranges for ACT20P-BRIDGE
        /// </summary>
        private readonly IEnumerable<EnumEntry> excitationRanges = new[]
        {
                new EnumEntry { Name = "5 V", Value = (int) Act20pDefinitions.Excitation.Voltage_5V },
                new EnumEntry { Name = "10 V", Value = (int) Act20pDefinitions.Excitation.Voltage_10V }
        };

        /// <summary>
        ///     List of all valid input ranges for ACT20P-BRIDGE
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new[]
        {
                new EnumEntry { Name = "10 mV", Value = (int) Act20pDefinitions.InputRange.Volt_10mV },
                new EnumEntry { Name = "20 mV", Value = (int) Act20pDefinitions.InputRange.Volt_20mV },
                new EnumEntry { Name = "30 mV", Value = (int) Act20pDefinitions.InputRange.Volt_30mV },
                new EnumEntry { Name = "50 mV", Value = (int) Act20pDefinitions.InputRange.Volt_50mV }
        };

        /// <summary>
        ///     List of all valid measurement methods for ACT20P-BRIDGE
        /// </summary>
        private readonly IEnumerable<EnumEntry> measuringMethodRanges = new[]
        {
                new EnumEntry { Name = Act20PStrings.SixWire, Value = (int) Act20pDefinitions.MeasuringMethod.Six_Wire },
                new EnumEntry { Name = Act20PStrings.FourWire, Value = (int) Act20pDefinitions.MeasuringMethod.Four_Wire }
        };

        /// <summary>
        ///     List of all valid output ranges for ACT20P-BRIDGE
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new[]
        {
                new EnumEntry { Name = "V", Value = (int) Act20pDefinitions.SignalType.Voltage },
                new EnumEntry { Name = "mA", Value = (int) Act20pDefinitions.SignalType.Current }
        };

        /// <summary>
        ///     Contstructor to configure the Act20pBridge
        /// </summary>
        public Act20pBridge()
        {
            Name = "ACT20P-BRIDGE";
            Description = Act20PStrings.Act20pBridgeDescription;
            OrderNumber = Act20PStrings.Act20pBridgeOrderNumber;
            ProductUriPath =
                    "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=1067250000";
            // A single set of eight switches. Initialise turns this into list indices 0 to 7, and
            // the cases in ConfigurationChanged address those indices directly.
            DipSwitchSets = new List<int> { 8 };
        }

        /// <summary>
        ///     Not used, ACT20P-BRIDGE has no settings which are boolean
        /// </summary>
        /// <param name="itemChanged"></param>
        /// <param name="value"></param>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
        }

        /// <summary>
        ///     On change event, this will handle updating the config based on the new selection
        /// </summary>
        /// <param name="itemChanged"></param>
        /// <param name="selectedItem"></param>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            // itemChanged must match one of the parameter IDs created in Initialise. Any other
            // string matches no case and changes nothing. Each case first clears its own switches
            // and then turns on the matching ones, so a switch from the previous selection never
            // stays on.
            switch (itemChanged)
            {
                    /*
                     * DipSwitch 0 Corresponds to excitation voltage
                     * Off == 5V
                     * On == 10V
                     */
                case "Excitation":
                    // Resetting to off first means that choosing 5 V after 10 V turns the switch
                    // back off. Any value other than 10 V leaves it off.
                    DipSwitches[0].State = false;
                    DipSwitches[0].StateImage = Resources.OffHorizontal;
                    if (selectedItem.Value == (int) Act20pDefinitions.Excitation.Voltage_10V)
                    {
                        DipSwitches[0].State = true;
                        DipSwitches[0].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    SetActiveBlockImage();
                    break;
                    /*
                     * Dip Switch 1 Corresponds to Output
                     * Off == Voltage
                     * On == Current
                     */
                case "Output":
                    // Same pattern as excitation: current turns switch 1 on, and voltage or any
                    // other value leaves it off.
                    DipSwitches[1].State = false;
                    DipSwitches[1].StateImage = Resources.OffHorizontal;
                    if (selectedItem.Value == (int) Act20pDefinitions.SignalType.Current)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    SetActiveBlockImage();
                    break;
                    /*
                     * Dip Switches 2,3,4,5 Correspond to Input Ranges for the device
                     * Switches are unique, only one can be on at a time, this is enforced by logic in the 
                     * ACT20M Device Configuration
                     * 
                     * 2 == 10mV
                     * 3 == 20mV
                     * 4 == 30mV
                     * 5 == 50mV
                     */
                case "Input":
                    // All four range switches are cleared together, so at most one of them ends up
                    // on. A value that matches none of the four ranges leaves all of them off.
                    DipSwitches[2].State = DipSwitches[3].State = DipSwitches[4].State = DipSwitches[5].State = false;
                    DipSwitches[2].StateImage = DipSwitches[3].StateImage = DipSwitches[4].StateImage = DipSwitches[5].StateImage =
                            Resources.OffHorizontal;
                    // Example: selecting 30 mV fails the 10 mV and 20 mV tests, matches here, and
                    // turns on switch index 4.
                    if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Volt_10mV)
                    {
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Volt_20mV)
                    {
                        DipSwitches[3].State = true;
                        DipSwitches[3].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Volt_30mV)
                    {
                        DipSwitches[4].State = true;
                        DipSwitches[4].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Volt_50mV)
                    {
                        DipSwitches[5].State = true;
                        DipSwitches[5].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    SetActiveBlockImage();
                    break;
                    /*
                     * Dip Switches 6 and 7 correspond to measurement method
                     * Off, Off == 6 Wire
                     * On, On == 4 Wire
                     */
                case "Measuring Method":
                    // The two method switches always move together. Four-wire turns both on, and
                    // six-wire or any other value leaves both off.
                    DipSwitches[6].State = DipSwitches[7].State = false;
                    DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.OffHorizontal;
                    if (selectedItem.Value == (int) Act20pDefinitions.MeasuringMethod.Four_Wire)
                    {
                        DipSwitches[6].State = DipSwitches[7].State = true;
                        DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    SetActiveBlockImage();
                    break;
            }
        }

        /// <summary>
        ///     Triggered on Form Init, this will configure specific variables reguarding the ACT20P_BRIDGE.
        ///     - Device and Block Diagram Image
        ///     - Configurable Parameter List
        ///     - DipSwitch List + Defaults + Configurations
        /// </summary>
        public override void Initialise()
        {
            // This starting diagram matches the defaults chosen below: four-wire (index 1 of
            // measuringMethodRanges) with mA output (index 1 of outputRanges).
            DeviceDiagram = Resources.ACT20P_BRIDGE;
            BlockDiagram = Resources.ACT20P_BRIDGE_mAOut_4Wire;
            // Fresh lists on every call, so running Initialise again discards earlier selections
            // instead of adding duplicate parameters.
            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();
            // Excitation defaults to index 0, which is 5 V.
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = excitationRanges,
                ID = "Excitation",
                Label = Act20PStrings.Excitation,
                Value = excitationRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });
            // Input defaults to index 2 of inputRanges, which is 30 mV.
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = inputRanges,
                ID = "Input",
                Label = Act20PStrings.Input,
                Value = inputRanges.ToList()[2],
                Visible = true,
                Enabled = true
            });
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = measuringMethodRanges,
                ID = "Measuring Method",
                Label = Act20PStrings.MeasuringMethod,
                Value = measuringMethodRanges.ToList()[1],
                Visible = true,
                Enabled = true
            });
            // The output parameter goes in its own list, which the "Output" case and
            // SetActiveBlockImage look up separately from the input list.
            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = outputRanges,
                ID = "Output",
                Label = Act20PStrings.Output,
                Value = outputRanges.ToList()[1],
                Visible = true,
                Enabled = true
            });

            // Every switch is created off with the off image, whatever the parameter defaults
            // above are.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
            // Switches are stacked downward 21 pixels apart from this origin. Because Point is a
            // struct, each Location receives its own copy before the Y step. Example: index 7 sits
            // at Y = 97 + 7 × 21 = 244.
            var point = new Point(187, 97);
            for (var i = 0; i < DipSwitchSets.Count(); i++)
            {
                for (var j = 0; j < DipSwitchSets[i]; j++)
                {
                    DipSwitches.Add(new DipSwitch
                    {
                        Location = point,
                        State = false,
                        StateImage = Resources.OffHorizontal
                    });
                    point.Y += 21;
                }
            }
            // Built last so the ID-to-switch map describes the list just created.
            SetDipSwitchConfiguration();
        }

        /// <summary>
        ///     Sets the active block image on run time per the selection of input and output ranges
        ///     the device
        /// </summary>
        private void SetActiveBlockImage()
        {
            // Both lookups depend on the parameters added in Initialise. The second .Value is the
            // integer held by the selected EnumEntry.
            var input = ((EnumParameter) InputParameters.Find(x => x.ID == "Measuring Method")).Value.Value;
            var output = ((EnumParameter) OutputputParameters.Find(x => x.ID == "Output")).Value.Value;

            // The measuring method chooses the 4-wire or 6-wire image family, and the output
            // chooses the mA or V image within it. Example: Six_Wire with Voltage output selects
            // ACT20P_BRIDGE_VOut_6Wire. A method value that matches neither case leaves
            // BlockDiagram unchanged.
            switch ((Act20pDefinitions.MeasuringMethod) input)
            {
                case Act20pDefinitions.MeasuringMethod.Four_Wire:
                    BlockDiagram = output == (int) Act20pDefinitions.SignalType.Current
                            ? Resources.ACT20P_BRIDGE_mAOut_4Wire
                            : Resources.ACT20P_BRIDGE_VOut_4Wire;
                    break;

                case Act20pDefinitions.MeasuringMethod.Six_Wire:
                    BlockDiagram = output == (int) Act20pDefinitions.SignalType.Current
                            ? Resources.ACT20P_BRIDGE_mAOut_6Wire
                            : Resources.ACT20P_BRIDGE_VOut_6Wire;
                    break;
            }
        }

        /// <summary>
        ///     Map out which dip switches in the DipSwitch list correspond to each configurable option for the 
        ///     ACT20P-BRIDGE
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            // A new dictionary is made on every call, so calling Initialise again does not make
            // Add throw on a duplicate key.
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            // Each tuple gives the first and last switch index for a parameter ID, and a single
            // switch uses the same index twice. Example: Input spans 2 to 5, which is four
            // switches.
            DipSwitchConfiguration.Add("Excitation", new Tuple<int, int>(0, 0));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(1, 1));
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(2, 5));
            DipSwitchConfiguration.Add("Measuring Method", new Tuple<int, int>(6, 7));
        }
    }
}
