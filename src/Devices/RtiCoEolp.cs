/*
 * Builds DIP switch settings for a converter that takes either PT100 or type J/K thermocouple
 * inputs and offers two current outputs. The constructor fills the choice lists, the switch map
 * and the notes. CreateDipConfig writes option and temperature bits, then the 3-bit input code and
 * output code, into the inherited Dips list and returns it. Every input and output string offered
 * must match a case label exactly, because unmatched text resets all twenty switches.
 */
namespace ACT20MExample.Devices
{
    using ACT20MExample.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    class RtiCoEolp : Act20M
    {
        /// <summary>
        /// The temperature lists are set up here so that ConfigTemperature can later find each
        /// chosen temperature's index in them.
        /// </summary>
        internal RtiCoEolp()
        {
            Name = "ACT20M-RTI-CO-EOLP";
            Description = "Temperature converter, 2-/3-/4- wire RTD, Without isolation";
            OrderNumber = "Screw 1435610000";
            ProductUriPath = "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=1435610000";
            DeviceDiagram = Resources.ACT20M_RTI_CO_EOLP_S_;
            BlockDiagram = Resources.Block_9;
            InputSensor = Resources.SensorPT100_w2;
            OutputSensor = Resources.OutputPassiv;
            SetInputItems();
            SetOutputItems();
            SetSpecialItems();
            SetAvalibleTemperaturesStart();
            SetAvalibleTemperaturesEnd();
            SetDipSwitchConfiguration();
            InitializeNotes();
        }

        #region properties

        public override string Name { get; set; }
        public override int Channels { get; set; }
        public override Bitmap BlockDiagram { get; set; }
        public override Bitmap DeviceDiagram { get; set; }
        public override Bitmap InputSensor { get; set; }
        public override Bitmap OutputSensor { get; set; }
        public override string Description { get; set; }
        public override string OrderNumber{ get; set; }
        public override string ProductUriPath { get; set; }
        public override Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }

        #endregion

