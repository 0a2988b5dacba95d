/*
 * Models one device type for a configuration view. It holds the selectable values for each setting
 * and builds the input and output parameter lists. It also builds the on-screen DIP switches and
 * potentiometer markers, and keeps their images in step with the user's choices. The constructor
 * fills the generated value lists and the switch and marker counts. Initialise then creates the
 * parameters, switches and markers, and only after that can the ConfigurationChanged overloads
 * run, since they look parameters up by ID and index the DipSwitches and PotentiomenterMarkers
 * lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// This class gives each index a fixed role. DIP switch 0 is RelayState, 1 is RelayFunction, 2
    /// is Locking and 3 is AlarmDelayAction. Markers 0 to 4 are StartDelay, OverLimit, UnderLimit,
    /// AlarmDelay and AalrmFunction.
    /// </summary>
    class Act20pVmr1ph : Act20p
    {
        /// <summary>
        /// SetActiveBlockImage casts these values to Act20pDefinitions.InputRange, so each must
        /// match one of the three members it handles or BlockDiagram keeps its previous image. The
        /// last entry is the default set in Initialise.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new EnumEntry[]
            {
                new EnumEntry {Name = "110 V", Value = 13},
                new EnumEntry {Name = "240 V", Value = 14},
                new EnumEntry {Name = "400 V", Value = 15},
            };

        /// <summary>
        /// Filled by InitialiseParameterList in the constructor, so these readonly lists exist
        /// before Initialise reads them.
        /// </summary>
        private readonly IEnumerable<EnumEntry> startDelayRanges;
        private readonly IEnumerable<EnumEntry> overVoltageLimitRanges;
        private readonly IEnumerable<EnumEntry> underVoltageLimitRanges;

        /// <summary>
        /// In ConfigurationChanged, value 1 turns DIP switch 0 on. Value 0 is the default and
        /// matches the switch starting off.
        /// </summary>
        private readonly IEnumerable<EnumEntry> relayStateRanges = new[]
            {
                new EnumEntry() {Name = Act20PStrings.BothRelaysActivated, Value = 0},
                new EnumEntry() {Name = Act20PStrings.BothRelaysDeactivated, Value = 1}
            };

        private readonly IEnumerable<EnumEntry> relayFunctionRanges = new[]
            {
                new EnumEntry {Name = "2x 1CO", Value = 0},
                new EnumEntry {Name = "1x 2CO", Value = 1}
            };

        /// <summary>
        /// Same on/off rule as relayStateRanges, applied to DIP switch 3.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayActionRanges = new[]
            {
                new EnumEntry {Name = Act20PStrings.UponAlarmOn, Value = 0},
                new EnumEntry {Name = Act20PStrings.UponAlarmOnAndOff, Value = 1}
            };

        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges;

        /// <summary>
        /// Values 0 to 5 drive the AalrmFunction marker. GetStepImage spreads them over steps 0 to
        /// 10, so value 3 gives step 6 and the default, value 5, gives step 10.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmFunctionRanges = new[]
            {
                new EnumEntry {Name = Act20PStrings.OverVoltage, Value = 0},
                new EnumEntry {Name = Act20PStrings.UnderVoltage, Value = 1},
                new EnumEntry {Name = Act20PStrings.Window, Value = 2},
                new EnumEntry {Name = Act20PStrings.WindowLatch, Value = 3},
                new EnumEntry {Name = Act20PStrings.UnderVoltageLatch, Value = 4},
                new EnumEntry {Name = Act20PStrings.OverVoltageLatch, Value = 5}
            };

        public Act20pVmr1ph()
        {
            // Each generated list holds 11 evenly spaced entries: 0 to 10 s in steps of 1, and 70
            // to 120 % or 50 to 100 % in steps of 5. Because GetStepImage splits the first-to-last
            // span into 10 equal parts, every entry lands exactly on one marker step from 0 to 10.
            startDelayRanges = InitialiseParameterList(0, 10, 1, "s");
            overVoltageLimitRanges = InitialiseParameterList(70, 120, 5, "%");
            underVoltageLimitRanges = InitialiseParameterList(50, 100, 5, "%");
            alarmDelayTimeRanges = InitialiseParameterList(0, 10, 1, "s");

            Name = "ACT20P-VMR-1PH-H";
            Description = Act20PStrings.Act20pVmr1PhDescription;
            OrderNumber = Act20PStrings.Act20pVmr1PhOrderNumber;
            ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=7760054164";

            // There are 4 DipSwitches. They are grouped into 1 set.
            // Each entry of DipSwitches determines the number of switches within the set.
            DipSwitchSets = new List<int>() { 4 };

            //There are a total 5 markers on the device.
            NumberOfPotentiometerMarkers = 5;
        }

        /// <summary>
        /// Handles only the Locking switch; any other item name returns without change. Turning
        /// Locking on shows DIP switch 2 as on and disables every other input and output parameter,
        /// and turning it off re-enables them. Locking itself is skipped, so it stays enabled and
        /// can be turned off again. The final line stores the flag, and its cast expects the
        /// Locking entry that Initialise adds as ValueParameter&lt;bool&gt;.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            if (itemChanged != "Locking")
            {
                return;
            }

            // The switch is reset to off first, so only the true branch has to set the on state;
            // switches 0, 1 and 3 below follow the same pattern.
            DipSwitches[2].State = false;
            DipSwitches[2].StateImage = Properties.Resources.OffHorizontal;
            if (value)
            {
                DipSwitches[2].State = true;
                DipSwitches[2].StateImage = Properties.Resources.onHorizontal;
                InputParameters.ForEach(s => { if (s.ID != "Locking") s.Enabled = false; });
                OutputputParameters.ForEach(s => { if (s.ID != "Locking") s.Enabled = false; });
            }
            else
            {
                InputParameters.ForEach(s => { if (s.ID != "Locking") s.Enabled = true; });
                OutputputParameters.ForEach(s => { if (s.ID != "Locking") s.Enabled = true; });
            }
            ((ValueParameter<bool>) InputParameters.Find(x => x.ID == itemChanged)).Value = value;
        }

        /// <summary>
        /// IDs not listed here, including Locking, are ignored. Each case looks in the list
        /// Initialise put that parameter in: Input, StartDelay, OverLimit and UnderLimit are in
        /// InputParameters, the rest in OutputputParameters. A lookup in the wrong list finds
        /// nothing, and the following member access would throw.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            switch (itemChanged)
            {
                case "Input":
                    ((EnumParameter)InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    // Called after storing the value because SetActiveBlockImage reads the
                    // selection back from the Input parameter rather than from selectedItem.
                    SetActiveBlockImage();
                    break;
                
                case "StartDelay":
                    // The marker image is fetched by resource name, with the step taken from the
                    // parameter's own range. For example, an OverLimit of 95 % gives step (95 -
                    // 70) / 5 = 5 and the resource "MarkerStep5".
                    string image0 = GetStepImage((EnumParameter)InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    PotentiomenterMarkers[0].StateImage = (Image)Properties.Resources.ResourceManager.GetObject(image0);
                    ((EnumParameter)InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                case "OverLimit":
                    string image1 = GetStepImage((EnumParameter)InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    PotentiomenterMarkers[1].StateImage = (Image)Properties.Resources.ResourceManager.GetObject(image1);
                    ((EnumParameter)InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                case "UnderLimit":
                    string image2 = GetStepImage((EnumParameter)InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    PotentiomenterMarkers[2].StateImage = (Image)Properties.Resources.ResourceManager.GetObject(image2);
                    ((EnumParameter)InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                case "AlarmDelay":
                    string image3 = GetStepImage((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    PotentiomenterMarkers[3].StateImage = (Image)Properties.Resources.ResourceManager.GetObject(image3);
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                // The lookup is by exact string, so this spelling must match the ID given in
                // Initialise.
                case "AalrmFunction":
                    string image4 = GetStepImage((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    PotentiomenterMarkers[4].StateImage = (Image)Properties.Resources.ResourceManager.GetObject(image4);
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                case "RelayState":
                    DipSwitches[0].State = false;
                    DipSwitches[0].StateImage = Properties.Resources.OffHorizontal;
                    // Value 1, the BothRelaysDeactivated entry, shows switch 0 as on; value 0
                    // leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[0].State = true;
                        DipSwitches[0].StateImage = Properties.Resources.onHorizontal;
                    }
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;

                case "RelayFunction":
                    DipSwitches[1].State = false;
                    DipSwitches[1].StateImage = Properties.Resources.OffHorizontal;
                    // Same rule for switch 1, where value 1 is the "1x 2CO" entry.
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[1].State = true;
                        DipSwitches[1].StateImage = Properties.Resources.onHorizontal;
                    }
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                
                case "AlarmDelayAction":
                    DipSwitches[3].State = false;
                    DipSwitches[3].StateImage = Properties.Resources.OffHorizontal;
                    if (selectedItem.Value == 1)
                    {
                        DipSwitches[3].State = true;
                        DipSwitches[3].StateImage = Properties.Resources.onHorizontal;
                    }
                    ((EnumParameter)OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
            }
        }

        /// <summary>
        /// Must run after the constructor, which supplies the generated ranges, DipSwitchSets and
        /// NumberOfPotentiometerMarkers, and before any ConfigurationChanged call. It recreates
        /// every parameter, switch and marker list, so calling it again resets all settings to
        /// their defaults.
        /// </summary>
        public override void Initialise()
        {
            DeviceDiagram = Properties.Resources.ACT20P_VMR_1PH;
            // The 400 V diagram matches the Input default set below, which is the last input
            // range.
            BlockDiagram = Properties.Resources.ACT20P_VMR_1PH_400V;

            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();

            // The marker-backed parameters default to their last entry: 400 V, 10 s, 120 %, 100 %,
            // 10 s and alarm function value 5. Each of these defaults puts its marker at step 10,
            // the image the markers start with.
            InputParameters.Add(new EnumParameter
            {
                EnumEntries = inputRanges,
                ID = "Input",
                Label = Act20PStrings.Input,
                Value = inputRanges.ToList()[inputRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            InputParameters.Add(new EnumParameter
            {
                EnumEntries = startDelayRanges,
                ID = "StartDelay",
                Label = Act20PStrings.StartDelayTime,
                Value = startDelayRanges.ToList()[startDelayRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            InputParameters.Add(new EnumParameter
            {
                EnumEntries = overVoltageLimitRanges,
                ID = "OverLimit",
                Label = Act20PStrings.OverVoltageLimit,
                Value = overVoltageLimitRanges.ToList()[overVoltageLimitRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            InputParameters.Add(new EnumParameter
            {
                EnumEntries = underVoltageLimitRanges,
                ID = "UnderLimit",
                Label = Act20PStrings.UnderVoltageLimit,
                Value = underVoltageLimitRanges.ToList()[underVoltageLimitRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            InputParameters.Add(new ValueParameter<bool>
            {
                Enabled = true,
                ID = "Locking",
                Label = Act20PStrings.Locking,
                ParameterType = ParameterType.Bool,
                Value = false,
                Visible = true
            });

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmDelayTimeRanges,
                ID = "AlarmDelay",
                Label = Act20PStrings.AlarmDelayTime,
                Value = alarmDelayTimeRanges.ToList()[alarmDelayTimeRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmFunctionRanges,
                ID = "AalrmFunction",
                Label = Act20PStrings.AlarmFunction,
                Value = alarmFunctionRanges.ToList()[alarmFunctionRanges.Count() - 1],
                Visible = true,
                Enabled = true
            });

            // The three switch-backed settings default to their first entry, value 0, which
            // matches every DIP switch starting off.
            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = alarmDelayActionRanges,
                ID = "AlarmDelayAction",
                Label = Act20PStrings.AlarmDelayAction,
                Value = alarmDelayActionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = relayStateRanges,
                ID = "RelayState",
                Label = Act20PStrings.RelayState,
                Value = relayStateRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = relayFunctionRanges,
                ID = "RelayFunction",
                Label = Act20PStrings.RelayFunction,
                Value = relayFunctionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            // NumberOfDipSwitches only sets the capacity. The loop adds one switch per position in
            // each set, so the single set of 4 yields switches 0 to 3.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
            Point location = new Point(666, 358);
            for (int set = 0; set < DipSwitchSets.Count(); set++)
            {
                for (int position = 0; position < DipSwitchSets[set]; position++)
                {
                    DipSwitches.Add(
                        new DipSwitch()
                        {
                            Location = location,
                            State = false,
                            StateImage = Properties.Resources.OffHorizontal,
                        });
                    // Each switch is drawn 21 pixels above the previous one, giving Y values 358,
                    // 337, 316 and 295.
                    location.Y -= 21;
                }
            }

            // Rebuilt on every Initialise call, replacing any earlier DipSwitchConfiguration
            // dictionary.
            SetDipSwitchConfiguration();

            // The add order below fixes the marker indices used in ConfigurationChanged. Each
            // marker starts at step 10, the last entry its parameter defaults to.
            PotentiomenterMarkers = new List<DipSwitch>(NumberOfPotentiometerMarkers);
            // StartDelay
            Point markerLocation0 = new Point(114, 58);
            PotentiomenterMarkers.Add(
                new DipSwitch()
                {
                    Location = markerLocation0,
                    State = false,
                    StateImage = Properties.Resources.MarkerStep10,
                });

            // OVER
            Point markerLocation1 = new Point(114, 184);
            PotentiomenterMarkers.Add(
                new DipSwitch()
                {
                    Location = markerLocation1,
                    State = false,
                    StateImage = Properties.Resources.MarkerStep10,
                });

            // UNDER
            Point markerLocation2 = new Point(114, 312);
            PotentiomenterMarkers.Add(
                new DipSwitch()
                {
                    Location = markerLocation2,
                    State = false,
                    StateImage = Properties.Resources.MarkerStep10,
                });

            //AlarmDelay 
            Point markerLocation3 = new Point(662, 60);
            PotentiomenterMarkers.Add(
                new DipSwitch()
                {
                    Location = markerLocation3,
                    State = false,
                    StateImage = Properties.Resources.MarkerStep10,
                });

            //AlarmFunction 
            Point markerLocation4 = new Point(662, 186);
            PotentiomenterMarkers.Add(
                new DipSwitch()
                {
                    Location = markerLocation4,
                    State = false,
                    StateImage = Properties.Resources.MarkerStep10,
                });
        }

        /// <summary>
        /// Shows the diagram for whatever the Input parameter currently holds. A value outside the
        /// three cases leaves BlockDiagram unchanged.
        /// </summary>
        private void SetActiveBlockImage()
        {
            var parameter = (EnumParameter)InputParameters.Find(x => x.ID == "Input");
            var selectedValue = parameter.Value.Value;

            switch ((Act20pDefinitions.InputRange)selectedValue)
            {
                case Act20pDefinitions.InputRange.Volt_110VAcDc:
                    BlockDiagram = Properties.Resources.ACT20P_VMR_1PH_110V;
                    break;

                case Act20pDefinitions.InputRange.Volt_240VAcDc:
                    BlockDiagram = Properties.Resources.ACT20P_VMR_1PH_240V;
                    break;

                case Act20pDefinitions.InputRange.Volt_400VAcDc:
                    BlockDiagram = Properties.Resources.ACT20P_VMR_1PH_400V;
                    break;
            }
        }

        /// <summary>
        /// In each pair, both numbers equal the DIP switch index that ConfigurationChanged toggles
        /// for that ID. Locking, which drives switch 2, has no entry here.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            DipSwitchConfiguration = new Dictionary<string, System.Tuple<int, int>>();

            DipSwitchConfiguration.Add("RelayState", new System.Tuple<int, int>(0, 0));
            DipSwitchConfiguration.Add("RelayFunction", new System.Tuple<int, int>(1, 1));
            DipSwitchConfiguration.Add("AlarmDelayAction", new System.Tuple<int, int>(3, 3));
        }

        /// <summary>
        /// Builds one entry per value from start up to and including end, labelled as value and
        /// unit; for example, (70, 120, 5, "%") gives "70 %", "75 %" up to "120 %". interval must
        /// be positive or the loop never ends. A start above end returns an empty list, which the
        /// defaults in Initialise cannot index.
        /// </summary>
        private IEnumerable<EnumEntry> InitialiseParameterList(int start, int end, int interval, string unit)
        {
            List<EnumEntry> parameterList = new List<EnumEntry>();
            for (int tempValue = start; tempValue <= end; tempValue += interval)
            {
                parameterList.Add(
                        new EnumEntry
                        {
                            Name = string.Format("{0} {1}", tempValue, unit),
                            Value = tempValue
                        });
            }
            return parameterList;
        }

        /// <summary>
        /// Maps a value to a marker image name by placing it among 10 equal steps between the first
        /// and last entry of the parameter's range. For StartDelay (0 to 10) the interval is 1, so
        /// value 7 gives "MarkerStep7". For the alarm function (0 to 5) the interval is 0.5, so
        /// value 3 gives "MarkerStep6".
        /// </summary>
        private string GetStepImage(EnumParameter parameter, int value)
        {
            int steps = 10;  // Steps or markers between min and max
            List<EnumEntry> enumEntries = parameter.EnumEntries.ToList();
            int min = enumEntries[0].Value;
            int max = enumEntries[enumEntries.Count - 1].Value;
            // Float division keeps fractional intervals such as 0.5. With integer division, 5 / 10
            // would be 0 and the next line would divide by zero.
            float interval = (max - min) / (float)steps;
            float step = (value - min) / interval;

            // Whole-number steps such as 6 format without a decimal part. The resulting name is
            // then looked up with ResourceManager.GetObject in ConfigurationChanged.
            return string.Format("{0}{1}", "MarkerStep", step);
        }
    }
}
