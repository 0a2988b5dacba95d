/*
 * Describes one transducer model for the configurator, whose input ranges are given in amperes.
 * The constructor sets its identity and two banks of eight DIP switches. Initialise then builds
 * the input and output parameters, places the sixteen switches and records which switch indices
 * each parameter drives. A parameter change reaches the switches through the two
 * ConfigurationChanged overloads: each clears the switches that parameter owns, turns on the ones
 * that encode the new value, swaps the block diagram when the output kind changes, and stores the
 * value back into the matching parameter. Initialise must run before either overload, because it
 * creates the switch list and the parameter lists they index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// Each parameter ID string appears in three places: the parameter created in Initialise, a
    /// case in a ConfigurationChanged overload and a key in SetDipSwitchConfiguration. All three
    /// must match exactly, because the handlers look parameters up with List.Find by ID and cast
    /// and dereference the result with no null check.
    /// </summary>
    class Act20PCmt30AoRc : Act20p
    {
        public Act20PCmt30AoRc()
        {
            Name = "ACT20P-CMT-30-AO-RC";
            Description = Act20PStrings.Act20pCmt30AoRcDescription;
            OrderNumber = Act20PStrings.Act20pCmt30AoRcOrderNumber;
            ProductUriPath = @"http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1510540000";
            // Two banks of eight make sixteen switches. Initialise walks this list to create and
            // place them, with indices 0–7 in the first bank and 8–15 in the second. Index 15 is
            // created, but no handler or configuration entry here refers to it.
            DipSwitchSets = new List<int> { 8, 8 };
        }

        /// <summary>
        /// Rebuilds all state each time it is called: new parameter lists, new switch objects that
        /// all start off, and a new configuration map. Every parameter starts at the first entry of
        /// its range. The all-off switches agree with those defaults: Input defaults to code 3,
        /// which sets neither switch 0 nor 1, monitoring defaults to true, which keeps switch 5
        /// off, and every other default is code 0.
        /// </summary>
        public override void Initialise()
        {
            DeviceDiagram = Resources.ACT20P_CMT_30_AO_RC_S;
            // The voltage-output block is the starting diagram because the default Output entry is
            // 0...10V, code 0. ConfigurationChanged replaces it when the output kind changes.
            BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;

            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();

            #region Input parameters

            #region Input

            // The default is 0...20A with code 3. ToList()[0] takes the array's first element, so
            // reordering any range array changes that parameter's default.
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = inputRanges,
                ID = "Input",
                Label = Act20PStrings.Input,
                Value = inputRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Measuring Method

            InputParameters.Add(new EnumParameter
            {
                EnumEntries = measuringMethodRanges,
                ID = "Measuring Method",
                Label = Act20PStrings.MeasuringMethod,
                Value = measuringMethodRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Measuring Range Monitoring

            // This is a plain boolean rather than an enum, so its changes arrive through the bool
            // overload of ConfigurationChanged. The default of true corresponds to switch 5 being
            // off.
            InputParameters.Add(new ValueParameter<bool>
            {
                Enabled = true,
                ID = "Measuring Range Monitoring",
                Label = Act20PStrings.MeasuringRangeMonitoring,
                ParameterType = ParameterType.Bool,
                Value = true,
                Visible = true
            });

            #endregion

            #endregion

            #region Output parameters

            #region Output

            // Output keeps voltage and current ranges in one list. The chosen code decides both
            // the switch pattern on indices 8–11 and which block diagram is shown.
            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = outputRanges,
                ID = "Output",
                Label = Act20PStrings.Output,
                Value = outputRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Alarm Type

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmTypeRanges,
                ID = "Alarm Type",
                Label = Act20PStrings.AlarmType,
                Value = alarmTypeRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Alarm Delay Time

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmDelayTimeRanges,
                ID = "Alarm Delay Time",
                Label = Act20PStrings.AlarmDelayTime,
                Value = alarmDelayTimeRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Alarm Hysteresis

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmHysteresisRanges,
                ID = "Alarm Hysteresis",
                Label = Act20PStrings.AlarmHysteresis,
                Value = alarmHysteresisRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Alarm Relay Action

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmRelayActionRanges,
                ID = "Alarm Relay Action",
                Label = Act20PStrings.AlarmRelayAction,
                Value = alarmRelayActionRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Transfer Function

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = transferFunctionRanges,
                ID = "Transfer Function",
                Label = Act20PStrings.TransferFunction,
                Value = transferFunctionRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #region Output Error Action

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = outputErrorActionRanges,
                ID = "Output Error Action",
                Label = Act20PStrings.OutputErrorAction,
                Value = outputErrorActionRanges.ToList()[0],
                Visible = true,
                Enabled = true,
            });
            #endregion

            #endregion

            #region Initialise DIP switches

            // The argument is only a capacity hint. The loops below fill the list in bank order,
            // so each list index equals the switch number the handlers use.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
            var d1Location = new Point(188, 36);

            // Iterate over all dip switch sets
            for (var i = 0; i < DipSwitchSets.Count(); i++)
            {
                // The second bank restarts at y = 220 instead of continuing down from the first.
                // With 21-pixel steps, the first bank runs from y = 36 to 183 (36 + 7 × 21) and
                // the second from y = 220 to 367.
                if (i == 1) d1Location = new Point(188, 220);
                // Iterate elements in each set
                for (var j = 0; j < DipSwitchSets[i]; j++)
                {
                    // Point is a struct, so each switch gets its own copy of the current location,
                    // and the increment below does not move switches already added.
                    DipSwitches.Add(new DipSwitch() { Location = d1Location, State = false, StateImage = Resources.OffHorizontal });
                    d1Location.Y += 21;
                }
            }
            #endregion

            #region Set the DIP switch configurations

            // Builds the map from parameter name to switch indices. The indices refer to the list
            // positions created above.
            SetDipSwitchConfiguration();
            #endregion
        }

        /// <summary>
        /// Handles boolean parameters. Only Measuring Range Monitoring is recognised; any other ID
        /// is ignored without error and leaves switches and parameters unchanged.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            switch (itemChanged)
            {
                case "Measuring Range Monitoring":
                    // The switch is reset first, so the result depends only on the new value and
                    // not on the previous one.
                    DipSwitches[5].State = false;
                    DipSwitches[5].StateImage = Resources.OffHorizontal;

                    // The logic is inverted, so the switch is on when monitoring is off. For
                    // example, false turns switch 5 on, and true leaves it off.
                    if (!value)
                    {
                        DipSwitches[5].State = true;
                        DipSwitches[5].StateImage = Resources.onHorizontal;
                    }

                    (InputParameters.Find(x => x.ID == "Measuring Range Monitoring") as ValueParameter<bool>).Value = value;
                    break;
            }
        }

        /// <summary>
        /// Every case follows one pattern: clear the parameter's switches, turn on the ones that
        /// encode selectedItem.Value, then store selectedItem in the parameter with the same ID.
        /// Clearing first matters because codes share switches; without it, moving from code 3 to
        /// code 1 in Alarm Delay Time would leave switch 4 on. Unknown IDs fall through and change
        /// nothing. selectedItem is dereferenced in every case.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            switch (itemChanged)
            {
                case "Input":
                    DipSwitches[0].State = DipSwitches[1].State = false;
                    DipSwitches[0].StateImage = DipSwitches[1].StateImage = Resources.OffHorizontal;

                    // Codes 3, 4 and 5 map to no switch, switch 0 and switch 1. Any other code
                    // leaves both switches off but is still stored.
                    if (selectedItem.Value == 4)
                    {
                        DipSwitches[0].State = true;
                        DipSwitches[0].StateImage = Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == 5)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Resources.onHorizontal;
                    }

                    (InputParameters.Find(x => x.ID == "Input") as EnumParameter).Value = selectedItem;
                    break;
                case "Measuring Method":
                    DipSwitches[2].State = false;
                    DipSwitches[2].StateImage = Resources.OffHorizontal;

                    // Code 1 (arithmetic average) turns switch 2 on, and code 0 (true RMS) leaves
                    // it off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Resources.onHorizontal;
                    }
                    (InputParameters.Find(x => x.ID == "Measuring Method") as EnumParameter).Value = selectedItem;
                    break;
                case "Alarm Delay Time":
                    DipSwitches[3].State = DipSwitches[4].State = false;
                    DipSwitches[3].StateImage = DipSwitches[4].StateImage = Resources.OffHorizontal;

                    // The codes form a two-bit number, with switch 3 as the low bit and switch 4
                    // as the high bit: 1 turns on switch 3, 2 turns on switch 4, 3 (10 s) turns on
                    // both, and 0 (0 s) turns on neither.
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

                    (OutputputParameters.Find(x => x.ID == "Alarm Delay Time") as EnumParameter).Value = selectedItem;
                    break;
                case "Output Error Action":
                    DipSwitches[6].State = false;
                    DipSwitches[6].StateImage = Resources.OffHorizontal;

                    // Code 1 (downscale) turns switch 6 on, and code 0 (upscale) leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[6].State = true;
                        DipSwitches[6].StateImage = Resources.onHorizontal;
                    }
                    (OutputputParameters.Find(x => x.ID == "Output Error Action") as EnumParameter).Value = selectedItem;
                    break;
                case "Transfer Function":
                    DipSwitches[7].State = false;
                    DipSwitches[7].StateImage = Resources.OffHorizontal;

                    // Code 1 (inverse) turns switch 7 on, and code 0 (normal) leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[7].State = true;
                        DipSwitches[7].StateImage = Resources.onHorizontal;
                    }
                    (OutputputParameters.Find(x => x.ID == "Transfer Function") as EnumParameter).Value = selectedItem;
                    break;
                case "Output":
                    // Output owns four switches, 8 to 11. All four are cleared before the new
                    // pattern is applied.
                    DipSwitches[8].State = DipSwitches[9].State = DipSwitches[10].State = DipSwitches[11].State = false;
                    DipSwitches[8].StateImage = DipSwitches[9].StateImage = DipSwitches[10].StateImage = DipSwitches[11].StateImage = Resources.OffHorizontal;

                    // Code 0 is checked by a separate if before the chain. It only sets the
                    // voltage diagram and leaves all four switches off, because none of the
                    // branches below match it.
                    if (selectedItem.Value == 0) BlockDiagram = Resources.ACT20P_CMT_XX_AO_RC_Block_VoltageOutput;
                    // Voltage codes 1–5 combine switches 9, 10 and 11: 1 turns on 9, 2 turns on
                    // 10, 3 turns on 9 and 10, 4 turns on 11, and 5 turns on 9 and 11. A code
                    // outside 0–8 leaves every switch off and keeps whichever block diagram was
                    // shown before.
                    if (selectedItem.Value == 1)
                    {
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
                        // Switch 8 marks the current-output codes 6–8, and each of them also
                        // switches to the current block diagram. Code 7 adds switch 9 and code 8
                        // adds switch 11, reusing the extra switches from the voltage patterns.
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
                    (OutputputParameters.Find(x => x.ID == "Output") as EnumParameter).Value = selectedItem;
                    break;
                case "Alarm Relay Action":
                    DipSwitches[12].State = false;
                    DipSwitches[12].StateImage = Resources.OffHorizontal;

                    // Code 1 (de-energised) turns switch 12 on, and code 0 (energised) leaves it
                    // off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[12].State = true;
                        DipSwitches[12].StateImage = Resources.onHorizontal;
                    }
                    (OutputputParameters.Find(x => x.ID == "Alarm Relay Action") as EnumParameter).Value = selectedItem;
                    break;
                case "Alarm Hysteresis":
                    DipSwitches[13].State = false;
                    DipSwitches[13].StateImage = Resources.OffHorizontal;

                    // Code 1 (10 %) turns switch 13 on, and code 0 (5 %) leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[13].State = true;
                        DipSwitches[13].StateImage = Resources.onHorizontal;
                    }
                    (OutputputParameters.Find(x => x.ID == "Alarm Hysteresis") as EnumParameter).Value = selectedItem;
                    break;
                case "Alarm Type":
                    DipSwitches[14].State = false;
                    DipSwitches[14].StateImage = Resources.OffHorizontal;

                    // Code 1 (low alarm) turns switch 14 on. It is the highest index any handler
                    // writes.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[14].State = true;
                        DipSwitches[14].StateImage = Resources.onHorizontal;
                    }

                    (OutputputParameters.Find(x => x.ID == "Alarm Type") as EnumParameter).Value = selectedItem;
                    break;
            }
        }

        /// <summary>
        /// Sets the dip switch configuration, which relates combinations in dip switch states
        /// to parameter setting names.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            // A new dictionary replaces any earlier map, so calling Initialise again does not make
            // Dictionary.Add throw on duplicate keys.
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();

            // Each pair holds the lowest and highest switch index that the matching
            // ConfigurationChanged case clears and sets. A parameter with one switch uses the same
            // index twice, as in (2, 2).
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 1));
            DipSwitchConfiguration.Add("Measuring Method", new Tuple<int, int>(2, 2));
            DipSwitchConfiguration.Add("Alarm Delay Time", new Tuple<int, int>(3, 4));
            DipSwitchConfiguration.Add("Measuring Range Monitoring", new Tuple<int, int>(5, 5));
            DipSwitchConfiguration.Add("Output Error Action", new Tuple<int, int>(6, 6));
            DipSwitchConfiguration.Add("Transfer Function", new Tuple<int, int>(7, 7));
            // Output spans four switches, from 8 through 11, which matches the four switches its
            // handler clears.
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(8, 11));
            DipSwitchConfiguration.Add("Alarm Relay Action", new Tuple<int, int>(12, 12));
            DipSwitchConfiguration.Add("Alarm Hysteresis", new Tuple<int, int>(13, 13));
            DipSwitchConfiguration.Add("Alarm Type", new Tuple<int, int>(14, 14));
        }

        /// <summary>
        /// Codes 0–3 are the two-bit values that ConfigurationChanged writes onto switches 3 and 4.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges = new[]
        {
            new EnumEntry { Name = "0 s", Value = 0 },
            new EnumEntry { Name = "2 s", Value = 1 },
            new EnumEntry { Name = "5 s", Value = 2 },
            new EnumEntry { Name = "10 s", Value = 3 }
        };

        private readonly IEnumerable<EnumEntry> alarmHysteresisRanges = new[]
        {
            new EnumEntry { Name = "5 %", Value = 0 },
            new EnumEntry { Name = "10 %", Value = 1 }
        };

        /// <summary>
        /// In each two-entry range like this one, the handler turns one switch on for code 1 and
        /// leaves it off for code 0.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmRelayActionRanges = new[]
        {
            new EnumEntry { Name = Act20PStrings.Energised, Value = 0 },
            new EnumEntry { Name = Act20PStrings.DeEnergised, Value = 1 }
        };

        private readonly IEnumerable<EnumEntry> alarmTypeRanges = new[]
        {
            new EnumEntry { Name = Act20PStrings.HighAlarm, Value = 0 },
            new EnumEntry { Name = Act20PStrings.LowAlarm, Value = 1 }
        };

        /// <summary>
        /// These codes start at 3 rather than 0. ConfigurationChanged compares against the exact
        /// numbers 4 and 5, so renumbering them changes which switch turns on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new[]
        {
            new EnumEntry {Name = "0...20A", Value = 3 },
            new EnumEntry {Name = "0...25A", Value = 4 },
            new EnumEntry {Name = "0...30A", Value = 5 },
        };

        private readonly IEnumerable<EnumEntry> measuringMethodRanges = new[]
        {
            new EnumEntry { Name = Act20PStrings.TrueRMS, Value = 0 },
            new EnumEntry { Name = Act20PStrings.ArithmeticAverage, Value = 1 }
        };

        private readonly IEnumerable<EnumEntry> outputErrorActionRanges = new[]
        {
            new EnumEntry { Name = Act20PStrings.Upscale, Value = 0 },
            new EnumEntry { Name = Act20PStrings.Downscale, Value = 1 }
        };

        /// <summary>
        /// Order matters twice here: the first entry is the default, and each code selects a fixed
        /// switch pattern and block diagram in ConfigurationChanged. Codes 0–5 are voltage ranges
        /// and 6–8 are current ranges.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new[]
        {
            new EnumEntry {Name = "0...10V", Value = 0 },
            new EnumEntry {Name = "2...10V", Value = 1 },
            new EnumEntry {Name = "0...5V", Value = 2 },
            new EnumEntry {Name = "1...5V", Value = 3 },
            new EnumEntry {Name = "-5...5V", Value = 4 },
            new EnumEntry {Name = "-10...10V", Value = 5 },
            new EnumEntry {Name = "0...20mA", Value = 6 },
            new EnumEntry {Name = "4...20mA", Value = 7 },
            new EnumEntry {Name = "-20...20mA", Value = 8 },
        };

        private readonly IEnumerable<EnumEntry> transferFunctionRanges = new[]
        {
            new EnumEntry { Name = Act20PStrings.Normal, Value = 0 },
            new EnumEntry { Name = Act20PStrings.Inverse, Value = 1 }
        };

    }
}
