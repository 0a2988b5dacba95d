/*
 * Describes one ACT20P device, with a 0...5A or 0...10A input and a selectable voltage or current
 * output, as editable input and output parameters plus sixteen symbolic DIP switches that mirror
 * them. Initialise builds both parameter lists from the private option tables, places the switches
 * on the device diagram and records which switch indices each parameter owns. Initialise must run
 * before either ConfigurationChanged overload, because both index DipSwitches and look parameters
 * up by ID. Each ConfigurationChanged call clears the switches owned by the changed parameter,
 * turns on the ones that encode the new choice and writes the choice back into the matching
 * parameter. Parameter ID strings are the keys shared by the lists, the switch map and the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ACT20MExample.Properties;

/// <summary>
///     Implements a specific device of the ACT20P series.
/// </summary>

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Device model whose option tables, switch indices and parameter IDs must stay in step across
    /// Initialise, both ConfigurationChanged overloads and SetDipSwitchConfiguration.
    /// </summary>
    class Act20PCmt10AoRc : Act20p
    {
        /// <summary>
        /// Delay codes 0 to 3, encoded as two bits on switches 3 and 4: code 1 turns on switch 3,
        /// code 2 switch 4, and code 3 both.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges = new[]
                                                                         {
                                                                             new EnumEntry {Name = "0 s", Value = 0},
                                                                             new EnumEntry {Name = "2 s", Value = 1},
                                                                             new EnumEntry {Name = "5 s", Value = 2},
                                                                             new EnumEntry {Name = "10 s", Value = 3},
                                                                         };

        /// <summary>
        /// Hysteresis codes; code 1 turns on switch 13 and code 0 leaves it off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmHysteresisRanges = new[]
                                                                          {
                                                                              new EnumEntry {Name = "5 %", Value = 0},
                                                                              new EnumEntry {Name = "10 %", Value = 1},
                                                                          };

        /// <summary>
        /// Relay action codes; code 1 turns on switch 12.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmRelayActionRanges = new[]
                                                                           {
                                                                               new EnumEntry {Name = Act20PStrings.Energised, Value = 0},
                                                                               new EnumEntry {Name = Act20PStrings.DeEnergised, Value = 1},
                                                                           };

        /// <summary>
        /// Alarm type codes; code 1 turns on switch 14.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmTypeRanges = new[]
                                                                    {
                                                                        new EnumEntry {Name = Act20PStrings.HighAlarm, Value = 0},
                                                                        new EnumEntry {Name = Act20PStrings.LowAlarm, Value = 1},
                                                                    };

        /// <summary>
        /// Input codes start at 1, not 0, so the handler tests Value == 2 for the larger range; the
        /// default first entry (code 1) leaves switches 0 and 1 both off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new[]
                                                                    {
                                                                        new EnumEntry {Name = "0...5A", Value = 1},
                                                                        new EnumEntry {Name = "0...10A", Value = 2},
                                                                    };

        /// <summary>
        /// Measuring method codes; code 1 turns on switch 2.
        /// </summary>
        private readonly IEnumerable<EnumEntry> measuringMethodRanges = new[]
                                                                          {
                                                                              new EnumEntry {Name = Act20PStrings.TrueRMS, Value = 0},
                                                                              new EnumEntry {Name = Act20PStrings.ArithmeticAverage, Value = 1},
                                                                          };

        /// <summary>
        /// Error action codes; code 1 turns on switch 6.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputErrorActionRanges = new[]
                                                                          {
                                                                              new EnumEntry
                                                                                  {Name = Act20PStrings.Upscale, Value = 0},
                                                                              new EnumEntry
                                                                                  {Name = Act20PStrings.Downscale, Value = 1},
                                                                          };

        /// <summary>
        /// Nine output codes, 0 to 8. The Output handler turns each one into a combination of
        /// switches 8 to 11, and codes 6 to 8 also select the current-output block diagram.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new[]
                                                                 {
                                                                     new EnumEntry {Name = "0...10V", Value = 0},
                                                                     new EnumEntry {Name = "2...10V", Value = 1},
                                                                     new EnumEntry {Name = "0...5V", Value = 2},
                                                                     new EnumEntry {Name = "1...5V", Value = 3},
                                                                     new EnumEntry {Name = "-5...5V", Value = 4},
                                                                     new EnumEntry {Name = "-10...10V", Value = 5},
                                                                     new EnumEntry {Name = "0...20mA", Value = 6},
                                                                     new EnumEntry {Name = "4...20mA", Value = 7},
                                                                     new EnumEntry {Name = "-20...20mA", Value = 8},
                                                                 };

        /// <summary>
        /// Transfer function codes; code 1 turns on switch 7.
        /// </summary>
        private readonly IEnumerable<EnumEntry> transferFunctionRanges = new[]
                                                                           {
                                                                               new EnumEntry
                                                                                   {Name = Act20PStrings.Normal, Value = 0},
                                                                               new EnumEntry
                                                                                   {Name = Act20PStrings.Inverse, Value = 1},
                                                                           };

        /// <summary>
        /// Sets only identity data and the switch bank sizes; diagrams, parameters and switches are
        /// built later in Initialise.
        /// </summary>
        public Act20PCmt10AoRc()
        {
            Name = "ACT20P-CMT-10-AO-RC";
            Description = Act20PStrings.Act20pCmt10AoRcDescription;
            OrderNumber = Act20PStrings.Act20pCmt10AoRcOrderNumber;
            ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1510470000";
            // Two banks of eight switches. Initialise creates one switch per count, so indices 0
            // to 7 are the first bank and 8 to 15 the second.
            DipSwitchSets = new List<int>{8, 8};
        }

        #region Abstract method implementations

        /// <summary>
        ///     Initialises all elements specific to the respective implementation (e.g. device diagram image).
        /// </summary>
        public override void Initialise()
        {
            // Initial block diagram is the voltage-output one, matching the default output code 0
            // (0...10V).
            DeviceDiagram = Resources.ACT20P_CMT_10_AO_RC_S;
            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;

            // Device parameters
            InputParameters = new List<Parameter>();
            // Both lists are replaced, so calling Initialise again discards any earlier selections
            // and restores the defaults.
            OutputputParameters = new List<Parameter>();

            // Each enum parameter starts on the first entry of its table. Every default leaves its
            // switches off, so the all-off switches created below already agree with these values.
            InputParameters.Add(new EnumParameter
                                {
                                    EnumEntries = inputRanges,
                                    ID = "Input",
                                    Label = Act20PStrings.Input,
                                    Value = inputRanges.ToList()[0],
                                    Visible = true,
                                    Enabled = true
                                });

            InputParameters.Add(new EnumParameter
                                {
                                    EnumEntries = measuringMethodRanges,
                                    ID = "Measuring Method",
                                    Label = Act20PStrings.MeasuringMethod,
                                    Value = measuringMethodRanges.ToList()[0],
                                    Visible = true,
                                    Enabled = true
                                });

            // Defaults to true. Its switch (5) is inverted: it is on only when monitoring is
            // turned off.
            InputParameters.Add(new ValueParameter<bool>
                                {
                                    Enabled = true,
                                    ID = "Measuring Range Monitoring",
                                    Label = Act20PStrings.MeasuringRangeMonitoring,
                                    ParameterType = ParameterType.Bool,
                                    Value = true,
                                    Visible = true
                                });

            // Output
            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = outputRanges,
                                        ID = "Output",
                                        Label = Act20PStrings.Output,
                                        Value = outputRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = alarmTypeRanges,
                                        ID = "Alarm Type",
                                        Label = Act20PStrings.AlarmType,
                                        Value = alarmTypeRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = alarmDelayTimeRanges,
                                        ID = "Alarm Delay Time",
                                        Label = Act20PStrings.AlarmDelayTime,
                                        Value = alarmDelayTimeRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = alarmHysteresisRanges,
                                        ID = "Alarm Hysteresis",
                                        Label = Act20PStrings.AlarmHysteresis,
                                        Value = alarmHysteresisRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = alarmRelayActionRanges,
                                        ID = "Alarm Relay Action",
                                        Label = Act20PStrings.AlarmRelayAction,
                                        Value = alarmRelayActionRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = transferFunctionRanges,
                                        ID = "Transfer Function",
                                        Label = Act20PStrings.TransferFunction,
                                        Value = transferFunctionRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            OutputputParameters.Add(new EnumParameter
                                    {
                                        EnumEntries = outputErrorActionRanges,
                                        ID = "Output Error Action",
                                        Label = Act20PStrings.OutputErrorAction,
                                        Value = outputErrorActionRanges.ToList()[0],
                                        Visible = true,
                                        Enabled = true
                                    });

            // Symbolic device DIP switches
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
            // Pixel position of the first switch in the first bank on the device diagram.
            var location = new Point(190, 36);
            // Walks every bank in order, so DipSwitches indices run continuously across banks: the
            // second bank's first switch is index 8.
            for (var setIndex = 0; setIndex < DipSwitchSets.Count(); setIndex++)
            {
                // The second bank restarts at its own position instead of continuing below the
                // first.
                if (setIndex == 1)
                {
                    location = new Point(190, 220);
                }

                // One switch per count for this bank; with sets {8, 8} this adds sixteen switches
                // in total.
                for (var index = 0; index < DipSwitchSets[setIndex]; index++)
                {
                    // Point is a value type, so each switch stores its own copy of location and
                    // later changes to the local do not move earlier switches.
                    DipSwitches.Add(new DipSwitch
                                        {
                                            Location = location,
                                            State = false,
                                            StateImage = Resources.OffHorizontal
                                        });

                    // Spacing of 21 pixels. First bank: Y = 36, 57, ..., 36 + 7 × 21 = 183; second
                    // bank: Y = 220 up to 367.
                    location.Y = location.Y + 21;
                }
            }

            // Runs last, once the switch list exists, so the index map matches the switches just
            // created.
            SetDipSwitchConfiguration();
        }

        /// <summary>
        ///     Handle changes to boolean configurations.
        /// </summary>
        /// <param name="itemChanged">Item changed.</param>
        /// <param name="value">New value.</param>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            // Only "Measuring Range Monitoring" is a boolean item here; any other name falls
            // through and changes nothing. The parameter lookup assumes Initialise added that ID,
            // or the cast result is null and setting Value throws.
            switch (itemChanged)
            {
                case "Measuring Range Monitoring":

                    // Clear first, then set on demand, so the switch always reflects only the
                    // latest value.
                    DipSwitches[5].State = false;
                    DipSwitches[5].StateImage = Resources.OffHorizontal;

                    // Inverted mapping: value false (monitoring off) turns switch 5 on, value true
                    // leaves it off.
                    if (!value)
                    {
                        DipSwitches[5].State = true;
                        DipSwitches[5].StateImage = Resources.onHorizontal;
                    }

                    ((ValueParameter<bool>)InputParameters.Find(x => x.ID == "Measuring Range Monitoring")).Value =
                        value;

                    // The parameter is updated after the switch, so both hold the same choice when
                    // the method returns.
                    break;
            }
        }

        /// <summary>
        ///     Handle changes to enum configurations.
        /// </summary>
        /// <param name="itemChanged">Item changed.</param>
        /// <param name="selectedItem">New value.</param>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            // Each case clears the switches it owns, sets those for the new code and stores
            // selectedItem in the parameter with the same ID. An unknown name does nothing. A code
            // the case does not test leaves all its switches off.
            switch(itemChanged)
            {
                case "Input":

                    // Switch 0 is cleared here but no input code turns it on.
                    DipSwitches[0].State = DipSwitches[1].State = false;
                    DipSwitches[0].StateImage = DipSwitches[1].StateImage = Resources.OffHorizontal;

                    // Code 2 (0...10A) sets switch 1; code 1 (0...5A) leaves both off.
                    if (selectedItem.Value == 2)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)InputParameters.Find(x => x.ID == "Input")).Value = selectedItem;

                    break;

                case "Measuring Method":

                    // Switch 2 is owned only by this item (range 2 to 2 in the map).
                    DipSwitches[2].State = false;
                    DipSwitches[2].StateImage = Resources.OffHorizontal;

                    // Code 1 (arithmetic average) turns the switch on; code 0 (true RMS) leaves it
                    // off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)InputParameters.Find(x => x.ID == "Measuring Method")).Value = selectedItem;

                    break;

                case "Alarm Delay Time":
                    
                    // Two-bit encoding over switches 3 and 4; code 0 (0 s) leaves both off.
                    DipSwitches[3].State = DipSwitches[4].State = false;
                    DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.OffHorizontal;
                    // Worked example: code 3 (10 s) skips the first two tests and reaches the last
                    // branch, which turns on switches 3 and 4 together.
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
                        DipSwitches[3].State = DipSwitches[4].State = true;
                        DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Delay Time")).Value = selectedItem;

                    break;

                case "Output Error Action":

                    // Code 1 (downscale) turns switch 6 on; code 0 (upscale) leaves it off.
                    DipSwitches[6].State = false;
                    DipSwitches[6].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[6].State = true;
                        DipSwitches[6].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output Error Action")).Value = selectedItem;

                    break;

                case "Transfer Function":

                    // Code 1 (inverse) turns switch 7 on; code 0 (normal) leaves it off.
                    DipSwitches[7].State = false;
                    DipSwitches[7].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[7].State = true;
                        DipSwitches[7].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Transfer Function")).Value = selectedItem;

                    break;

                case "Output":

                    // Output owns switches 8 to 11; all four are cleared before the new code is
                    // applied.
                    DipSwitches[8].State = DipSwitches[9].State = DipSwitches[10].State = DipSwitches[11].State = false;
                    DipSwitches[8].StateImage = DipSwitches[9].StateImage = DipSwitches[10].StateImage = DipSwitches[11].StateImage = Resources.OffHorizontal;
                    
                    // Code 0 (0...10V) is the all-off pattern and only resets the block diagram to
                    // voltage output.
                    if (selectedItem.Value == 0)
                    {
                        BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                    }
                    else if (selectedItem.Value == 1)
                    {
                        // Switches 9 to 11 pick the range, and switch 8 is on only for current
                        // outputs (codes 6 to 8). Example: code 3 (1...5V) sets 9 and 10; code 7
                        // (4...20mA) sets 8 and 9.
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
                        // First current output: only switch 8, together with the current-output
                        // block diagram.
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
                        // Code 8 (-20...20mA) combines switch 8 with switch 11, the same switch
                        // used for the symmetric -5...5V voltage range.
                        DipSwitches[8].State = DipSwitches[11].State = true;
                        DipSwitches[8].StateImage = DipSwitches[11].StateImage = Resources.onHorizontal;
                        BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_CurrentOutput;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output")).Value = selectedItem;

                    // A code outside 0 to 8 leaves all four switches off and the block diagram as
                    // it was, but is still stored in the parameter.
                    break;

                case "Alarm Relay Action":

                    // Code 1 turns switch 12 on; code 0 leaves it off.
                    DipSwitches[12].State = false;
                    DipSwitches[12].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[12].State = true;
                        DipSwitches[12].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Relay Action")).Value = selectedItem;

                    break;

                case "Alarm Hysteresis":

                    // Code 1 (10 %) turns switch 13 on; code 0 (5 %) leaves it off.
                    DipSwitches[13].State = false;
                    DipSwitches[13].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[13].State = true;
                        DipSwitches[13].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Hysteresis")).Value = selectedItem;

                    break;

                case "Alarm Type":

                    // Code 1 (low alarm) turns switch 14 on; code 0 (high alarm) leaves it off.
                    DipSwitches[14].State = false;
                    DipSwitches[14].StateImage = Resources.OffHorizontal;

                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[14].State = true;
                        DipSwitches[14].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Type")).Value = selectedItem;

                    break;
            }
        }

        #endregion

        /// <summary>
        /// Records, for each parameter ID, the first and last DIP switch index it drives,
        /// inclusive. The ranges match the indices written in ConfigurationChanged and must be
        /// changed together with them.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            // A new dictionary each call means repeated Initialise calls cannot hit duplicate-key
            // errors from Add.
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            // Inclusive range: (0, 1) covers switches 0 and 1, and a single-switch item such as
            // (2, 2) covers one index.
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 1));
            DipSwitchConfiguration.Add("Measuring Method", new Tuple<int, int>(2, 2));
            DipSwitchConfiguration.Add("Alarm Delay Time", new Tuple<int, int>(3, 4));
            DipSwitchConfiguration.Add("Measuring Range Monitoring", new Tuple<int, int>(5, 5));
            DipSwitchConfiguration.Add("Output Error Action", new Tuple<int, int>(6, 6));
            DipSwitchConfiguration.Add("Transfer Function", new Tuple<int, int>(7, 7));
            // Output spans four switches, 8 to 11, the widest range and the whole of the second
            // bank's first half.
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(8, 11));
            DipSwitchConfiguration.Add("Alarm Relay Action", new Tuple<int, int>(12, 12));
            DipSwitchConfiguration.Add("Alarm Hysteresis", new Tuple<int, int>(13, 13));
            DipSwitchConfiguration.Add("Alarm Type", new Tuple<int, int>(14, 14));
        }
    }
}
