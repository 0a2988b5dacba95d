using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// The representation of the Act20pVmr3ph including its configuration.
    /// </summary>
    internal class Act20pVmr3ph : Act20p
    {
        /// <summary>
        /// The set of applicable entries for the relay functions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> relayFunctionRanges = new[]
        {
            new EnumEntry {Name = "2x 1CO", Value = 0},
            new EnumEntry {Name = "1x 2CO", Value = 1}
        };

        /// <summary>
        /// The set of applicable entries for the alarm delay actions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayActionRanges = new[]
        {
            new EnumEntry {Name = Act20PStrings.UponAlarmOn, Value = 0},
            new EnumEntry {Name = Act20PStrings.UponAlarmOnAndOff, Value = 1}
        };

        /// <summary>
        /// The set of applicable entries for the alarm functions.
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

        /// <summary>
        /// The set of applicable entries for the phase assymmetry functions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> phaseAsymmetryRanges = new[]
        {
            new EnumEntry {Name = "5 %", Value = 0},
            new EnumEntry {Name = "10 %", Value = 1},
            new EnumEntry {Name = "15 %", Value = 2},
            new EnumEntry {Name = "20 %", Value = 3},
            new EnumEntry {Name = "25 %", Value = 4},
            new EnumEntry {Name = Act20PStrings.Off, Value = 5}
        };

        /// <summary>
        /// The set of applicable entries for the overvoltage limit functions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> overVoltageLimitRanges;

        /// <summary>
        /// The set of applicable entries for the undervoltage limit functions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> underVoltageLimitRanges;

        /// <summary>
        /// The set of applicable entries for the alarm delay time functions.
        /// </summary>
        private readonly IEnumerable<EnumEntry> alarmDelayTimeRanges;

        /// <summary>
        /// Creates a new instance of <c>Act20pVmr3ph</c>.
        /// </summary>
        public Act20pVmr3ph()
        {
            // Each range gives 11 entries: 70 to 120 in steps of 5, 50 to 100 in steps of 5, and 0
            // to 10 in steps of 1. GetStepImage therefore maps every entry onto a whole marker
            // step from 0 to 10.
            this.overVoltageLimitRanges = this.InitialiseParameterList(70, 120, 5, "%");
            this.underVoltageLimitRanges = this.InitialiseParameterList(50, 100, 5, "%");
            this.alarmDelayTimeRanges = this.InitialiseParameterList(0, 10, 1, "s");

            this.Name = "ACT20P-VMR-3PH-ILP-H";
            this.Description = Act20PStrings.Act20pVmr3PhDescription;
            this.OrderNumber = Act20PStrings.Act20pVmr3PhOrderNumber;
            this.ProductUriPath = "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=7760054165";
            // One set of four switches, indexed 0 to 3. ConfigurationChanged uses 0 for the phase
            // sequence error alarm, 1 for the relay function, 2 for locking and 3 for the alarm
            // delay action.
            this.DipSwitchSets = new List<int> { 4 };
            // One marker per enum potentiometer parameter; Initialise adds exactly this many, and
            // ConfigurationChanged uses indices 0 to 4.
            this.NumberOfPotentiometerMarkers = 5;
        }

        /// <summary>
        /// Processes the <c>ConfigurationChanged</c> events.
        /// </summary>
        /// <param name="itemChanged">The parameter ID that was changed.</param>
        /// <param name="value">The changed value.</param>
        public override void ConfigurationChanged(string itemChanged, bool value)
        {
            // Case labels must match the IDs given in Initialise exactly; an ID with no case is
            // ignored.
            switch (itemChanged)
            {
                case "PhaseSequenceErrorAlarm":
                    // The switch is reset to off first, so it always ends up matching value
                    // whatever its previous state.
                    this.DipSwitches[0].State = false;
                    this.DipSwitches[0].StateImage = Resources.OffHorizontal;
                    if (value)
                    {
                        this.DipSwitches[0].State = true;
                        this.DipSwitches[0].StateImage = Resources.onHorizontal;
                    }

                    ((ValueParameter<bool>)this.OutputputParameters.Find(x => x.ID == itemChanged)).Value = value;
                    break;
                case "Locking":
                    this.DipSwitches[2].State = false;
                    this.DipSwitches[2].StateImage = Resources.OffHorizontal;
                    if (value)
                    {
                        this.DipSwitches[2].State = true;
                        this.DipSwitches[2].StateImage = Resources.onHorizontal;

                        // Locking disables every other parameter in both lists but stays enabled
                        // itself, so it can be turned off again. Turning it off re-enables all of
                        // them.
                        this.InputParameters.ForEach(s => { if (s.ID != "Locking") { s.Enabled = false; } });
                        this.OutputputParameters.ForEach(s => { if (s.ID != "Locking") { s.Enabled = false; } });
                    }
                    else
                    {
                        this.InputParameters.ForEach(s => { if (s.ID != "Locking") { s.Enabled = true; } });
                        this.OutputputParameters.ForEach(s => { if (s.ID != "Locking") { s.Enabled = true; } });
                    }

                    ((ValueParameter<bool>)this.InputParameters.Find(x => x.ID == itemChanged)).Value = value;
                    break;
            }
        }

        /// <summary>
        /// Processes the <c>ConfigurationChanged</c> events.
        /// </summary>
        /// <param name="itemChanged">The parameter ID that was changed.</param>
        /// <param name="selectedItem">The changed value.</param>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            string stepImage;
            switch (itemChanged)
            {
                case "PhaseAsymmetry":
                    // Marker indices follow the order of adds at the end of Initialise: 0
                    // PhaseAsymmetry, 1 OverLimit, 2 UnderLimit, 3 AlarmDelay, 4 AalrmFunction.
                    stepImage = this.GetStepImage((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    // ResourceManager.GetObject returns null for a name with no matching resource,
                    // which leaves the marker with no image.
                    this.PotentiomenterMarkers[0].StateImage = (Image)Resources.ResourceManager.GetObject(stepImage, System.Globalization.CultureInfo.CurrentUICulture);
                    ((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                case "OverLimit":
                    stepImage = this.GetStepImage((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    this.PotentiomenterMarkers[1].StateImage = (Image)Resources.ResourceManager.GetObject(stepImage, System.Globalization.CultureInfo.CurrentUICulture);
                    ((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                case "UnderLimit":
                    stepImage = this.GetStepImage((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    this.PotentiomenterMarkers[2].StateImage = (Image)Resources.ResourceManager.GetObject(stepImage, System.Globalization.CultureInfo.CurrentUICulture);
                    ((EnumParameter)this.InputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                case "AlarmDelay":
                    // AlarmDelay and AalrmFunction are held in OutputputParameters, so they must
                    // be looked up there rather than in InputParameters.
                    stepImage = this.GetStepImage((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    this.PotentiomenterMarkers[3].StateImage = (Image)Resources.ResourceManager.GetObject(stepImage, System.Globalization.CultureInfo.CurrentUICulture);
                    ((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                // Spelled exactly as the ID set in Initialise; both must change together.
                case "AalrmFunction":
                    stepImage = this.GetStepImage((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged), selectedItem.Value);
                    this.PotentiomenterMarkers[4].StateImage = (Image)Resources.ResourceManager.GetObject(stepImage, System.Globalization.CultureInfo.CurrentUICulture);
                    ((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                case "RelayFunction":
                    this.DipSwitches[1].State = false;
                    this.DipSwitches[1].StateImage = Resources.OffHorizontal;
                    // Value 1 (1x 2CO) turns switch 1 on; value 0 (2x 1CO) leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        this.DipSwitches[1].State = true;
                        this.DipSwitches[1].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
                case "AlarmDelayAction":
                    this.DipSwitches[3].State = false;
                    this.DipSwitches[3].StateImage = Resources.OffHorizontal;
                    // Value 1 (upon alarm on and off) turns switch 3 on; value 0 leaves it off.
                    if (selectedItem.Value == 1)
                    {
                        this.DipSwitches[3].State = true;
                        this.DipSwitches[3].StateImage = Resources.onHorizontal;
                    }

                    ((EnumParameter)this.OutputputParameters.Find(x => x.ID == itemChanged)).Value = selectedItem;
                    break;
            }
        }

        /// <summary>
        /// Initialises the devices interactive diagram, and parameter information.
        /// </summary>
        public override void Initialise()
        {
            // Set the diagrams from resource files
            this.DeviceDiagram = Resources.ACT20P_VMR_3PH;
            this.BlockDiagram = Resources.ACT20P_VMR_3PH_Block;

            // Initialise the lists for potentiometers
            this.InputParameters = new List<Parameter>();
            // Initialise rebuilds every list. It must run before any ConfigurationChanged call,
            // and calling it again drops all earlier selections.
            this.OutputputParameters = new List<Parameter>();

            // Add the Input parameters that correspond to the input potentiometers
            this.InputParameters.Add(new EnumParameter
            {
                EnumEntries = this.phaseAsymmetryRanges,
                ID = "PhaseAsymmetry",
                Label = Act20PStrings.PhaseAsymmetry,
                Value = this.phaseAsymmetryRanges.ToList().Last(),
                Visible = true,
                Enabled = true
            });
            // Like the asymmetry above, each voltage limit starts at its last entry, 120 % and 100
            // %.
            this.InputParameters.Add(new EnumParameter
            {
                EnumEntries = this.overVoltageLimitRanges,
                ID = "OverLimit",
                Label = Act20PStrings.OverVoltageLimit,
                Value = this.overVoltageLimitRanges.ToList().Last(),
                Visible = true,
                Enabled = true
            });
            this.InputParameters.Add(new EnumParameter
            {
                EnumEntries = this.underVoltageLimitRanges,
                ID = "UnderLimit",
                Label = Act20PStrings.UnderVoltageLimit,
                Value = this.underVoltageLimitRanges.ToList().Last(),
                Visible = true,
                Enabled = true
            });
            // Locking is an input parameter, so the bool ConfigurationChanged looks it up in
            // InputParameters.
            this.InputParameters.Add(new ValueParameter<bool>
            {
                Enabled = true,
                ID = "Locking",
                Label = Act20PStrings.Locking,
                ParameterType = ParameterType.Bool,
                Value = false,
                Visible = true
            });

            // Add the Output parameters that correspond to the output switches
            this.OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = this.alarmDelayTimeRanges,
                ID = "AlarmDelay",
                Label = Act20PStrings.AlarmDelayTime,
                Value = this.alarmDelayTimeRanges.ToList().Last(),
                Visible = true,
                Enabled = true
            });
            this.OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = this.alarmFunctionRanges,
                ID = "AalrmFunction",
                Label = Act20PStrings.AlarmFunction,
                Value = this.alarmFunctionRanges.ToList().Last(),
                Visible = true,
                Enabled = true
            });
            // These two start at their first entry, Value 0, which matches their dip switches
            // starting off.
            this.OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = this.alarmDelayActionRanges,
                ID = "AlarmDelayAction",
                Label = Act20PStrings.AlarmDelayAction,
                Value = this.alarmDelayActionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });
            this.OutputputParameters.Add(new ValueParameter<bool>
            {
                Enabled = true,
                ID = "PhaseSequenceErrorAlarm",
                Label = Act20PStrings.PhaseSequenceErrorAlarm,
                ParameterType = ParameterType.Bool,
                Value = false,
                Visible = true
            });
            this.OutputputParameters.Add(new EnumParameter
            {
                EnumEntries = this.relayFunctionRanges,
                ID = "RelayFunction",
                Label = Act20PStrings.RelayFunction,
                Value = this.relayFunctionRanges.ToList()[0],
                Visible = true,
                Enabled = true
            });

            // Initialise the list that will hold the DipSwitches
            this.DipSwitches = new List<DipSwitch>(this.NumberOfDipSwitches);

            // Initialise the point that points to where the first DipSwitch will live, all further DipSwitches will be pushed along at intervals
            var dipSwitchPoint = new Point(662, 358);

            // Add the DipSwitches for the ACT20P-VMR-3PH
            for (var i = 0; i < this.DipSwitchSets.Count(); i++)
            {
                for (var j = 0; j < this.DipSwitchSets[i]; j++)
                {
                    // Point is a struct, so each switch receives its own copy and the later change
                    // to dipSwitchPoint does not move it.
                    this.DipSwitches.Add(new DipSwitch
                    {
                        Location = dipSwitchPoint,
                        State = false,
                        StateImage = Resources.OffHorizontal
                    });
                    // Each further switch sits 21 higher: Y is 358, 337, 316 and 295 for the four
                    // switches.
                    dipSwitchPoint.Y = dipSwitchPoint.Y - 21;
                }
            }

            this.SetDipSwitchConfiguration();

            // Initialise all of the potentiometer markers
            this.PotentiomenterMarkers = new List<DipSwitch>(this.NumberOfPotentiometerMarkers);

            var defaultPoint = new Point(118, 72);
            var phasePoint = new Point(116, 200);
            var overVoltagePoint = new Point(116, 325);
            var underVoltagePoint = new Point(662, 62);
            var alarmDelayPoint = new Point(662, 186);

            var default0 = new DipSwitch { Location = defaultPoint, State = false, StateImage = Resources.MarkerStep10 };
            var phase = new DipSwitch { Location = phasePoint, State = false, StateImage = Resources.MarkerStep10 };
            var overVoltage = new DipSwitch { Location = overVoltagePoint, State = false, StateImage = Resources.MarkerStep10 };
            var underVoltage = new DipSwitch { Location = underVoltagePoint, State = false, StateImage = Resources.MarkerStep10 };
            var alarmDelay = new DipSwitch { Location = alarmDelayPoint, State = false, StateImage = Resources.MarkerStep10 };

            // The order of these adds fixes the marker indices ConfigurationChanged uses;
            // reordering them moves each setting onto a different marker.
            this.PotentiomenterMarkers.Add(default0);
            this.PotentiomenterMarkers.Add(phase);
            this.PotentiomenterMarkers.Add(overVoltage);
            this.PotentiomenterMarkers.Add(underVoltage);
            this.PotentiomenterMarkers.Add(alarmDelay);
        }

        /// <summary>
        /// Sets the DipSwitch configuration for the ACT20P-VMR-3PH.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            // Each key maps to a pair of switch indices; every pair here covers a single switch,
            // matching the indices ConfigurationChanged uses for RelayFunction and
            // AlarmDelayAction.
            this.DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>
            {
                { "PhaseSequenceErrorAlarm", new Tuple<int, int>(0, 0) },
                { "RelayFunction", new Tuple<int, int>(1, 1) },
                { "AlarmDelayAction", new Tuple<int, int>(3, 3) },
            };
        }

        /// <summary>
        /// Creates a list of options to represent the configuration settings.
        /// </summary>
        /// <param name="start">The start value for the range.</param>
        /// <param name="end">The endd value for the range.</param>
        /// <param name="interval">The interval between each value.</param>
        /// <param name="unit">The unit for the value.</param>
        /// <returns>A list of encapsulated options relating to the start, end, interval and unit provided.</returns>
        private IEnumerable<EnumEntry> InitialiseParameterList(int start, int end, int interval, string unit)
        {
            var returnList = new List<EnumEntry>();

            // The end value is included when it falls on a step. The interval must be above zero,
            // or the loop never ends.
            for (var i = start; i <= end; i += interval)
            {
                // Value holds the number itself, not its position: 70 becomes Name "70 %" with
                // Value 70.
                returnList.Add(new EnumEntry { Name = string.Format("{0} {1}", i, unit), Value = i });
            }

            return returnList;
        }

        /// <summary>
        /// Uses the enum parameter range, and its value, to work out its percentage through that range, and uses that to create the image name for the step required.
        /// </summary>
        /// <param name="parameter">The <see cref="EnumParameter"/> to use to work out a step value.</param>
        /// <param name="value">The new value to assess the step against.</param>
        /// <returns>The image name the of step image required.</returns>
        private string GetStepImage(EnumParameter parameter, int value)
        {
            // Ten steps across the range give the marker images MarkerStep0 to MarkerStep10.
            var totalImages = 10;
            var range = parameter.EnumEntries.ToList();

            // This assumes the entries are in ascending order, so the first and last Value are the
            // minimum and maximum.
            var min = range[0].Value;
            var max = range[range.Count - 1].Value;

            var totalRange = max - min;
            // Size of one step: 70 to 120 gives 50 / 10 = 5, and a list valued 0 to 5 gives 0.5.
            float percentageOfTotalRange = totalRange / (float)totalImages;

            // For example, over limit 85 gives (85 - 70) / 5 = 3, and asymmetry 20 % (Value 3)
            // gives 3 / 0.5 = 6.
            var location = (value - min) / percentageOfTotalRange;
            // location is a float; a whole value prints without decimals, giving a name such as
            // MarkerStep6.
            return string.Concat("MarkerStep", location);
        }
    }
}
