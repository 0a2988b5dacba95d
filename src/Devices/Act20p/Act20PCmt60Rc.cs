/*
 * Models one configurable device whose input is set in amperes and whose settings are held on
 * sixteen DIP switches. The constructor sets its identity text and two banks of eight switches,
 * and Initialise must then run to build the input and output parameter lists, place the switches
 * on the device picture and record which switch indices each setting owns. Each parameter offers
 * the choices held in one of the EnumEntry arrays kept in fields. When a setting changes, a
 * ConfigurationChanged overload rewrites the switches that encode it and stores the choice back
 * into the matching parameter, so switch states and parameter values stay in step.
 */
namespace ACT20MExample.Devices.Act20p
{
    using System;
    using System.Linq;
    using System.Collections.Generic;    
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Fills in the base Act20p members (names, diagrams, parameter lists, switches and the switch
    /// map) for this device and translates each parameter choice into on or off states of specific
    /// switch indices.
    /// </summary>
    internal class Act20PCmt60Rc : Act20p
    {
        /// <summary>
        /// The first entry, true RMS, is the default Initialise selects and leaves switch 2 off;
        /// choosing arithmetic average turns switch 2 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> measuringMethodRanges = new[]
                                                                            {
                                                                                new EnumEntry
                                                                                    {
                                                                                        // Name is the display text; Value is the integer
                                                                                        // enum code that ConfigurationChanged compares
                                                                                        // against to decide the switch state.
                                                                                        Name = Act20PStrings.TrueRMS, Value = (int)Act20pDefinitions.MeasuringMethod.TrueRms
                                                                                    },
                                                                                new EnumEntry
                                                                                    {
                                                                                        Name = Act20PStrings.ArithmeticAverage,
                                                                                        Value = (int)Act20pDefinitions.MeasuringMethod.ArithmeticAverage
                                                                                    }
                                                                            };

        /// <summary>
        /// Upscale is the default and leaves switch 6 off; downscale turns switch 6 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputErrorActionRanges = new[]
                                                                            {
                                                                                new EnumEntry
                                                                                    {
                                                                                        Name = Act20PStrings.Upscale,
                                                                                        Value = (int)Act20pDefinitions.OutputErrorAction.UpScale
                                                                                    },
                                                                                new EnumEntry
                                                                                    {
                                                                                        Name = Act20PStrings.Downscale,
                                                                                        Value = (int)Act20pDefinitions.OutputErrorAction.DownScale
                                                                                    }
                                                                            };

        /// <summary>
        /// Offers only the 40 A, 50 A and 60 A codes of InputRange; 40 A comes first, so it is the
        /// default, and it keeps switches 0 and 1 both off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new[]
                                                                  {
                                                                      new EnumEntry
                                                                          {
                                                                              Name = "0...40A",
                                                                              Value = (int)Act20pDefinitions.InputRange.Current_40A
                                                                          },
                                                                      new EnumEntry
                                                                          {
                                                                              Name = "0...50A",
                                                                              Value = (int)Act20pDefinitions.InputRange.Current_50A
                                                                          },
                                                                      new EnumEntry
                                                                          {
                                                                              Name = "0...60A",
                                                                              Value = (int)Act20pDefinitions.InputRange.Current_60A
                                                                          }
                                                                  };
        /// <summary>
        /// The four delay choices carry codes 0 to 3, which ConfigurationChanged writes as a
        /// two-switch pattern on switches 3 and 4; 0 s is the default and leaves both off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges = new[]
                                                                  {
                                                                      new EnumEntry
                                                                          {
                                                                              Name = "0 s",
                                                                              Value = (int)Act20pDefinitions.AlarmDelayTime.Seconds_0
                                                                          },
                                                                          new EnumEntry
                                                                          {
                                                                              Name = "2 s",
                                                                              Value = (int)Act20pDefinitions.AlarmDelayTime.Seconds_2
                                                                          },
                                                                          new EnumEntry
                                                                          {
                                                                              Name = "5 s",
                                                                              Value = (int)Act20pDefinitions.AlarmDelayTime.Seconds_5
                                                                          },
                                                                          new EnumEntry
                                                                          {
                                                                              Name = "10 s",
                                                                              Value = (int)Act20pDefinitions.AlarmDelayTime.Seconds_10
                                                                  }};

        /// <summary>
        /// Normal is the default and keeps switch 7 off; inverse turns switch 7 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> transferFunctionRanges = new[]
                                                                         {
                                                                             new EnumEntry
                                                                                 {
                                                                                     Name = Act20PStrings.Normal, Value = (int)Act20pDefinitions.TransferFunction.Normal
                                                                                 },
                                                                             new EnumEntry
                                                                                 {
                                                                                     Name = Act20PStrings.Inverse, Value = (int)Act20pDefinitions.TransferFunction.Inverse
                                                                                 }
                                                                         };

        /// <summary>
        /// Energised is the default and keeps switch 12 off; de-energised turns switch 12 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmRelayActionRanges = new[]
                                                                         {
                                                                             new EnumEntry
                                                                                 {
                                                                                     Name = Act20PStrings.Energised, Value = (int)Act20pDefinitions.AlarmRelayAction.Energized
                                                                                 },
                                                                             new EnumEntry
                                                                                 {
                                                                                     Name = Act20PStrings.DeEnergised,
                                                                                     Value = (int)Act20pDefinitions.AlarmRelayAction.DeEnergised
                                                                                 }
                                                                         };

        /// <summary>
        /// 5 % is the default and keeps switch 13 off; 10 % turns switch 13 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmHysteresisRanges = new[]
                                                                        {
                                                                            new EnumEntry
                                                                                {
                                                                                    Name = "5 %",
                                                                                    Value = (int)
                                                                                            Act20pDefinitions.AlarmHysteresis
                                                                                            .Percent_5
                                                                                },
                                                                            new EnumEntry
                                                                                {
                                                                                    Name = "10 %",
                                                                                    Value = (int)
                                                                                            Act20pDefinitions.
                                                                                                AlarmHysteresis.Percent_10
                                                                                }
                                                                        };

        /// <summary>
        /// High alarm is the default and keeps switch 14 off; low alarm turns switch 14 on.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmTypeRanges = new[]
                                                                  {
                                                                      new EnumEntry
                                                                          {
                                                                              Name = Act20PStrings.HighAlarm, Value = (int)Act20pDefinitions.AlarmType.HighAlarm
                                                                          },
                                                                      new EnumEntry
                                                                          {
                                                                              Name = Act20PStrings.LowAlarm, Value = (int)Act20pDefinitions.AlarmType.LowAlarm
                                                                          }
                                                                  };

        private readonly IEnumerable<EnumEntry> outputRanges = new[]
                                                                   {
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "0...10V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_0_10V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "2...10V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_2_10V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "0...5V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_0_5V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "1...5V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_1_5V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "-5...5V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_5_5V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "-10...10V",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Voltage_10_10V
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "0...20mA",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Current_0_20mA
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "4...20mA",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Current_4_20mA
                                                                           },
                                                                       new EnumEntry
                                                                           {
                                                                               Name = "-20...20mA",
                                                                               Value = (int)Act20pDefinitions.OutputRange.Current_20_20mA
                                                                           }
                                                                   };

        /// <summary>
        /// Sets only identity text and the bank layout; images, parameters and switches are created
        /// later in Initialise, which also reads DipSwitchSets.
        /// </summary>
        public Act20PCmt60Rc()
        {
            Name = "ACT20P-CMT-60-RC";
            Description = Act20PStrings.Act20pCmt60RcDescription;
            OrderNumber = Act20PStrings.Act20pCmt60RcOrderNumber;
            ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1510390000";

            // Two banks of eight give sixteen switches: indices 0 to 7 belong to the first bank
            // and 8 to 15 to the second, which is why the alarm relay, hysteresis and type
            // settings use 12, 13 and 14.
            DipSwitchSets = new List<int> { 8, 8 };
        }

        /// <summary>
        /// Replaces every list it builds with a new one, so running it again drops earlier
        /// selections and switch states and returns to the defaults.
        /// </summary>
        public override void Initialise()
        {
            DeviceDiagram = Properties.Resources.ACT20P_CMT_60_RC_S;

            BlockDiagram = Properties.Resources.ACT20P_CMT_60_RC_Block;

            // Both lists are created here before any Add, so Initialise must run before
            // ConfigurationChanged, which looks parameters up in them by ID.
            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();

            // Every enum parameter starts on the first entry of its array; each of those defaults
            // maps to all its switches off, which matches the all-off switches created further
            // down.
            InputParameters.Add(
                new EnumParameter { ID = "Input", Label = Act20PStrings.Input, EnumEntries = inputRanges, Value = inputRanges.ToList()[0], Visible = true, Enabled = true });
            InputParameters.Add(
                new EnumParameter
                {
                    ID = "Measuring Method",
                    Label = Act20PStrings.MeasuringMethod,
                    EnumEntries = measuringMethodRanges,
                    Value = measuringMethodRanges.ToList()[0],
                    Visible = true,
                    Enabled = true
                });
            // Monitoring starts enabled, which ConfigurationChanged encodes as switch 5 off, again
            // consistent with the all-off starting switches.
            InputParameters.Add(new ValueParameter<bool>
                                    {
                                        ID = "Measuring Range Monitoring",
                                        Label = Act20PStrings.MeasuringRangeMonitoring,
                                        ParameterType = ParameterType.Bool,
                                        Value = true,
                                        Visible = true,
                                        Enabled = true
                                    });
            // Output parameters are appended in this order; their IDs must match the case labels
            // in ConfigurationChanged and the keys in SetDipSwitchConfiguration.
            OutputputParameters.Add(
                new EnumParameter { ID = "Alarm Type", Label = Act20PStrings.AlarmType, EnumEntries = alarmTypeRanges, Value = alarmTypeRanges.ToList()[0], Visible = true, Enabled = true });
            OutputputParameters.Add(
                new EnumParameter
                    {
                        ID = "Alarm Delay Time",
                        Label = Act20PStrings.AlarmDelayTime,
                        EnumEntries = alarmDelayTimeRanges,
                        Value = alarmDelayTimeRanges.ToList()[0],
                        Visible = true,
                        Enabled = true
                    });
            OutputputParameters.Add(
                new EnumParameter
                {
                    ID = "Alarm Hysteresis",
                    Label = Act20PStrings.AlarmHysteresis,
                    EnumEntries = alarmHysteresisRanges,
                    Value = alarmHysteresisRanges.ToList()[0],
                    Visible = true,
                    Enabled = true
                });
            OutputputParameters.Add(
                new EnumParameter
                {
                    ID = "Alarm Relay Action",
                    Label = Act20PStrings.AlarmRelayAction,
                    EnumEntries = alarmRelayActionRanges,
                    Value = alarmRelayActionRanges.ToList()[0],
                    Visible = true,
                    Enabled = true
                });
            OutputputParameters.Add(
                new EnumParameter
                {
                    ID = "Transfer Function",
                    Label = Act20PStrings.TransferFunction,
                    EnumEntries = transferFunctionRanges,
                    Value = transferFunctionRanges.ToList()[0],
                    Visible = true,
                    Enabled = true
                });
            OutputputParameters.Add(
                new EnumParameter
                    {
                        ID = "Output Error Action",
                        Label = Act20PStrings.OutputErrorAction,
                        EnumEntries = outputErrorActionRanges,
                        Value = outputErrorActionRanges.ToList()[0],
                        Visible = true,
                        Enabled = true
                    });

            // The argument only sets the list's starting capacity; the list is empty until the
            // loop below adds one switch per position.
            DipSwitches = new List<DipSwitch>(this.NumberOfDipSwitches);

            // Screen position of the first switch of the first bank on the device diagram, in
            // pixels.
            var start = new Point(188, 36);

            // Outer loop walks the banks and inner loop walks the switches of each bank, so
            // switches are added in index order 0 to 15.
            for (var a = 0; a < DipSwitchSets.Count(); a++)
            {
                // The second bank gets its own origin instead of continuing from where the first
                // bank ended (36 + 8 × 21 = 204).
                if (a == 1)
                {
                    start = new Point(189, 220);
                }

                // DipSwitchSets[a] is the number of switches in bank a, eight for both banks here.
                for (var b = 0; b < DipSwitchSets[a]; b++)
                {
                    // Location receives a copy of start because Point is a struct, so moving start
                    // afterwards does not shift switches already added.
                    DipSwitches.Add(new DipSwitch
                    {
                        Location = start,
                        State = false,
                        StateImage = Properties.Resources.OffHorizontal
                    });

                    // Steps 21 pixels down per switch: first bank at y = 36, 57, … 183 and second
                    // bank at y = 220, 241, … 367.
                    start.Y = start.Y + 21;
                }
            }

            // Runs after the switches exist and builds the map from setting ID to the first and
            // last switch index it controls.
            this.SetDipSwitchConfiguration();
        }

        /// <summary>
        /// Handles only the bool setting for measuring range monitoring; any other item name passes
        /// through the switch without changing anything.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            switch (itemChanged)
            {
                case "Measuring Range Monitoring": // 5
                    // Switch 5 is cleared first and only set when monitoring is turned off, so the
                    // switch is on exactly when the value is false.
                    DipSwitches[5].State = false;
                    DipSwitches[5].StateImage = Properties.Resources.OffHorizontal;

                    // Example: value false sets switch 5 on with the on image; value true leaves
                    // it off.
                    if (!value)
                    {
                        DipSwitches[5].State = true;
                        DipSwitches[5].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((ValueParameter<bool>)InputParameters.Find(x => x.ID == "Measuring Range Monitoring")).Value = value;
                    break;
            }
        }

        /// <summary>
        /// For each known setting, clears every switch that setting owns, turns on those required
        /// by the chosen code, then stores the choice in the parameter with the same ID; unknown
        /// names change nothing. It assumes Initialise has created the switches and that parameter.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            switch (itemChanged)
            {
                case "Input": // 0-1
                    // Both input switches are reset first so a previous 50 A or 60 A choice cannot
                    // leave a stale switch on.
                    DipSwitches[0].State = DipSwitches[1].State = false;
                    DipSwitches[0].StateImage = DipSwitches[1].StateImage = Properties.Resources.OffHorizontal;

                    // 40 A leaves both off, 50 A sets only switch 0 and 60 A sets only switch 1;
                    // no choice turns both on.
                    if (selectedItem.Value == (int)Act20pDefinitions.InputRange.Current_50A)
                    {
                        DipSwitches[0].State = true;
                        DipSwitches[0].StateImage = Properties.Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int)Act20pDefinitions.InputRange.Current_60A)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)InputParameters.Find(x => x.ID == "Input")).Value = selectedItem;
                    break;
                case "Measuring Method": // 2
                    DipSwitches[2].State = false;
                    DipSwitches[2].StateImage = Properties.Resources.OffHorizontal;

                    // True RMS falls through with switch 2 left off.
                    if (selectedItem.Value == (int)Act20pDefinitions.MeasuringMethod.ArithmeticAverage)
                    {
                        DipSwitches[2].State = true;
                        DipSwitches[2].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)InputParameters.Find(x => x.ID == "Measuring Method")).Value = selectedItem;
                    break;
                case "Alarm Delay Time": // 3-4
                    DipSwitches[3].State = DipSwitches[4].State = false;
                    // Both delay switches are cleared first so the branches below only need to
                    // turn switches on.
                    DipSwitches[3].StateImage = DipSwitches[4].StateImage = Properties.Resources.OffHorizontal;

                    // The delay code is a two-bit number with switch 3 as the low bit and switch 4
                    // as the high bit: 2 s (code 1) sets switch 3, 5 s (code 2) sets switch 4, 10
                    // s (code 3) sets both, and 0 s (code 0) leaves both off.
                    if (selectedItem.Value == (int)Act20pDefinitions.AlarmDelayTime.Seconds_2)
                    {
                        DipSwitches[3].State = true;
                        DipSwitches[3].StateImage = Properties.Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int)Act20pDefinitions.AlarmDelayTime.Seconds_5)
                    {
                        DipSwitches[4].State = true;
                        DipSwitches[4].StateImage = Properties.Resources.onHorizontal;
                    }
                    else if (selectedItem.Value == (int)Act20pDefinitions.AlarmDelayTime.Seconds_10)
                    {
                        DipSwitches[3].State = DipSwitches[4].State = true;
                        DipSwitches[3].StateImage = DipSwitches[4].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Delay Time")).Value = selectedItem;
                    break;
                case "Output Error Action": // 6
                    DipSwitches[6].State = false;
                    DipSwitches[6].StateImage = Properties.Resources.OffHorizontal;

                    // Upscale leaves switch 6 off; only downscale turns it on.
                    if (selectedItem.Value == (int)Act20pDefinitions.OutputErrorAction.DownScale)
                    {
                        DipSwitches[6].State = true;
                        DipSwitches[6].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output Error Action")).Value = selectedItem;
                    break;
                case "Transfer Function": // 7
                    DipSwitches[7].State = false;
                    DipSwitches[7].StateImage = Properties.Resources.OffHorizontal;

                    // Normal leaves switch 7 off; only inverse turns it on.
                    if (selectedItem.Value == (int)Act20pDefinitions.TransferFunction.Inverse)
                    {
                        DipSwitches[7].State = true;
                        DipSwitches[7].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Transfer Function")).Value = selectedItem;
                    break;
                // Index 12 is the fifth switch of the second bank.
                case "Alarm Relay Action": // 12
                    DipSwitches[12].State = false;
                    DipSwitches[12].StateImage = Properties.Resources.OffHorizontal;

                    // Energised leaves switch 12 off; only de-energised turns it on.
                    if (selectedItem.Value == (int)Act20pDefinitions.AlarmRelayAction.DeEnergised)
                    {
                        DipSwitches[12].State = true;
                        DipSwitches[12].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Relay Action")).Value = selectedItem;
                    break;
                case "Alarm Hysteresis": // 13
                    DipSwitches[13].State = false;
                    DipSwitches[13].StateImage = Properties.Resources.OffHorizontal;

                    // 5 % leaves switch 13 off; only 10 % turns it on.
                    if (selectedItem.Value == (int)Act20pDefinitions.AlarmHysteresis.Percent_10)
                    {
                        DipSwitches[13].State = true;
                        DipSwitches[13].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Hysteresis")).Value = selectedItem;
                    break;
                case "Alarm Type": // 14
                    DipSwitches[14].State = false;
                    DipSwitches[14].StateImage = Properties.Resources.OffHorizontal;

                    // High alarm leaves switch 14 off; only low alarm turns it on.
                    if (selectedItem.Value == (int)Act20pDefinitions.AlarmType.LowAlarm)
                    {
                        DipSwitches[14].State = true;
                        DipSwitches[14].StateImage = Properties.Resources.onHorizontal;
                    }

                    ((EnumParameter)OutputputParameters.Find(x => x.ID == "Alarm Type")).Value = selectedItem;
                    break;
            }
        }

        /// <summary>
        /// Each tuple holds the first and last switch index, inclusive, that a setting controls;
        /// single-switch settings repeat the same index. Keys must match the parameter IDs and the
        /// ConfigurationChanged case labels, so renaming a setting means changing all three. A new
        /// dictionary is built on each call, so repeated Initialise calls do not hit duplicate-key
        /// errors from Add.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            // Input spans two switches, indices 0 and 1, matching the two switches its case in
            // ConfigurationChanged rewrites.
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 1));
            DipSwitchConfiguration.Add("Measuring Method", new Tuple<int, int>(2, 2));
            DipSwitchConfiguration.Add("Alarm Delay Time", new Tuple<int, int>(3, 4));
            DipSwitchConfiguration.Add("Measuring Range Monitoring", new Tuple<int, int>(5, 5));
            DipSwitchConfiguration.Add("Output Error Action", new Tuple<int, int>(6, 6));
            DipSwitchConfiguration.Add("Transfer Function", new Tuple<int, int>(7, 7));
            DipSwitchConfiguration.Add("Alarm Relay Action", new Tuple<int, int>(12, 12));
            DipSwitchConfiguration.Add("Alarm Hysteresis", new Tuple<int, int>(13, 13));
            DipSwitchConfiguration.Add("Alarm Type", new Tuple<int, int>(14, 14));
        }
    }
}