        /// <summary>
        /// Writes switches 0 to 5, plus 6 to 8 if outputCh2 is given, and hands back the shared
        /// Dips list itself. Any earlier result the caller kept therefore changes with this call.
        /// </summary>
        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2)
        {
            ConfigInput(input);
            ConfigOutput(outputCh1, 1);
            if (!string.IsNullOrEmpty(outputCh2))
                ConfigOutput(outputCh2, 2);

            return Dips;
        }

        /// <summary>
        /// The two lists are read by position: specialSelected needs four items in SetSpecialItems
        /// order, and temperatures needs start then end. A reset triggered by unknown input or
        /// output text afterwards erases these option and temperature bits.
        /// </summary>
        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2, List<string> specialSelected, List<int> temperatures)
        {
            ConfigSpecial(specialSelected[0], specialSelected[1], specialSelected[2], specialSelected[3]);
            ConfigTemperature(temperatures);
            return CreateDipConfig(input, outputCh1, outputCh2);
        }

        /// <summary>
        /// Encodes list indexes in binary. The start index sits on Dips[10] to Dips[13], lowest bit
        /// at 13, so index 9 (1001) sets 13 and 10 and clears 12 and 11. Indexes over 15 keep only
        /// their low four bits.
        /// </summary>
        private void ConfigTemperature(List<int> temperatures)
        {
            #region Test measurement starting temperature
            var temp = AvalibleTemperatureStart;
            // An absent value makes IndexOf return -1; all its bits are set, so every start and
            // end switch for it turns on.
            int start = temp.IndexOf((temperatures[0]));
            if ((start & 1) == 0)
                Dips[13] = false;
            else
                Dips[13] = true;

            if ((start & 2) == 0)
                Dips[12] = false;
            else
                Dips[12] = true;

            if ((start & 4) == 0)
                Dips[11] = false;
            else
                Dips[11] = true;

            if ((start & 8) == 0)
                Dips[10] = false;
            else
                Dips[10] = true;
            #endregion

            #region Test measurement ending temperature
            // Six switches, Dips[14] to Dips[19] with the lowest bit at 19, hold the end index.
            // For example, index 20 (010100) sets 17 and 15.
            temp = AvalibleTemperatureEnd;
            int end = temp.IndexOf((temperatures[1]));
            if ((end & 1) == 0)
                Dips[19] = false;
            else
                Dips[19] = true;

            if ((end & 2) == 0)
                Dips[18] = false;
            else
                Dips[18] = true;

            if ((end & 4) == 0)
                Dips[17] = false;
            else
                Dips[17] = true;

            if ((end & 8) == 0)
                Dips[16] = false;
            else
                Dips[16] = true;

            if ((end & 16) == 0)
                Dips[15] = false;
            else
                Dips[15] = true;

            if ((end & 32) == 0)
                Dips[14] = false;
            else
                Dips[14] = true;
            #endregion
        }

        /// <summary>
        /// A switch stays off only for an exact match with the first item of its option; any other
        /// text, such as "enabled" or "60Hz", turns it on. A null argument throws
        /// NullReferenceException.
        /// </summary>
        private void ConfigSpecial(string sensorError, string outputError, string noise, string response)
        {
            if (sensorError.Equals("none"))
                Dips[6] = false;
            else
                Dips[6] = true;

            if (outputError.Equals("downscale"))
                Dips[7] = false;
            else
                Dips[7] = true;

            if (noise.Equals("50 Hz"))
                Dips[8] = false;
            else
                Dips[8] = true;

            if (response.Equals("< 30 ms"))
                Dips[9] = false;
            else
                Dips[9] = true;
        }

        /// <summary>
        /// Reading Dips[0] as the lowest bit, the seven inputs get codes 1 to 7 in the same order
        /// as InputItems. Both internal-CJC thermocouples share one sensor picture, and both
        /// external-CJC ones share another.
        /// </summary>
        private void ConfigInput(string selectInput)
        {
            switch (selectInput)
            {
                case "PT100, 2 Wire":
                    Dips[0] = true;
                    Dips[1] = Dips[2] = false;
                    InputSensor = Resources.SensorPT100_w2;
                    break;
                case "PT100, 3 Wire":
                    Dips[1] = true;
                    Dips[0] = Dips[2] = false;
                    InputSensor = Resources.SensorPT100_w3;
                    break;
                case "PT100, 4 Wire":
                    Dips[1] = Dips[0] = true;
                    Dips[2] = false;
                    InputSensor = Resources.SensorPT100_w4;
                    break;
                case "TC J, int. CJC":
                    Dips[1] = Dips[0] = false;
                    Dips[2] = true;
                    InputSensor = Resources.SensorTC;
                    break;
                case "TC K, int. CJC":
                    Dips[1] = false;
                    Dips[0] = Dips[2] = true;
                    InputSensor = Resources.SensorTC;
                    break;
                case "TC J, ext. CJC":
                    Dips[0] = false;
                    Dips[1] = Dips[2] = true;
                    InputSensor = Resources.SensorTC_CJC;
                    break;
                case "TC K, ext. CJC":
                    Dips[1] = Dips[2] = Dips[0] = true;
                    InputSensor = Resources.SensorTC_CJC;
                    break;
                // Null or unlisted text resets all twenty switches, discarding the bits written
                // earlier in this call.
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Starting at 3 × channel, channel 1 uses switches 3 to 5. Reading Dips[i] as the lowest
        /// bit, "4...20 mA" gives code 1 and "20...4 mA" gives code 3, with the third switch always
        /// off.
        /// </summary>
        private void ConfigOutput(string selectedOutput, int channel)
        {
            int i = 3 * channel;
            switch (selectedOutput)
            {
                case "4...20 mA":
                    Dips[i] = true;
                    Dips[i + 1] = Dips[i + 2] = false;
                    break;
                case "20...4 mA":
                    Dips[i + 2] = false;
                    Dips[i] = Dips[i + 1] = true;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// The input strings are also the case labels in ConfigInput. Their position plus one is
        /// the code written to switches 0 to 2.
        /// </summary>
        public override void SetInputItems()
        {
            InputItems.Add("PT100, 2 Wire");
            InputItems.Add("PT100, 3 Wire");
            InputItems.Add("PT100, 4 Wire");
            InputItems.Add("TC J, int. CJC");
            InputItems.Add("TC K, int. CJC");
            InputItems.Add("TC J, ext. CJC");
            InputItems.Add("TC K, ext. CJC");
        }

        public override void SetOutputItems()
        {
            var list = new List<string>()
            {
                "4...20 mA",
                "20...4 mA"
            };
            OutputItems.Add(1, list);
        }

       

        /// <summary>
        /// Order is fixed because CreateDipConfig reads specialSelected[0] to [3] in this sequence.
        /// Picking the first item of any list leaves its switch off.
        /// </summary>
        private void SetSpecialItems()
        {
            var tempList = new List<string> { "none", "enabled" };
            var opt = new AdditionalOption()
            {
                Name = "Sensor error detection",
                Items =  tempList
            };

            AdditionalOptions.Add(opt);
         

            tempList = new List<string> { "downscale", "upscale" };
            opt = new AdditionalOption()
            {
                Name = "Output error level",
                Items = tempList
            };

            AdditionalOptions.Add(opt);
            


            tempList = new List<string> { "50 Hz", "60Hz" };
            opt = new AdditionalOption()
            {
                Name = "Noise suppression",
                Items = tempList
            };

            AdditionalOptions.Add(opt);
           

            tempList = new List<string> { "< 30 ms", "300 ms" };
            opt = new AdditionalOption()
            {
                Name = "Response time",
                Items = tempList
            };

            AdditionalOptions.Add(opt);
          
        }

        /// <summary>
        /// Returns three numbers for a recognised sensor family. The first two match the ranges in
        /// the notes: -200/850 for PT100, -100/1200 for TC J and -180/1372 for TC K. The third is
        /// always 1.
        /// </summary>
        public override List<int> GetTemperatureInfos(string selectedItem)
        {
            var returnValue = new List<int>();

            if (selectedItem == null)
                return returnValue;

            if (selectedItem.Contains("PT100"))
            {
                returnValue.Add(-200);
                returnValue.Add(850);
                returnValue.Add(1);
                return returnValue;
            }

            // Matching uses Contains, so any text holding "TC J", whether internal or external
            // CJC, gets the same range.
            if (selectedItem.Contains("TC J"))
            {
                returnValue.Add(-100);
                returnValue.Add(1200);
                returnValue.Add(1);
                return returnValue;
            }

            if (selectedItem.Contains("TC K"))
            {
                returnValue.Add(-180);
                returnValue.Add(1372);
                returnValue.Add(1);
                return returnValue;
            }

            // Non-null text that names none of the three families yields null, while null text
            // yields an empty list, so callers must check both.
            return null;
        }


        public override int GetActiveDips()
        {
            return Dips.Count;
        }

        /// <summary>
        /// Twenty entries are required, since ConfigTemperature writes as high as Dips[19].
        /// </summary>
        public override void InitializeDips()
        {
            Dips.Clear();
            for (int i = 0; i < 20; i++)
                Dips.Add(false);
        }

        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Maps each name to an inclusive first and last switch index matching the Config methods;
        /// "Output" describes channel 1 only. Dictionary.Add throws on duplicate keys, so this must
        /// run only once.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 2));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(3, 5));
            DipSwitchConfiguration.Add("Sensor error detection", new Tuple<int, int>(6, 6));
            DipSwitchConfiguration.Add("Output error level", new Tuple<int, int>(7, 7));
            DipSwitchConfiguration.Add("Noise suppression", new Tuple<int, int>(8, 8));
            DipSwitchConfiguration.Add("Response time", new Tuple<int, int>(9, 9));
            DipSwitchConfiguration.Add("Start Temperature", new Tuple<int, int>(10, 13));
            DipSwitchConfiguration.Add("End Temperature", new Tuple<int, int>(14, 19));
        }

        /// <summary>
        /// These ranges repeat the numbers GetTemperatureInfos returns, so changing one means
        /// changing the other.
        /// </summary>
        private void InitializeNotes()
        {
            Notes.Add("For \"Input Pt100\", the start and end temperature range is \"-200 and +850 °C\"");
            Notes.Add("For \"Input TC J\", the start and end temperature range is \"-100 and +1200 °C\"");
            Notes.Add("For \"Input TC K\", the start and end temperature range is \"-180 and +1372 °C\"");
        }
    }
}
