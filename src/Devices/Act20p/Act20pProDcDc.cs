/*
 * Models one signal converter whose input range and output range are each set by four of its eight
 * DIP switches, and keeps the switch pattern, the selected ranges and the block diagram in step.
 * The constructor sets the device identity and declares one set of eight switches. Initialise then
 * builds the two range parameters, lays out the switches and applies the default pattern. Each
 * range change goes through ConfigurationChanged, which rewrites one group of four switches,
 * stores the new selection and then calls SetActiveBlockImage to choose a diagram from the stored
 * input and output pair. Initialise must run before any ConfigurationChanged call, because the
 * switch list and the parameter lists are created there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices.Act20p
{
    /// <summary>
    /// The DipSwitches, parameter lists, diagrams and identity fields used here are not declared in
    /// this class, so they come from the Act20p base; this class fills them in and keeps them
    /// consistent.
    /// </summary>
    internal class Act20pProDcDc : Act20p
    {
        #region Private members
        /// <summary>
        /// Choices offered for the input range, listed in the same order as
        /// Act20pProDcDcInputRange, so each entry's list position equals its Value. Initialise
        /// picks the default by list position, so reordering these entries changes the default
        /// input.
        /// </summary>
        private readonly IEnumerable<EnumEntry> inputRanges = new EnumEntry[]
                                                                      {
                                                                          new EnumEntry {Name = "-10...10V", Value=(int)Act20pProDcDcInputRange.VoltageMinus10_10V},
                                                                          new EnumEntry {Name = "-5...5V", Value = (int)Act20pProDcDcInputRange.VoltageMinus5_5V},
                                                                          new EnumEntry {Name = "0...300V", Value = (int)Act20pProDcDcInputRange.Voltage0_300V},
                                                                          new EnumEntry {Name = "0...100V", Value = (int)Act20pProDcDcInputRange.Voltage0_100V},
                                                                          new EnumEntry {Name = "0...30V", Value = (int)Act20pProDcDcInputRange.Voltage0_30V},
                                                                          new EnumEntry {Name = "0...10V", Value = (int)Act20pProDcDcInputRange.Voltage0_10V},
                                                                          new EnumEntry {Name = "2...10V", Value = (int)Act20pProDcDcInputRange.Voltage2_10V},
                                                                          new EnumEntry {Name = "0...5V", Value = (int)Act20pProDcDcInputRange.Voltage0_5V},
                                                                          new EnumEntry {Name = "1...5V", Value = (int)Act20pProDcDcInputRange.Voltage1_5V},
                                                                          new EnumEntry {Name = "0...150mV", Value = (int)Act20pProDcDcInputRange.Voltage0_150mV},
                                                                          new EnumEntry {Name = "0...60mV", Value = (int)Act20pProDcDcInputRange.Voltage0_60mV},
                                                                          new EnumEntry {Name = "-20...20mA", Value = (int)Act20pProDcDcInputRange.CurrentMinus20_20mA},
                                                                          new EnumEntry {Name = "0...20mA", Value = (int)Act20pProDcDcInputRange.Current0_20mA},
                                                                          new EnumEntry {Name = "4...20mA", Value = (int)Act20pProDcDcInputRange.Current4_20mA}
                                                                      };


        /// <summary>
        /// Choices offered for the output range, listed in the same order as
        /// Act20pProDcDcOutputRange, so each position equals its Value. Initialise takes position
        /// 9, the "-10...10mA" entry, as the default, so inserting or moving an entry before it
        /// changes that default.
        /// </summary>
        private readonly IEnumerable<EnumEntry> outputRanges = new EnumEntry[]{
                                                                              new EnumEntry {Name = "-10...10V", Value=(int)Act20pProDcDcOutputRange.VoltageMinus10_10V},
                                                                              new EnumEntry {Name = "-5...5V", Value = (int)Act20pProDcDcOutputRange.VoltageMinus5_5V},
                                                                              new EnumEntry {Name = "10...0V", Value = (int)Act20pProDcDcOutputRange.InvertedVoltage10_0V},
                                                                              new EnumEntry {Name = "0...10V", Value = (int)Act20pProDcDcOutputRange.Voltage0_10V},
                                                                              new EnumEntry {Name = "2...10V", Value = (int)Act20pProDcDcOutputRange.Voltage2_10V},
                                                                              new EnumEntry {Name = "5...0V", Value = (int)Act20pProDcDcOutputRange.InvertedVoltage5_0V},
                                                                              new EnumEntry {Name = "0...5V", Value = (int)Act20pProDcDcOutputRange.Voltage0_5V},
                                                                              new EnumEntry {Name = "1...5V", Value = (int)Act20pProDcDcOutputRange.Voltage1_5V},
                                                                              new EnumEntry {Name = "-20...20mA", Value = (int)Act20pProDcDcOutputRange.CurrentMinus20_20mA},
                                                                              new EnumEntry {Name = "-10...10mA", Value = (int)Act20pProDcDcOutputRange.CurrentMinus10_10mA},
                                                                              new EnumEntry {Name = "20...0mA", Value = (int)Act20pProDcDcOutputRange.InvertedCurrent20_0mA},
                                                                              new EnumEntry {Name = "0...20mA", Value = (int)Act20pProDcDcOutputRange.Current0_20mA},
                                                                              new EnumEntry {Name = "20...4mA", Value = (int)Act20pProDcDcOutputRange.InvertedCurrent20_4mA},
                                                                              new EnumEntry {Name = "4...20mA", Value = (int)Act20pProDcDcOutputRange.Current4_20mA}
                                                                          };



        #endregion
        #region Constructors
        /// <summary>
        /// Sets only identity and the switch layout; parameters, switches and diagrams are built
        /// later by Initialise.
        /// </summary>
        public Act20pProDcDc()
        {
            Name = "ACT20P-PRO-DCDC II";
            Description = Act20PStrings.Act20pProDcDcDescription;
            OrderNumber = Act20PStrings.Act20pProDcDcOrderNumber;
            ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1481970000";
            // One set of eight switches; Initialise walks this list to create DipSwitches, so its
            // single count of 8 yields indices 0 to 7 used throughout ConfigurationChanged.
            DipSwitchSets = new List<int> { 8 };
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Builds fresh parameter and switch lists each time it runs, so a second call discards any
        /// earlier selections and switch states and restores the defaults.
        /// </summary>
        public override void Initialise()
        {
            DeviceDiagram = Properties.Resources.ACT20P_PRODCDC;
            // The diagram of the default pair, -10...10V input and -10...10mA output, until the
            // first range change, when SetActiveBlockImage replaces it.
            BlockDiagram = Resources.ACT20P_PRO_DCDCG500mVActiveOutput;

            // New lists replace any earlier ones; ConfigurationChanged later finds the parameters
            // in them by the IDs "Input" and "Output".
            InputParameters = new List<Parameter>();
            OutputputParameters = new List<Parameter>();
            // The default input is the first entry, "-10...10V"; the entry objects themselves are
            // stored as Value, so SetActiveBlockImage later reads their integer Value.
            InputParameters.Add(new EnumParameter{EnumEntries = inputRanges,ID = "Input",Label = Act20PStrings.Input,Value = inputRanges.ToList()[0],Visible = true,Enabled = true});
            // Index 9 of outputRanges is "-10...10mA" (CurrentMinus10_10mA), the output half of
            // the default pair that BlockDiagram and the switch pattern below are set to match.
            OutputputParameters.Add(new EnumParameter{EnumEntries = outputRanges,ID = "Output",Label = Act20PStrings.Output,Value = outputRanges.ToList()[9],Visible = true,Enabled = true});
            
            // NumberOfDipSwitches only sets the starting capacity; the actual count comes from the
            // loops over DipSwitchSets.
            DipSwitches = new List<DipSwitch>(NumberOfDipSwitches);
            // Point is a struct, so each DipSwitch receives its own copy of the location and later
            // changes to this variable do not move switches already added.
            Point currentDipSwitchLocation = new Point(204, 119);
            for (int row = 0; row < DipSwitchSets.Count(); row++)
            {
                for (int col = 0; col < DipSwitchSets[row]; col++)
                {
                    // Every switch starts off with the off image; the default pattern is applied
                    // after the loop.
                    DipSwitches.Add(new DipSwitch() { Location = currentDipSwitchLocation, State = false, StateImage = Properties.Resources.OffHorizontal });

                    // Switches are stacked 21 pixels apart at a fixed X of 204, so the eight
                    // switches sit at Y = 119, 140, ..., 266.
                    currentDipSwitchLocation.Y += 21;
                }
            }
            // These three indices are the default pair written the same way ConfigurationChanged
            // would: index 3 alone encodes input "-10...10V", and indices 4 and 6 encode output
            // "-10...10mA". State and image are set together because both must show the same on or
            // off state.
            DipSwitches[3].State = DipSwitches[4].State = DipSwitches[6].State = true;//+10...-10V range
            DipSwitches[3].StateImage = DipSwitches[4].StateImage = DipSwitches[6].StateImage= Resources.onHorizontal;

            // Records which switch indices belong to each parameter ID.
            SetDipSwitchConfiguration();
        }

        /// <summary>
        /// No boolean settings exist on this device, so a boolean change is ignored.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, bool value) { }

        /// <summary>
        /// Rewrites only the four switches belonging to the changed parameter, stores the chosen
        /// entry on that parameter, then refreshes the block diagram. Across both groups, the
        /// switches turned on, read as a four-bit binary number with the lowest index as the most
        /// significant bit, equal the entry's Value plus one. For example, input "4...20mA" has
        /// Value 13, giving 14 = 1110, so switches 0, 1 and 2 go on. A null selectedItem throws at
        /// the first comparison, and an itemChanged other than "Input" or "Output" changes nothing.
        /// </summary>
        public override void ConfigurationChanged(string itemChanged, EnumEntry selectedItem)
        {
            switch (itemChanged)
            {
                case "Input":
                    {//switches 1,2,3,4 are used for input range selection
                        // Clearing the whole group first means each branch below only has to turn
                        // on its own switches; a Value matching no branch leaves all four input
                        // switches off while the selection is still stored.
                        DipSwitches[0].State = DipSwitches[1].State = DipSwitches[2].State = DipSwitches[3].State = false;
                        DipSwitches[0].StateImage = DipSwitches[1].StateImage = DipSwitches[2].StateImage = DipSwitches[3].StateImage = Resources.OffHorizontal;
                        // Value 0 gives pattern 1 = 0001, so only the last input switch, index 3,
                        // is on.
                        if (selectedItem.Value == (int)Act20pProDcDcInputRange.VoltageMinus10_10V)
                        {
                            DipSwitches[3].State = true;
                            DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.VoltageMinus5_5V)
                        {
                            DipSwitches[2].State = true;
                            DipSwitches[2].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_300V)
                        {
                            // Value 2 gives pattern 3 = 0011, switches 2 and 3.
                            DipSwitches[2].State = DipSwitches[3].State = true;
                            DipSwitches[2].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_100V)
                        {
                            DipSwitches[1].State = true;
                            DipSwitches[1].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_30V)
                        {
                            DipSwitches[1].State = DipSwitches[3].State = true;
                            DipSwitches[1].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_10V)
                        {
                            DipSwitches[1].State = DipSwitches[2].State = true;
                            DipSwitches[1].StateImage = DipSwitches[2].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage2_10V)
                        {
                            DipSwitches[1].State = DipSwitches[2].State = DipSwitches[3].State = true;
                            DipSwitches[1].StateImage = DipSwitches[2].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_5V)
                        {
                            // Value 7 gives pattern 8 = 1000, the first input switch alone.
                            DipSwitches[0].State = true;
                            DipSwitches[0].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage1_5V)
                        {
                            DipSwitches[0].State = DipSwitches[3].State = true;
                            DipSwitches[0].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_150mV)
                        {
                            DipSwitches[0].State = DipSwitches[2].State = true;
                            DipSwitches[0].StateImage = DipSwitches[2].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Voltage0_60mV)
                        {
                            DipSwitches[0].State = DipSwitches[2].State = DipSwitches[3].State = true;
                            DipSwitches[0].StateImage = DipSwitches[2].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.CurrentMinus20_20mA)
                        {
                            // Value 11 gives pattern 12 = 1100, switches 0 and 1.
                            DipSwitches[0].State = DipSwitches[1].State = true;
                            DipSwitches[0].StateImage = DipSwitches[1].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Current0_20mA)
                        {
                            DipSwitches[0].State = DipSwitches[1].State = DipSwitches[3].State = true;
                            DipSwitches[0].StateImage = DipSwitches[1].StateImage = DipSwitches[3].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcInputRange.Current4_20mA)
                        {
                            DipSwitches[0].State = DipSwitches[1].State = DipSwitches[2].State = true;
                            DipSwitches[0].StateImage = DipSwitches[1].StateImage = DipSwitches[2].StateImage = Resources.onHorizontal;
                        }
                        ((EnumParameter)InputParameters.Find(x => x.ID == "Input")).Value = selectedItem;
                        SetActiveBlockImage();
                        break;
                    }
                case "Output":
                    {//Switches 5,6,7,8 are used for output range selection
                        // Output switches occupy indices 4 to 7, so the same binary rule applies
                        // with index 4 as the most significant bit.
                        DipSwitches[4].State = DipSwitches[5].State = DipSwitches[6].State = DipSwitches[7].State = false;
                        DipSwitches[4].StateImage = DipSwitches[5].StateImage = DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.OffHorizontal;
                        // Value 0 gives pattern 1, so only index 7 is on.
                        if (selectedItem.Value == (int)Act20pProDcDcOutputRange.VoltageMinus10_10V)
                        {
                            DipSwitches[7].State = true;
                            DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.VoltageMinus5_5V)
                        {
                            DipSwitches[6].State = true;
                            DipSwitches[6].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.InvertedVoltage10_0V)
                        {
                            DipSwitches[6].State = DipSwitches[7].State = true;
                            DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Voltage0_10V)
                        {
                            DipSwitches[5].State = true;
                            DipSwitches[5].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Voltage2_10V)
                        {
                            DipSwitches[5].State = DipSwitches[7].State = true;
                            DipSwitches[5].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.InvertedVoltage5_0V)
                        {
                            DipSwitches[5].State = DipSwitches[6].State = true;
                            DipSwitches[5].StateImage = DipSwitches[6].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Voltage0_5V)
                        {
                            DipSwitches[5].State = DipSwitches[6].State = DipSwitches[7].State = true;
                            DipSwitches[5].StateImage = DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Voltage1_5V)
                        {
                            DipSwitches[4].State = true;
                            DipSwitches[4].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.CurrentMinus20_20mA)
                        {
                            DipSwitches[4].State = DipSwitches[7].State = true;
                            DipSwitches[4].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.CurrentMinus10_10mA)
                        {
                            // Value 9 gives pattern 10 = 1010, switches 4 and 6; this is the same
                            // pair that Initialise switches on for the default output.
                            DipSwitches[4].State = DipSwitches[6].State = true;
                            DipSwitches[4].StateImage = DipSwitches[6].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.InvertedCurrent20_0mA)
                        {
                            DipSwitches[4].State = DipSwitches[6].State = DipSwitches[7].State = true;
                            DipSwitches[4].StateImage = DipSwitches[6].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Current0_20mA)
                        {
                            DipSwitches[4].State = DipSwitches[5].State = true;
                            DipSwitches[4].StateImage = DipSwitches[5].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.InvertedCurrent20_4mA)
                        {
                            DipSwitches[4].State = DipSwitches[5].State = DipSwitches[7].State = true;
                            DipSwitches[4].StateImage = DipSwitches[5].StateImage = DipSwitches[7].StateImage = Resources.onHorizontal;
                        }
                        else if (selectedItem.Value == (int)Act20pProDcDcOutputRange.Current4_20mA)
                        {
                            // Value 13 gives pattern 14 = 1110, switches 4, 5 and 6.
                            DipSwitches[4].State = DipSwitches[5].State = DipSwitches[6].State = true;
                            DipSwitches[4].StateImage = DipSwitches[5].StateImage = DipSwitches[6].StateImage = Resources.onHorizontal;
                        }
                        ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output")).Value = selectedItem;
                        SetActiveBlockImage();
                        break;
                    }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Chooses one of six block diagrams from the stored pair: the input range falls into one
        /// of three groups (the volt ranges, the two millivolt ranges, or the current ranges), and
        /// the output range picks either the plain or the inverted variant of that group. A value
        /// outside the enum cases leaves BlockDiagram unchanged. For the default pair, input Value
        /// 0 and output Value 9, the result is ACT20P_PRO_DCDCG500mVActiveOutput, matching the
        /// image Initialise sets.
        /// </summary>
        private void SetActiveBlockImage()
        {
            // Both lookups assume Initialise has created the parameters with these IDs; a missing
            // one would make Find return null and the .Value access throw.
            int inputSelectedItemValue = ((EnumParameter)InputParameters.Find(x => x.ID == "Input")).Value.Value;
            int outputSelectedItemValue = ((EnumParameter)OutputputParameters.Find(x => x.ID == "Output")).Value.Value;
            // Integers are cast back to the enum, which works because entry Values were created
            // from the same enum.
            switch (((Act20pProDcDcInputRange)inputSelectedItemValue))
            {
               
                case Act20pProDcDcInputRange.VoltageMinus10_10V:
                case Act20pProDcDcInputRange.VoltageMinus5_5V:
                case Act20pProDcDcInputRange.Voltage0_300V:
                case Act20pProDcDcInputRange.Voltage0_100V:
                case Act20pProDcDcInputRange.Voltage0_30V:
                case Act20pProDcDcInputRange.Voltage0_10V:
                case Act20pProDcDcInputRange.Voltage2_10V:
                case Act20pProDcDcInputRange.Voltage0_5V:
                case Act20pProDcDcInputRange.Voltage1_5V:
                    {
                        // The ten non-inverted outputs share one image, and the four outputs whose
                        // range runs from high to low share the other.
                        switch (((Act20pProDcDcOutputRange)outputSelectedItemValue))
                        {
                            case Act20pProDcDcOutputRange.VoltageMinus10_10V:
                            case Act20pProDcDcOutputRange.VoltageMinus5_5V:
                            case Act20pProDcDcOutputRange.Voltage0_10V:
                            case Act20pProDcDcOutputRange.Voltage2_10V:
                            case Act20pProDcDcOutputRange.Voltage0_5V:
                            case Act20pProDcDcOutputRange.Voltage1_5V:
                            case Act20pProDcDcOutputRange.CurrentMinus20_20mA:
                            case Act20pProDcDcOutputRange.CurrentMinus10_10mA:
                            case Act20pProDcDcOutputRange.Current0_20mA:
                            case Act20pProDcDcOutputRange.Current4_20mA:
                                {
                                    BlockDiagram = Resources.ACT20P_PRO_DCDCG500mVActiveOutput;
                                    break;
                                }
                            // These four outputs are the ones listed with a falling range, such as
                            // "10...0V" and "20...4mA".
                            case Act20pProDcDcOutputRange.InvertedVoltage10_0V:
                            case Act20pProDcDcOutputRange.InvertedVoltage5_0V:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_0mA:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_4mA:
                                {
                                    BlockDiagram = Resources.ACT20P_PRO_DCDCG500mVInvertedActiveOutput;
                                    break;
                                }
                        }
                        break;
                    }
                // Only the two millivolt inputs use the LE500mV diagrams; every other voltage
                // input uses the G500mV ones above.
                case Act20pProDcDcInputRange.Voltage0_150mV:
                case Act20pProDcDcInputRange.Voltage0_60mV:
                    {
                        switch (((Act20pProDcDcOutputRange)outputSelectedItemValue))
                        {
                            case Act20pProDcDcOutputRange.VoltageMinus10_10V:
                            case Act20pProDcDcOutputRange.VoltageMinus5_5V:
                            case Act20pProDcDcOutputRange.Voltage0_10V:
                            case Act20pProDcDcOutputRange.Voltage2_10V:
                            case Act20pProDcDcOutputRange.Voltage0_5V:
                            case Act20pProDcDcOutputRange.Voltage1_5V:
                            case Act20pProDcDcOutputRange.CurrentMinus20_20mA:
                            case Act20pProDcDcOutputRange.CurrentMinus10_10mA:
                            case Act20pProDcDcOutputRange.Current0_20mA:
                            case Act20pProDcDcOutputRange.Current4_20mA:
                                {
                                    BlockDiagram = Resources.ACT20P_PRO_DCDCLE500mVActiveOutput;
                                    break;
                                }
                            case Act20pProDcDcOutputRange.InvertedVoltage10_0V:
                            case Act20pProDcDcOutputRange.InvertedVoltage5_0V:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_0mA:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_4mA:
                                {
                                    BlockDiagram = Resources.ACT20P_PRO_DCDCLE500mVInvertedActiveOutput;
                                    break;
                                }
                        }
                        break;
                    }
                // All three current inputs share the G5mA diagrams regardless of which current
                // range is chosen.
                case Act20pProDcDcInputRange.CurrentMinus20_20mA:
                case Act20pProDcDcInputRange.Current0_20mA:
                case Act20pProDcDcInputRange.Current4_20mA:
                    {
                        switch (((Act20pProDcDcOutputRange)outputSelectedItemValue)) 
                        {
                            case Act20pProDcDcOutputRange.VoltageMinus10_10V:
                            case Act20pProDcDcOutputRange.VoltageMinus5_5V:
                            case Act20pProDcDcOutputRange.Voltage0_10V:
                            case Act20pProDcDcOutputRange.Voltage2_10V:
                            case Act20pProDcDcOutputRange.Voltage0_5V:
                            case Act20pProDcDcOutputRange.Voltage1_5V:
                            case Act20pProDcDcOutputRange.CurrentMinus20_20mA:
                            case Act20pProDcDcOutputRange.CurrentMinus10_10mA:
                            case Act20pProDcDcOutputRange.Current0_20mA:
                            case Act20pProDcDcOutputRange.Current4_20mA:
                                {
                                    BlockDiagram = Resources.ACT20P_PRO_DCDCG5mAActiveOutput;
                                    break;
                                }
                            case Act20pProDcDcOutputRange.InvertedVoltage10_0V:
                            case Act20pProDcDcOutputRange.InvertedVoltage5_0V:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_0mA:
                            case Act20pProDcDcOutputRange.InvertedCurrent20_4mA:
                                {
                                    BlockDiagram = Resources._ACT20P_PRO_DCDCG5mAInvertedActiveOutput;
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps each parameter ID to the first and last switch index it controls, matching the
        /// indices that ConfigurationChanged clears for that ID: 0 to 3 for the input and 4 to 7
        /// for the output.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            DipSwitchConfiguration = new Dictionary<string, Tuple<int, int>>();
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 3));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(4, 7));
        }
        #endregion

        #region Enums
        /// <summary>
        /// Members take the default values 0 to 13 in declaration order, and inputRanges lists them
        /// in that same order. The switch patterns are written per member by name, so reordering
        /// members would change which integer each range has, but not its switch setting.
        /// </summary>
        private enum Act20pProDcDcInputRange
        {
            VoltageMinus10_10V,
            VoltageMinus5_5V,
            Voltage0_300V,
            Voltage0_100V,
            Voltage0_30V,
            Voltage0_10V,
            Voltage2_10V,
            Voltage0_5V,
            Voltage1_5V,
            Voltage0_150mV,
            Voltage0_60mV,
            CurrentMinus20_20mA,
            Current0_20mA,
            Current4_20mA
        }

        /// <summary>
        /// Values 0 to 13 follow declaration order, matching outputRanges; the default output
        /// chosen by list position 9 relies on CurrentMinus10_10mA staying tenth in both.
        /// </summary>
        private enum Act20pProDcDcOutputRange
        {
            VoltageMinus10_10V,
            VoltageMinus5_5V,
            InvertedVoltage10_0V,
            Voltage0_10V,
            Voltage2_10V,
            InvertedVoltage5_0V,
            Voltage0_5V,
            Voltage1_5V,
            CurrentMinus20_20mA,
            CurrentMinus10_10mA,
            InvertedCurrent20_0mA,
            Current0_20mA,
            InvertedCurrent20_4mA,
            Current4_20mA
        }

        #endregion
    }
}
