/*
 * Models one converter device, with input ranges in amperes, an analog output and an alarm relay,
 * as a subclass of Act20p. It holds fixed option tables, builds the user parameters from them, and
 * lays out 16 on-screen DIP switches whose on/off states encode the chosen settings. Initialise
 * must run before either ConfigurationChanged overload, because it creates the parameter lists,
 * the switch list and the item-to-switch index map. Each ConfigurationChanged call clears the
 * switches one item owns, turns on the pattern for the new choice, swaps the block diagram when
 * the output kind changes, and stores the choice in the matching parameter.
 */
using ACT20MExample.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Each instance holds its own option tables. The Value of every entry is the code that
    /// ConfigurationChanged tests, not necessarily the entry's position in the list.
    /// </summary>
    class Act20PCmt60AoRc : Act20p
    {

        #region Fields
        //Define the available value ranges for the different configuration items in this device
        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = "0 s", Value = 0 },
            new EnumEntry() { Name = "2 s", Value = 1 },
            new EnumEntry() { Name = "5 s", Value = 2 },
            new EnumEntry() { Name = "10 s", Value = 3 }
        };
        
        /// <summary>
        /// Value 1 (10 %) turns on switch 13; value 0 (5 %) leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmHysteresisRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = "5 %", Value = 0 },
            new EnumEntry() { Name = "10 %", Value = 1 }
        };
                
        /// <summary>
        /// Value 1 (de-energised) turns on switch 12; value 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmRelayActionRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = Act20PStrings.Energised, Value = 0 },
            new EnumEntry() { Name = Act20PStrings.DeEnergised, Value = 1 }
        };
        
        /// <summary>
        /// Value 1 (low alarm) turns on switch 14; value 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmTypeRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = Act20PStrings.HighAlarm, Value = 0 },
            new EnumEntry() { Name = Act20PStrings.LowAlarm, Value = 1}
        };
                
        /// <summary>
        /// Values start at 6 rather than 0, so code must compare Value and not the list index.
        /// Value 6 leaves switches 0 and 1 off, 7 turns on switch 0, and 8 turns on switch 1.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = "0...40A", Value = 6 },
            new EnumEntry() { Name = "0...50A", Value = 7 },
            new EnumEntry() { Name = "0...60A", Value = 8 }
        };
        
        /// <summary>
        /// Value 1 (arithmetic average) turns on switch 2; value 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> measuringMethodRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = Act20PStrings.TrueRMS, Value = 0 },
            new EnumEntry() { Name = Act20PStrings.ArithmeticAverage, Value = 1 }
        };
        
        /// <summary>
        /// Value 1 (downscale) turns on switch 6; value 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputErrorActionRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = Act20PStrings.Upscale, Value = 0 },
            new EnumEntry() { Name = Act20PStrings.Downscale, Value = 1 }
        };
                
        /// <summary>
        /// Values 0 to 5 are voltage ranges and 6 to 8 are current ranges. ConfigurationChanged
        /// maps each value to a pattern on switches 8 to 11 and uses the same split to pick the
        /// voltage or current block diagram.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = "0...10V", Value = 0 },
            new EnumEntry() { Name = "2...10V", Value = 1 },
            new EnumEntry() { Name = "0...5V" , Value = 2 },
            new EnumEntry() { Name = "1...5V" , Value = 3 },
            new EnumEntry() { Name = "-5...5V" , Value = 4 },
            new EnumEntry() { Name = "-10...10V" , Value = 5 },
            new EnumEntry() { Name = "0...20mA" , Value = 6 },
            new EnumEntry() { Name = "4...20mA" , Value = 7 },
            new EnumEntry() { Name = "-20...20mA" , Value = 8}
        };
        
        /// <summary>
        /// Value 1 (inverse) turns on switch 7; value 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> transferFunctionRanges = new List<EnumEntry>()
        {
            new EnumEntry() { Name = Act20PStrings.Normal, Value = 0 },
            new EnumEntry() { Name = Act20PStrings.Inverse, Value = 1 }            
        };

        #endregion

        /// <summary>
        /// Only sets identity text and the switch-set sizes. Parameters, diagrams and the switch
        /// objects are created later in Initialise.
        /// </summary>
        public Act20PCmt60AoRc()
        {
            Name = "ACT20P-CMT-60-AO-RC";
            Description = Act20PStrings.Act20pCmt60AoRcDescription;
            OrderNumber = Act20PStrings.Act20pCmt60AoRcOrderNumber;
            ProductUriPath = @"http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1510440000";

            //For this device, there are 2 sets of dip switches
            DipSwitchSets = new List<int>() { 8, 8 };
        }

        /// <summary>
        /// Rebuilds all parameters and switches from scratch on every call, so earlier user choices
        /// and switch states are discarded. Every default chosen here, the first entry of each
        /// table plus monitoring on, matches all switches off.
        /// </summary>
        public override void Initialise()
        {
            //Initialise the device diagrams
            DeviceDiagram = Resources.ACT20P_CMT_60_AO_RC_S;
            // Starts with the voltage-output diagram because the default Output entry, value 0, is
            // a voltage range; ConfigurationChanged replaces it when the output changes.
            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
            
            //Initialise the user input and output parameters
            InputParameters = new List<Parameter>();
            // ConfigurationChanged finds parameters in these lists by ID, so each ID string added
            // below must match the case label that handles it.
            OutputputParameters = new List<Parameter>();

            #region Input Parameters

            // Default is the first entry, value 6, which matches switches 0 and 1 both off.
            InputParameters.Add(new EnumParameter()
            {
                EnumEntries = inputRanges,
                ID = "Input",
                Label = Act20PStrings.Input,
                Value = inputRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            InputParameters.Add(new EnumParameter()
            {
                EnumEntries = measuringMethodRanges,
                ID = "Measuring Method",
                Label = Act20PStrings.MeasuringMethod,
                Value = measuringMethodRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            // Defaults to true, which corresponds to switch 5 off; ConfigurationChanged turns
            // switch 5 on only when monitoring is turned off.
            InputParameters.Add(new ValueParameter<bool>()
            {
                Enabled = true,
                ID = "Measuring Range Monitoring",
                Label = Act20PStrings.MeasuringRangeMonitoring,
                ParameterType = ParameterType.Bool,
                Value = true,
                Visible = true
            });

            #endregion

            #region Output Parameters

            // Default value 0 leaves switches 8 to 11 off, which agrees with the voltage block
            // diagram set above.
            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = outputRanges,
                ID = "Output",
                Label = Act20PStrings.Output,
                Value = outputRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });
            
            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = alarmTypeRanges,
                ID = "Alarm Type",
                Label = Act20PStrings.AlarmType,
                Value = alarmTypeRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            // Default value 0 (0 s) leaves switches 3 and 4 off.
            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = alarmDelayTimeRanges,
                ID = "Alarm Delay Time",
                Label = Act20PStrings.AlarmDelayTime,
                Value = alarmDelayTimeRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = alarmHysteresisRanges,
                ID = "Alarm Hysteresis",
                Label = Act20PStrings.AlarmHysteresis,
                Value = alarmHysteresisRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = alarmRelayActionRanges,
                ID = "Alarm Relay Action",
                Label = Act20PStrings.AlarmRelayAction,
                Value = alarmRelayActionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = transferFunctionRanges,
                ID = "Transfer Function",
                Label = Act20PStrings.TransferFunction,
                Value = transferFunctionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter()
            {
                EnumEntries = outputErrorActionRanges,
                ID = "Output Error Action",
                Label = Act20PStrings.OutputErrorAction,
                Value = outputErrorActionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });
            #endregion

            // The capacity is only a size hint. The loops below add one switch per count in
            // DipSwitchSets, 8 + 8 = 16, giving indices 0 to 15.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);

            //The first dipswitch is displayed at x = 188 and y = 36, so start here
            Point currentLocation = new Point(188, 36);

            // The first set runs down from y = 36 to y = 36 + 7 × 21 = 183, and the second
            // restarts at y = 220 and ends at 367. Indices 0 to 7 are therefore the first set and
            // 8 to 15 the second.
            for (int i = 0; i < DipSwitchSets.Count(); ++i)
            {
                //Move to the other side of the device if this is the second set of dipswitches
                if (i == 1) currentLocation = new Point(188, 220);
                // Point is a value type, so each switch gets its own copy of the current location,
                // and the later Y increment does not move switches already added.
                for (int j = 0; j < DipSwitchSets[i]; ++j)
                {
                    // Every switch starts off, which is the state the default parameter choices
                    // above encode.
                    DipSwitches.Add(new DipSwitch()
                    {
                        Location = currentLocation,
                        State = false,
                        StateImage = Resources.OffHorizontal
                    });

                    //21 pixels pair dipswitches, so move down an appropriate amount
                    currentLocation.Y += 21;
                }
            }

            //Set the dipswitch index configuration
            SetDipSwitchConfiguration();
        }

        /// <summary>
        /// Handles only the boolean item. Any other itemChanged text matches no case, and the call
        /// changes nothing.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            switch (itemChanged)
            {
                case "Measuring Range Monitoring":

                    //Turn off dip switch 5
                    DipSwitches[5].State = false;
                    // Clearing before setting leaves the switch correct whatever its earlier state
                    // was.
                    DipSwitches[5].StateImage = Resources.OffHorizontal;

                    //If value is false, then the meausring range monitoring will be turned off and we need to turn the dip switch on
                    if (!value)
                    {
                        DipSwitches[5].State = true;
                        // The switch is inverted relative to the parameter: false gives switch 5
                        // on, true leaves it off. The lookup that follows casts the found entry to
                        // ValueParameter<bool>, so that ID must exist in InputParameters with that
                        // type.
                        DipSwitches[5].StateImage = Resources.onHorizontal;
                    }

                    //Get a reference to the user parameter and set its value
                    ((ValueParameter<bool>)InputParameters.Find(x => x.ID == "Measuring Range Monitoring")).Value = value;
                    break;
            }
        }
        
        /// <summary>
        /// Each case clears the switches its item owns, turns on the pattern for
        /// selectedItem.Value, then stores selectedItem in the parameter with the same ID. A value
        /// with no matching branch leaves those switches off but is still stored, and an
        /// itemChanged with no case does nothing.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            switch (itemChanged)
            {
                case "Input":
                    //First of all, turn off both dipswitches
                    DipSwitches[0].State = DipSwitches[1].State = false;
                    // Resetting both is needed because choosing 0...40A after 0...60A would
                    // otherwise leave switch 1 on.
                    DipSwitches[0].StateImage = DipSwitches[1].StateImage = Resources.OffHorizontal;

                    //According to the selected item, toggle the appropriate switch
                    //For the remaining values, dipswitches are left in the off position (set by default)
                    if (selectedItem.Value == 7)
                    {
                        DipSwitches[0].State = true;
                        // Example: selecting 0...50A (value 7) ends with switch 0 on and switch 1
                        // off.
                        DipSwitches[0].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == 8)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)InputParameters.Find(x => x.ID == "Input")).Value = selectedItem;
                    break;

                case "Measuring Method":
                    //Firstly turn off DipSwitch 2
                    DipSwitches[2].State = false;
                    DipSwitches[2].StateImage = Resources.OffHorizontal;

                    //If Arithmetic Average is selected, toggle the switch on
                    if (selectedItem.Value == 1)
                    {
                        // True RMS (value 0) keeps switch 2 off, so only value 1 needs action.
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)InputParameters.Find(x => x.ID == "Measuring Method")).Value = selectedItem;
                    break;

                case "Alarm Delay Time":
                    //Firstly turn off DipSwitches 3 and 4
                    DipSwitches[3].State = DipSwitches[4].State = false;
                    // The delay is a two-bit code with switch 3 as the low bit and switch 4 as the
                    // high bit: 0 s is both off, 2 s is switch 3, 5 s is switch 4, and 10 s is
                    // both.
                    DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.OffHorizontal;

                    //According to the selected stem, toggle the appropriate switch
                    //We know that there are 4 time delay ranges based on the combinations
                    //of DipSwitches 3 and 4. For only 1 of these combinations are both
                    //switches left off (so nothing to do)
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[3].State = true;
                        DipSwitches[3].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == 2)
                    {
                        DipSwitches[4].State = true;
                        DipSwitches[4].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == 3)
                    {
                        // Value 3 (10 s) is the only delay choice with both switches on. Moving
                        // from it to 2 s relies on the reset above to clear switch 4.
                        DipSwitches[3].State = DipSwitches[4].State = true;
                        DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Delay Time")).Value = selectedItem;
                    break;

                case "Output Error Action":
                    //Firstly turn off DipSwitch 6
                    DipSwitches[6].State = false;
                    DipSwitches[6].StateImage = Resources.OffHorizontal;

                    //If Downscale is selected, toggle the switch on
                    //Upscale is the default setting
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[6].State = true;
                        // Same clear-then-set pattern as the other single-switch items: only value
                        // 1 turns the switch on.
                        DipSwitches[6].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output Error Action")).Value = selectedItem;
                    break;

                case "Transfer Function":
                    //Firstly turn off DipSwitch 7
                    DipSwitches[7].State = false;
                    DipSwitches[7].StateImage = Resources.OffHorizontal;

                    //If Inverse is selected, toggle the switch on
                    //Normal is the default setting
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[7].State = true;
                        DipSwitches[7].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Transfer Function")).Value = selectedItem;
                    break;

                case "Output":
                    //Firstly turn off DipSwitches 8, 9, 10 and 11
                    DipSwitches[8].State = DipSwitches[9].State = DipSwitches[10].State = DipSwitches[11].State = false;
                    // All four output switches must be cleared because several ranges share
                    // switches. For example, going from -10...10V (switches 9 and 11) to 0...5V
                    // (switch 10) would otherwise leave 9 and 11 on.
                    DipSwitches[8].StateImage = DipSwitches[9].StateImage = DipSwitches[10].StateImage = DipSwitches[11].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 0)
                    {
                        // Value 0 (0...10V) is the all-off pattern and only needs the voltage
                        // diagram.
                        BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                    }
                    else
                    {
                        //Some of the selected ranges use combinations of dip switches. Since we
                        //don't know what the previous option was, we could have left 1 or more
                        //switches on. So, we must explicitley set to switches to off prior
                        //to configuring them.

                        if (selectedItem.Value == 1)
                        {
                            // Voltage ranges use switches 9 to 11 and leave switch 8 off: 2...10V
                            // is 9, 0...5V is 10, 1...5V is 9+10, -5...5V is 11, and -10...10V is
                            // 9+11.
                            DipSwitches[9].State = true;
                            DipSwitches[9].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                        }
                        else if (selectedItem.Value == 2)
                        {
                            DipSwitches[10].State = true;
                            DipSwitches[10].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                        }
                        else if (selectedItem.Value == 3)
                        {
                            DipSwitches[9].State = DipSwitches[10].State = true;
                            DipSwitches[9].StateImage = DipSwitches[10].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                        }
                        else if (selectedItem.Value == 4)
                        {
                            DipSwitches[11].State = true;
                            DipSwitches[11].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                        }
                        else if (selectedItem.Value == 5)
                        {
                            DipSwitches[9].State = DipSwitches[11].State = true;
                            DipSwitches[9].StateImage = DipSwitches[11].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                        }
                        else if (selectedItem.Value == 6)
                        {
                            // Current ranges all turn on switch 8 and swap to the current-output
                            // block diagram: 0...20mA is 8, 4...20mA is 8+9, and -20...20mA is
                            // 8+11.
                            DipSwitches[8].State = true;
                            DipSwitches[8].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_CurrentOutput;
                        }
                        else if (selectedItem.Value == 7)
                        {
                            DipSwitches[8].State = DipSwitches[9].State = true;
                            DipSwitches[8].StateImage = DipSwitches[9].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_CurrentOutput;
                        }
                        else if (selectedItem.Value == 8)
                        {
                            DipSwitches[8].State = DipSwitches[11].State = true;
                            DipSwitches[8].StateImage = DipSwitches[11].StateImage = Resources.onHorizontal;
                            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_CurrentOutput;
                        }

                        ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output")).Value = selectedItem;

                        // This branch stores the parameter itself and leaves the switch statement
                        // here, so the store below runs only for value 0. Either way the Output
                        // parameter ends up holding selectedItem. A nonzero value outside 1 to 8
                        // leaves all four switches off and the block diagram unchanged.
                        break;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output")).Value = selectedItem;
                    break;

                // Relay action, hysteresis and alarm type each own one switch in the second set
                // (12, 13 and 14). Each follows the clear-then-set pattern, with value 1 as the on
                // state.
                case "Alarm Relay Action":
                    //Firstly turn off DipSwitch 12
                    DipSwitches[12].State = false;
                    DipSwitches[12].StateImage = Resources.OffHorizontal;

                    //If De-Energised is selected, toggle the switch on
                    //Energised is the default setting
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[12].State = true;
                        DipSwitches[12].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Relay Action")).Value = selectedItem;
                    break;

                case "Alarm Hysteresis":
                    //Firstly turn off DipSwitch 13
                    DipSwitches[13].State = false;
                    DipSwitches[13].StateImage = Resources.OffHorizontal;

                    //If 10% is selected, toggle the switch on
                    //5% is the default setting
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[13].State = true;
                        // Example: choosing 10 % (value 1) turns switch 13 on, and choosing 5 %
                        // afterwards turns it off again through the reset above.
                        DipSwitches[13].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Hysteresis")).Value = selectedItem;
                    break;

                case "Alarm Type":
                    //Firstly turn off DipSwitch 14
                    DipSwitches[14].State = false;
                    DipSwitches[14].StateImage = Resources.OffHorizontal;

                    //If Low Alarm is selected, toggle the switch on
                    //High Alarm is the default setting
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[14].State = true;
                        // Low alarm (value 1) is the only choice that turns switch 14 on.
                        DipSwitches[14].StateImage = Resources.onHorizontal;
                    }

                    //Set the parameter
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Type")).Value = selectedItem;
                    break;
            }
        }

        //Dip switch sets appear side-by-side so explicitly configure these
        //sets by maintaining the current 1st index
        private void SetDipSwitchConfiguration()
        {
            // A new dictionary is built on each call, so these Add calls cannot collide with keys
            // from an earlier Initialise. A key repeated within this list would throw
            // ArgumentException.
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            // Each tuple holds the first and last switch index an item uses, inclusive, as the
            // single-switch items with equal ends show. The ranges agree with the indices
            // ConfigurationChanged writes, and Output spans 8 to 11 because its patterns use four
            // switches.
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 1));
            DipSwitchConfiguration.Add("Measuring Method", new Tuple<int, int>(2, 2));
            DipSwitchConfiguration.Add("Alarm Delay Time", new Tuple<int, int>(3, 4));
            DipSwitchConfiguration.Add("Measuring Range Monitoring", new Tuple<int, int>(5, 5));
            DipSwitchConfiguration.Add("Output Error Action", new Tuple<int, int>(6, 6));
            DipSwitchConfiguration.Add("Transfer Function", new Tuple<int, int>(7, 7));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(8, 11));
            DipSwitchConfiguration.Add("Alarm Relay Action", new Tuple<int, int>(12, 12));
            DipSwitchConfiguration.Add("Alarm Hysteresis", new Tuple<int, int>(13, 13));
            DipSwitchConfiguration.Add("Alarm Type", new Tuple<int, int>(14, 14));
        }
    }
}
