using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    ///     Specific Device Configuration for ACT20P-AI-AO-DC/AC
    /// </summary>
    internal class Act20pAiAoDcAc : Act20p
    {
        /// <summary>
        ///     List of all valid input ranges for ACT20P-AI-AO
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new[]
        {
                new EnumEntry { Name = "V", Value = (int) Act20pDefinitions.SignalType.Voltage },
                new EnumEntry { Name = "mA", Value = (int) Act20pDefinitions.SignalType.Current },
                new EnumEntry { Name = "mA Loop", Value = (int) Act20pDefinitions.SignalType.CurrentLoop }
        };

        /// <summary>
        ///     List of all valid output ranges for ACT20P-AI-AO
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new[]
        {
                new EnumEntry { Name = "V", Value = (int) Act20pDefinitions.SignalType.Voltage },
                new EnumEntry { Name = "mA", Value = (int) Act20pDefinitions.SignalType.Current }
        };

        /// <summary>
        ///     List of all valid response ranges for ACT20P-AI-AO
        /// </summary>
        private readonly IEnumerable<EnumEntry> responseRanges = new[]
        {
                new EnumEntry { Name = Act20PStrings.FastResponse, Value = (int) Act20pDefinitions.Response.Fast },
                new EnumEntry { Name = Act20PStrings.FilteredResponse, Value = (int) Act20pDefinitions.Response.Filtered }
        };

        /// <summary>
        ///     Contstructor to configure the Act20P-AI-AO
        /// </summary>
        public Act20pAiAoDcAc()
        {
            Name = "ACT20P-AI-AO";
            Description = Act20PStrings.Act20pAiAoDcAcDescription;
            OrderNumber = Act20PStrings.Act20pAiAoDcAcOrderNumber;
            ProductUriPath =
                    "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=1477420000";
            // There are two banks: four switches on the top side, then two on the bottom side.
            // Initialise therefore builds six switches indexed 0 to 5, which are the indexes used
            // in ConfigurationChanged.
            DipSwitchSets = new List<int> { 4, 2 };
        }

        /// <summary>
        ///     Not used, Act20P-AI-AO has no settings which are boolean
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
            // Cases match the parameter IDs set in Initialise; any other ID changes nothing.
            switch (itemChanged)
            {
                    /*
                     * Dip Switches 4,5 correspond to Input
                     * SW5 On == Voltage, SW4 On == Current, SW4 On == Current Loop
                     * +++ NOTE: SW4 and SW5 can never be ON at the same time because input is a single input +++
                     */
                case "Input":
                    // Both input switches are cleared first so that a change from current to
                    // voltage cannot leave SW4 on. A value that matches none of the three signal
                    // types leaves both switches off.
                    DipSwitches[4].State = DipSwitches[5].State = false;
                    DipSwitches[4].StateImage = Resources.OffHorizontal;
                    DipSwitches[5].StateImage = Resources.OffHorizontal;
                    // Current and current loop set the same switch, so the switches alone do not
                    // tell them apart. Only the stored parameter, and through it the block
                    // diagram, shows the difference.
                    if (selectedItem.Value == (int) Act20pDefinitions.SignalType.Current ||
                        selectedItem.Value == (int) Act20pDefinitions.SignalType.CurrentLoop)
                    {
                        DipSwitches[4].State = true;
                        DipSwitches[4].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int) Act20pDefinitions.SignalType.Voltage)
                    {
                        DipSwitches[5].State = true;
                        DipSwitches[5].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    // SetActiveBlockImage reads the stored parameter values, so it has to run
                    // after the selection is written back.
                    SetActiveBlockImage();
                    break;
                    /*
                     * Dip Switches 0,2,3 correspond to Output
                     * SW0 and SW3 ON = Current
                     * SW2 ON = Voltage
                     */
                case "Output":
                    // Current sets switches 0 and 3 together and voltage sets switch 2, so all
                    // three are cleared first to keep the two settings from mixing.
                    DipSwitches[0].State = DipSwitches[2].State = DipSwitches[3].State = false;
                    DipSwitches[0].StateImage = DipSwitches[2].StateImage = DipSwitches[3].StateImage = Resources.OffHorizontal;
                    if (selectedItem.Value == (int) Act20pDefinitions.SignalType.Current)
                    {
                        DipSwitches[0].State = DipSwitches[3].State = true;
                        DipSwitches[0].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int) Act20pDefinitions.SignalType.Voltage)
                    {
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    SetActiveBlockImage();
                    break;
                    /*
                     * Dip Switch 1 Corresponds to Response of the Output
                     * Filtered (on) == 0
                     * Fast (off) == 1
                     */
                case "Response":
                    // Only filtered turns switch 1 on; fast or any other value leaves it off.
                    DipSwitches[1].State = false;
                    DipSwitches[1].StateImage = Resources.OffHorizontal;
                    if (selectedItem.Value == (int) Act20pDefinitions.Response.Filtered)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Resources.onHorizontal;
                    }
                    ((EnumParameter) OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    // The block diagram depends only on input and output, so a response change
                    // redraws the same diagram.
                    SetActiveBlockImage();
                    break;
            }
        }

        /// <summary>
        ///     Triggered on Form Init, this will configure specific variables reguarding the ACT20P_AI_AO.
        ///     - Device and Block Diagram Image
        ///     - Configurable Parameter List
        ///     - DipSwitch List + Defaults + Configurations
        /// </summary>
        public override void Initialise()
        {
            DeviceDiagram = Resources.ACT20P_AIAO_DCAC;
            // This matches the defaults below, since inputRanges[1] and outputRanges[1] are both
            // "mA".
            BlockDiagram = Resources.ACT20P_AIAO_DCAC_mAIn_mAOut;
            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();
            // Default indexes follow the array order of the range fields, so reordering those
            // arrays changes the default selections.
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = inputRanges,
                ID = "Input",
                Label = Act20PStrings.Input,
                Value = inputRanges.ToList()[1],
                Visible = true,
                Enabled = true
            });
            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = outputRanges,
                ID = "Output",
                Label = Act20PStrings.Output,
                Value = outputRanges.ToList()[1],
                Visible = true,
                Enabled = true
            });
            // The default response is index 0, fast, which leaves switch 1 off as it is created
            // below.
            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = responseRanges,
                ID = "Response",
                Label = Act20PStrings.Response,
                Value = responseRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            // The argument only sets the capacity. The actual count comes from DipSwitchSets, 4 +
            // 2 = 6.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);

            // The first dip switch of the top side starts at 147,65 and the first dip switch
            // of the bottom side starts at 154,266.
            var point = new Point(147, 65);
            for (var i = 0; i < DipSwitchSets.Count(); i++)
            {
                // The second bank starts again on the bottom side. The top switches sit at Y 65,
                // 86, 107 and 128, and the bottom switches at Y 266 and 287.
                if (i == 1)
                {
                    point = new Point(154, 266);
                }
                for (var j = 0; j < DipSwitchSets[i]; j++)
                {
                    DipSwitches.Add(new DipSwitch
                    {
                        Location = point,
                        State = false,
                        StateImage = Resources.OffHorizontal
                    });
                    // Neighbouring switches are 21 pixels apart in the device image.
                    point.Y += 21;
                }
            }
            // The default current input turns on switch 4 and the default current output switches
            // 0 and 3, following the patterns in ConfigurationChanged.
            DipSwitches[0].State = DipSwitches[3].State = DipSwitches[4].State = true;
            DipSwitches[0].StateImage = DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.onHorizontal;
            SetDipSwitchConfiguration();
        }

        /// <summary>
        ///     Sets the active block image on run time per the selection of input and output ranges
        ///     the device
        /// </summary>
        private void SetActiveBlockImage()
        {
            // Both parameters must already exist, so this may only run after Initialise. If an ID
            // is missing, Find returns null and the property access throws.
            var input = ((EnumParameter) InputParameters.Find(x => x.ID == "Input")).Value.Value;
            var output = ((EnumParameter) OutputputParameters.Find(x => x.ID == "Output")).Value.Value;

            // An input value outside the three signal types leaves BlockDiagram unchanged.
            switch ((Act20pDefinitions.SignalType) input)
            {
                case Act20pDefinitions.SignalType.Voltage:
                    // Any output other than current selects the voltage-output diagram.
                    BlockDiagram = output == (int) Act20pDefinitions.SignalType.Current
                            ? Resources.ACT20P_AIAO_DCAC_VIn_mAOut
                            : Resources.ACT20P_AIAO_DCAC_VIn_VOut;
                    break;

                case Act20pDefinitions.SignalType.Current:
                    BlockDiagram = output == (int) Act20pDefinitions.SignalType.Current
                            ? Resources.ACT20P_AIAO_DCAC_mAIn_mAOut
                            : Resources.ACT20P_AIAO_DCAC_mAIn_VOut;
                    break;

                case Act20pDefinitions.SignalType.CurrentLoop:
                    BlockDiagram = output == (int) Act20pDefinitions.SignalType.Current
                            ? Resources.ACT20P_AIAO_DCAC_mALoopIn_mAOut
                            : Resources.ACT20P_AIAO_DCAC_mALoopIn_VOut;
                    break;
            }
        }

        /// <summary>
        ///     Map out which dip switches in the DipSwitch list correspond to each configurable option for the 
        ///     ACT20P-AI-AO
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            // The dictionary is built fresh on each call because Dictionary.Add throws on a
            // duplicate key. Each pair holds the lowest and highest switch index an option
            // touches. A one-switch option repeats its index, as in (1, 1).
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(4, 5));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(0, 3));
            DipSwitchConfiguration.Add("Response", new Tuple<int, int>(1, 1));
        }
    }
}
