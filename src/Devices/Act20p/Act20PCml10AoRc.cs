/*
 * Models one measuring transducer device for a configuration view. It offers the selectable values
 * of each setting, turns each user choice into on/off states and images on a bank of DIP switches,
 * and picks the block diagram image that matches the chosen input and output. The constructor sets
 * identity data and the switch bank sizes. Initialise must run next, because it builds the
 * parameter lists, the DIP switch objects and the ID-to-switch-range map that both
 * ConfigurationChanged overloads rely on. Each setting is keyed by a string ID that has to be
 * spelled identically in Initialise, ConfigurationChanged and SetDipSwitchConfiguration. The first
 * entry of every range list is the default, and it maps to its switches all off, so a freshly
 * initialised device shows a consistent picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
   /// <summary>
   ///    The description of a ACT20P-CML-10-AO-RC 1-channel measuring transducer device
   /// </summary>
   internal class Act20PCml10AoRc : Act20p
   {
      /// <summary>
      ///    The available parameters for the alarm delay time range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges = new[]
      {
         new EnumEntry
         {
            // Entry order matters: Initialise takes the first entry as the default.
            // ConfigurationChanged maps 0 s to both delay switches off, 2 s to switch A, 5 s to
            // switch B and 10 s to both.
            Name = "0 s",
            Value = (int) Act20pDefinitions.AlarmDelayTime.Seconds_0,
         },
         new EnumEntry
         {
            Name = "2 s",
            Value = (int) Act20pDefinitions.AlarmDelayTime.Seconds_2,
         },
         new EnumEntry
         {
            Name = "5 s",
            Value = (int) Act20pDefinitions.AlarmDelayTime.Seconds_5,
         },
         new EnumEntry
         {
            Name = "10 s",
            Value = (int) Act20pDefinitions.AlarmDelayTime.Seconds_10,
         },
      };

      /// <summary>
      ///    The available parameters for the alarm hysteresis range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> alarmHysteresisRanges = new[]
      {
         new EnumEntry
         {
            // The first entry, 5 %, is the default and leaves the hysteresis switch off; choosing
            // 10 % turns it on.
            Name = "5 %",
            Value = (int) Act20pDefinitions.AlarmHysteresis.Percent_5,
         },
         new EnumEntry
         {
            Name = "10 %",
            Value = (int) Act20pDefinitions.AlarmHysteresis.Percent_10,
         },
      };

      /// <summary>
      ///    The available parameters for the alarm relay action range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> alarmRelayActionRanges = new[]
      {
         new EnumEntry
         {
            // Energised is the default and corresponds to the relay action switch off;
            // De-energised turns that switch on. The display names come from Act20PStrings rather
            // than literals.
            Name = Act20PStrings.Energised,
            Value = (int) Act20pDefinitions.AlarmRelayAction.Energized,
         },
         new EnumEntry
         {
            Name = Act20PStrings.DeEnergised,
            Value = (int) Act20pDefinitions.AlarmRelayAction.DeEnergised,
         },
      };

      /// <summary>
      ///    The available parameters for the alarm type range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> alarmTypeRanges = new[]
      {
         new EnumEntry
         {
            // High alarm is the default with the alarm type switch off; Low alarm turns it on.
            Name = Act20PStrings.HighAlarm,
            Value = (int) Act20pDefinitions.AlarmType.HighAlarm,
         },
         new EnumEntry
         {
            Name = Act20PStrings.LowAlarm,
            Value = (int) Act20pDefinitions.AlarmType.LowAlarm,
         },
      };

      /// <summary>
      ///    The available parameters for the input range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> inputRanges = new[]
      {
         new EnumEntry
         {
            // 0...1A is the default and keeps both input switches off, 0...5A sets Input_1 and
            // 0...10A sets Input_2. The choice also decides which block diagram family
            // SetActiveBlockImage picks.
            Name = "0...1A",
            Value = (int) Act20pDefinitions.InputRange.Current_1A,
         },
         new EnumEntry
         {
            Name = "0...5A",
            Value = (int) Act20pDefinitions.InputRange.Current_5A,
         },
         new EnumEntry
         {
            Name = "0...10A",
            Value = (int) Act20pDefinitions.InputRange.Current_10A,
         },
      };

      /// <summary>
      ///    The available parameters for the measuring method range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> measuringMethodRanges = new[]
      {
         new EnumEntry
         {
            // True RMS is the default with the measuring method switch off; Arithmetic average
            // turns it on.
            Name = Act20PStrings.TrueRMS,
            Value = (int) Act20pDefinitions.MeasuringMethod.TrueRms,
         },
         new EnumEntry
         {
            Name = Act20PStrings.ArithmeticAverage,
            Value = (int) Act20pDefinitions.MeasuringMethod.ArithmeticAverage,
         },
      };

      /// <summary>
      ///    The available parameters for the output error action range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> outputErrorActionRanges = new[]
      {
         new EnumEntry
         {
            // Upscale is the default with the error action switch off; Downscale turns it on.
            Name = Act20PStrings.Upscale,
            Value = (int) Act20pDefinitions.OutputErrorAction.UpScale,
         },
         new EnumEntry
         {
            Name = Act20PStrings.Downscale,
            Value = (int) Act20pDefinitions.OutputErrorAction.DownScale,
         },
      };

      /// <summary>
      ///    The available parameters for the output range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> outputRanges = new[]
      {
         new EnumEntry
         {
            // Nine output ranges are encoded on four switches, Output_1 to Output_4. The first,
            // 0...10V, is the default and the all-off pattern. The last three, the current ranges,
            // make SetActiveBlockImage choose a current-output diagram.
            Name = "0...10V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_0_10V,
         },
         new EnumEntry
         {
            Name = "2...10V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_2_10V,
         },
         new EnumEntry
         {
            Name = "0...5V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_0_5V,
         },
         new EnumEntry
         {
            Name = "1...5V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_1_5V,
         },
         new EnumEntry
         {
            Name = "-5...5V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_5_5V,
         },
         new EnumEntry
         {
            Name = "-10...10V",
            Value = (int) Act20pDefinitions.OutputRange.Voltage_10_10V,
         },
         new EnumEntry
         {
            Name = "0...20mA",
            Value = (int) Act20pDefinitions.OutputRange.Current_0_20mA,
         },
         new EnumEntry
         {
            Name = "4...20mA",
            Value = (int) Act20pDefinitions.OutputRange.Current_4_20mA,
         },
         new EnumEntry
         {
            Name = "-20...20mA",
            Value = (int) Act20pDefinitions.OutputRange.Current_20_20mA,
         },
      };

      /// <summary>
      ///    The available parameters for the transfer function range setting
      /// </summary>
      private readonly IEnumerable<EnumEntry> transferFunctionRanges = new[]
      {
         new EnumEntry
         {
            // Normal is the default with the transfer function switch off; Inverse turns it on.
            Name = Act20PStrings.Normal,
            Value = (int) Act20pDefinitions.TransferFunction.Normal,
         },
         new EnumEntry
         {
            Name = Act20PStrings.Inverse,
            Value = (int) Act20pDefinitions.TransferFunction.Inverse,
         },
      };

      #region Constructors and Destructors

      /// <summary>
      ///    <see cref="Act20PCml10AoRc" /> constructor
      /// </summary>
      public Act20PCml10AoRc()
      {
         // Identity data for the device is set here and does not depend on Initialise having run.
         Name = "ACT20P-CML-10-AO-RC";
         Description = Act20PStrings.Act20pCml10AoRcDescription;
         OrderNumber = Act20PStrings.Act20pCml10AoRcOrderNumber;
         ProductUriPath = "http://catalog.telsarel.example/catalog/Start.do?localeId=en&ObjectID=2044850000";
         // Two banks of eight switches each. Initialise iterates this list to create 16 DipSwitch
         // objects and gives the second bank its own start position, so the list must be set here
         // before Initialise runs.
         DipSwitchSets = new List<int>
         {
            8,
            8,
         };
      }

      #endregion

      #region Delegates and Events

      /// <summary>
      /// Handles the only boolean setting, Measuring Range Monitoring. The switch is inverted
      /// relative to the value: monitoring on, the default true, leaves MR_Monitoring off, and
      /// monitoring off turns it on. Any other ID matches no case and changes nothing.
      /// </summary>
      public override void ConfigurationChanged(string itemChanged, bool value)
      {
         switch (itemChanged)
         {
            case "Measuring Range Monitoring":
               // Resetting to off first means the branch below only has to handle the case that
               // switches it on.
               DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].StateImage = Resources.OffHorizontal;
               // Example: value false sets MR_Monitoring on with the on image; value true keeps
               // the off state just written.
               if (!value)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].StateImage = Resources.onHorizontal;
               }

               ((ValueParameter<bool>) InputParameters.Find(x => x.ID == "Measuring Range Monitoring")).Value = value;
               break;
         }
      }

      /// <summary>
      /// Handles every enumerated setting. For each ID it first clears the switches that encode
      /// that setting, then sets the pattern for the selected value, and finally stores
      /// selectedItem in the matching parameter so the model and the switch images stay in step.
      /// Only Input and Output also refresh the block diagram. An unrecognised ID does nothing. A
      /// value that matches no branch leaves the setting's switches all off, which is the pattern
      /// of its first entry.
      /// </summary>
      public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
      {
         switch (itemChanged)
         {
            // Both input switches are cleared together because afterwards at most one of them may
            // be on, and none for 0...1A.
            case "Input":
               // First reset the values
               DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_1].State =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_2].State = false;
               // State and StateImage are always reset as a pair so the drawn image never
               // disagrees with the stored state.
               DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_1].StateImage =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_2].StateImage = Resources.OffHorizontal;

               // Example: choosing 0...5A turns on only Input_1, 0...10A only Input_2, and 0...1A
               // matches no branch and stays all off.
               if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Current_5A)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_1].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_1].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.InputRange.Current_10A)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_2].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Input_2].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) InputParameters.Find(x => x.ID == "Input")).Value = selectedItem;
               // Must run after the Input value is stored just above, because SetActiveBlockImage
               // reads the stored Input and Output values rather than selectedItem.
               SetActiveBlockImage();
               break;

            // Measuring Method
            case "Measuring Method":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM].StateImage = Resources.OffHorizontal;

               // True RMS is the off state, so only the arithmetic average choice needs a branch.
               if (selectedItem.Value == (int) Act20pDefinitions.MeasuringMethod.ArithmeticAverage)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) InputParameters.Find(x => x.ID == "Measuring Method")).Value = selectedItem;
               break;

            // Alarm Delay Time
            case "Alarm Delay Time":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].State =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].StateImage =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].StateImage = Resources.OffHorizontal;

               // Two switches give four delays as a two-bit pattern: 0 s none, 2 s A, 5 s B, 10 s
               // A and B.
               if (selectedItem.Value == (int) Act20pDefinitions.AlarmDelayTime.Seconds_2)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.AlarmDelayTime.Seconds_5)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.AlarmDelayTime.Seconds_10)
               {
                  // 10 s is the only delay that needs both switches on at once.
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Alarm Delay Time")).Value = selectedItem;
               break;

            // Output Error Action
            case "Output Error Action":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.OutputErrorAction].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.OutputErrorAction].StateImage = Resources.OffHorizontal;

               // Upscale is the off state; only Downscale turns the switch on.
               if (selectedItem.Value == (int) Act20pDefinitions.OutputErrorAction.DownScale)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.OutputErrorAction].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.OutputErrorAction].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Output Error Action")).Value = selectedItem;
               break;

            // Transfer function
            case "Transfer Function":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.TransferFunction].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.TransferFunction].StateImage = Resources.OffHorizontal;

               // Normal is the off state; only Inverse turns the switch on.
               if (selectedItem.Value == (int) Act20pDefinitions.TransferFunction.Inverse)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.TransferFunction].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.TransferFunction].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Transfer Function")).Value = selectedItem;
               break;

            // All four output switches are cleared before any combination is applied. Otherwise
            // bits from the previous range would stay on and form a different pattern.
            case "Output":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].State =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].State =
                        DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].StateImage =
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].StateImage =
                        DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].StateImage = Resources.OffHorizontal;

               // Patterns traced from the branches below, switches 1 to 4: 0...10V none, 2...10V
               // 2, 0...5V 3, 1...5V 2+3, -5...5V 4, -10...10V 2+4, 0...20mA 1, 4...20mA 1+2,
               // -20...20mA 1+4. Switch 1 is on exactly for the three current ranges.
               if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Voltage_2_10V)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Voltage_0_5V)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Voltage_1_5V)
               {
                  // 1...5V combines the 2...10V bit, Output_2, with the 0...5V bit, Output_3.
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_3].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Voltage_5_5V)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Voltage_10_10V)
               {
                  // -10...10V combines Output_2 with Output_4, the bit that alone means -5...5V.
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Current_0_20mA)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Current_4_20mA)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_2].StateImage = Resources.onHorizontal;
               }
               else if (selectedItem.Value == (int) Act20pDefinitions.OutputRange.Current_20_20mA)
               {
                  // -20...20mA combines the current bit Output_1 with Output_4, the same bit used
                  // by -5...5V.
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].State =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_1].StateImage =
                     DipSwitches[(int) Act20pDefinitions.DipSwitches.Output_4].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Output")).Value = selectedItem;
               // Output affects the block diagram, so it is refreshed only after the new value has
               // been stored.
               SetActiveBlockImage();
               break;

            // Alarm Relay Action
            case "Alarm Relay Action":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmRelayAction].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmRelayAction].StateImage = Resources.OffHorizontal;

               // Energised is the off state; De-energised turns the relay action switch on.
               if (selectedItem.Value == (int) Act20pDefinitions.AlarmRelayAction.DeEnergised)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmRelayAction].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmRelayAction].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Alarm Relay Action")).Value = selectedItem;
               break;

            // Alarm Hysteresis
            case "Alarm Hysteresis":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmHysteresis].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmHysteresis].StateImage = Resources.OffHorizontal;

               // 5 % is the off state; 10 % turns the hysteresis switch on.
               if (selectedItem.Value == (int) Act20pDefinitions.AlarmHysteresis.Percent_10)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmHysteresis].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmHysteresis].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Alarm Hysteresis")).Value = selectedItem;
               break;

            // Alarm Type
            case "Alarm Type":
               // First reset the value
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmType].State = false;
               DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmType].StateImage = Resources.OffHorizontal;

               // High alarm is the off state; Low alarm turns the alarm type switch on.
               if (selectedItem.Value == (int) Act20pDefinitions.AlarmType.LowAlarm)
               {
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmType].State = true;
                  DipSwitches[(int) Act20pDefinitions.DipSwitches.AlarmType].StateImage = Resources.onHorizontal;
               }

               ((EnumParameter) OutputputParameters.Find(x => x.ID == "Alarm Type")).Value = selectedItem;
               break;
         }
      }

      /// <summary>
      /// Builds everything the configuration view works with: the device and default block images,
      /// three input and seven output parameters with their first entries as defaults, the DIP
      /// switch objects, and the ID-to-switch-range map. Calling it again replaces all of these
      /// with new objects, so earlier selections are lost.
      /// </summary>
      public override void Initialise()
      {
         // DeviceDiagram is fixed here; only BlockDiagram changes later, through
         // SetActiveBlockImage.
         DeviceDiagram = Resources.ACT20P_CML_10_AO_RC_S;

         // Setting default block diagram for 1A Input and Voltage Output parameters
         BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_1AInputVoltageOutput;

         // New lists mean Find in ConfigurationChanged and SetActiveBlockImage only sees the
         // parameters added here. The ID strings below are the keys those methods search for.
         InputParameters = new List<Parameter>();
         OutputputParameters = new List<Parameter>();

         // Input parameters
         InputParameters.Add(new EnumParameter
         {
            EnumEntries = inputRanges,
            ID = "Input",
            Label = Act20PStrings.Input,
            Value = inputRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         InputParameters.Add(new EnumParameter
         {
            EnumEntries = measuringMethodRanges,
            ID = "Measuring Method",
            Label = Act20PStrings.MeasuringMethod,
            Value = measuringMethodRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         // The only boolean parameter. Its default true means monitoring on, which matches the
         // MR_Monitoring switch being off in the all-off initial bank. Changes to it arrive
         // through the bool overload of ConfigurationChanged.
         InputParameters.Add(new ValueParameter<bool>
         {
            Enabled = true,
            ID = "Measuring Range Monitoring",
            Label = Act20PStrings.MeasuringRangeMonitoring,
            ParameterType = ParameterType.Bool,
            Value = true,
            Visible = true,
         });

         // Output parameters
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = outputRanges,
            ID = "Output",
            Label = Act20PStrings.Output,
            Value = outputRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         // Output-side parameters live in OutputputParameters, and the enum overload of
         // ConfigurationChanged looks them up there. If one were added to the wrong list,
         // List.Find would return null and the cast-and-assign would throw a null reference
         // exception.
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = alarmTypeRanges,
            ID = "Alarm Type",
            Label = Act20PStrings.AlarmType,
            Value = alarmTypeRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = alarmDelayTimeRanges,
            ID = "Alarm Delay Time",
            Label = Act20PStrings.AlarmDelayTime,
            Value = alarmDelayTimeRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = alarmHysteresisRanges,
            ID = "Alarm Hysteresis",
            Label = Act20PStrings.AlarmHysteresis,
            Value = alarmHysteresisRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = alarmRelayActionRanges,
            ID = "Alarm Relay Action",
            Label = Act20PStrings.AlarmRelayAction,
            Value = alarmRelayActionRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = transferFunctionRanges,
            ID = "Transfer Function",
            Label = Act20PStrings.TransferFunction,
            Value = transferFunctionRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });
         OutputputParameters.Add(new EnumParameter
         {
            EnumEntries = outputErrorActionRanges,
            ID = "Output Error Action",
            Label = Act20PStrings.OutputErrorAction,
            Value = outputErrorActionRanges.ToList()[0],
            Visible = true,
            Enabled = true,
         });

         // Only the capacity is set here. Each switch's list index is its creation order in the
         // loops below, and ConfigurationChanged addresses switches by casting
         // Act20pDefinitions.DipSwitches values to that index.
         DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
         // Screen position of the first switch. Point is a struct, so each DipSwitch receives its
         // own copy, and later changes to location do not move switches already added.
         var location = new System.Drawing.Point(190, 36);
         for (var i = 0; i < DipSwitchSets.Count(); i++)
         {
            // The second bank starts at a new position instead of continuing below the first.
            // Worked: bank one runs y = 36, 57, ... 183 for indices 0 to 7, then index 8 sits at
            // (191, 220) and index 15 at (191, 367).
            if (i == 1)
            {
               location = new System.Drawing.Point(191, 220);
            }

            // DipSwitchSets[i] gives the bank size, so with the constructor's values this runs
            // eight times per bank.
            for (var j = 0; j < DipSwitchSets[i]; j++)
            {
               // Every switch starts off with the off image, matching the all-off pattern of the
               // default parameter values.
               DipSwitches.Add(new DipSwitch
               {
                  Location = location,
                  State = false,
                  // Apparantly the orientation of the Act20x devices are always horizontal
                  StateImage = Resources.OffHorizontal,
               });

               // Double spacing
               location.Y += 21;
            }
         }

         // Fill dictionary with DIP Switch ID - DIP Switch range pairs
         SetDipSwitchConfiguration();
      }

      /// <summary>
      ///    Method to set the correct image for the block diagram
      /// </summary>
      private void SetActiveBlockImage()
      {
         // Reads the stored selections rather than an argument, so callers must store the new
         // value first. Value.Value is the integer of the selected EnumEntry.
         var input = ((EnumParameter) InputParameters.Find(x => x.ID == "Input")).Value.Value;
         var output = ((EnumParameter) OutputputParameters.Find(x => x.ID == "Output")).Value.Value;

         // The input range picks the 1A or 5A diagram family, and the output range then picks
         // current or voltage within it. An input value matching none of the cases leaves
         // BlockDiagram unchanged.
         switch ((Act20pDefinitions.InputRange) input)
         {
            // Example: 1A with 4...20mA gives the 1A current-output image, while 1A with 2...10V
            // falls to the else branch and gives the 1A voltage-output image.
            case Act20pDefinitions.InputRange.Current_1A:
               if (output == (int) Act20pDefinitions.OutputRange.Current_0_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_1AInputCurrentOutput;
               }
               else if (output == (int) Act20pDefinitions.OutputRange.Current_4_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_1AInputCurrentOutput;
               }
               else if (output == (int) Act20pDefinitions.OutputRange.Current_20_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_1AInputCurrentOutput;
               }
               else
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_1AInputVoltageOutput;
               }
               break;

            // 5A and 10A share the 5A images, so switching between them does not change the
            // picture.
            case Act20pDefinitions.InputRange.Current_5A:
            case Act20pDefinitions.InputRange.Current_10A:
               if (output == (int) Act20pDefinitions.OutputRange.Current_0_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_5AInputCurrentOutput;
               }
               else if (output == (int) Act20pDefinitions.OutputRange.Current_4_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_5AInputCurrentOutput;
               }
               else if (output == (int) Act20pDefinitions.OutputRange.Current_20_20mA)
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_5AInputCurrentOutput;
               }
               else
               {
                  BlockDiagram = Resources.ACT20P_CML_XX_AO_RC_Block_5AInputVoltageOutput;
               }
               break;
         }
      }

      /// <summary>
      ///    Method to create some pairs of item strings that match the term (e.g. input) to the DIP Switches on the
      ///    devices by their index. If a parameter's state is only set by one DIP switch, both indices are the same.
      ///    For example:
      ///    Set for "Input" ranges will be (read as: X...Y):
      ///    => DipSwitches[0] => Tuple(0, 1)
      ///    Reads as: "Input" is set in the DipSwitches from index 0 to (and including) 1
      ///    The range of the DIP Switch indices are already predefined in the appropriate Enumeration.
      /// </summary>
      private void SetDipSwitchConfiguration()
      {
         // Ten entries, one per parameter ID created in Initialise. A new dictionary replaces any
         // previous one each time Initialise runs.
         DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>
         {
            // INPUT
            {
               "Input", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.Input_1,
                  (int) Act20pDefinitions.DipSwitches.Input_2)
            },
            {
               "Measuring Method", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM,
                  (int) Act20pDefinitions.DipSwitches.MeasMethod_RMS_ARM)
            },
            // OUTPUT
            {
               "Alarm Delay Time", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.AlarmDelayTimeA,
                  (int) Act20pDefinitions.DipSwitches.AlarmDelayTimeB)
            },
            {
               "Measuring Range Monitoring", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.MR_Monitoring,
                  (int) Act20pDefinitions.DipSwitches.MR_Monitoring)
            },
            {
               "Output Error Action", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.OutputErrorAction,
                  (int) Act20pDefinitions.DipSwitches.OutputErrorAction)
            },
            {
               "Transfer Function", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.TransferFunction,
                  (int) Act20pDefinitions.DipSwitches.TransferFunction)
            },
            {
               "Output", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.Output_1,
                  (int) Act20pDefinitions.DipSwitches.Output_4)
            },
            {
               "Alarm Relay Action", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.AlarmRelayAction,
                  (int) Act20pDefinitions.DipSwitches.AlarmRelayAction)
            },
            {
               "Alarm Hysteresis", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.AlarmHysteresis,
                  (int) Act20pDefinitions.DipSwitches.AlarmHysteresis)
            },
            {
               "Alarm Type", new Tuple<int, int>((int) Act20pDefinitions.DipSwitches.AlarmType,
                  (int) Act20pDefinitions.DipSwitches.AlarmType)
            },
         };
      }

      #endregion
   }
}
