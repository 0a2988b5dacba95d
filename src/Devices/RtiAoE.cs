/*
 * Builds the DIP switch settings for a single-channel RTD converter that uses the same
 * twenty-switch layout, option lists and encodings as RtiAo. Only its name, description, ordering
 * text and pictures differ. The constructor fills the choice lists and switch map. CreateDipConfig
 * writes option and temperature bits before input and output bits into the inherited Dips list,
 * then returns that list.
 */
namespace ACT20MExample.Devices
{
    using ACT20MExample.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    class RtiAoE : Act20M
    {
        /// <summary>
        /// SetAvalibleTemperaturesStart and SetAvalibleTemperaturesEnd must run before
        /// CreateDipConfig, since ConfigTemperature looks the chosen values up in those lists by
        /// index.
        /// </summary>
        internal RtiAoE()
        {
            Name = "ACT20M-RTI-AO-E";
            Channels = 1;
            Description = "Temperature converter, 2-/3-/4- wire RTD, Without isolation";
            OrderNumber = "Screw 1375520000";
            ProductUriPath = "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=1375520000";
            DeviceDiagram = Resources.ACT20M_RTI_AO_E_S_;
            BlockDiagram = Resources.Block_8;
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
        public override Bitmap OutputSensor { get; set; }
        public override Bitmap InputSensor { get; set; }
        public override Bitmap DeviceDiagram { get; set; }
        public override string Description { get; set; }
        public override string OrderNumber { get; set; }
        public override string ProductUriPath { get; set; }
        public override Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }
        #endregion

        #region methods

        /// <summary>
        /// These strings double as the case labels of ConfigInput, and their order gives codes 1 to
        /// 3 on switches 0 to 2.
        /// </summary>
        public override void SetInputItems()
        {
            InputItems.Add("PT100, 2 Wire");
            InputItems.Add("PT100, 3 Wire");
            InputItems.Add("PT100, 4 Wire");
        }

        public override void SetOutputItems()
        {
            var list = new List<string>
            {
                "0...20 mA",
                "4...20 mA",
                "0...10 V",
                "2...10 V",
                "0...5 V",
                "1...5 V"
            };

            OutputItems.Add(1, list);
        }

        /// <summary>
        /// Order matters because CreateDipConfig passes specialSelected[0] to [3] to ConfigSpecial
        /// in this sequence. The first item of each list is the one that leaves its switch off.
        /// </summary>
        private void SetSpecialItems()
        {
            var tempList = new List<string> { "none", "enabled" };
            var opt = new AdditionalOption()
            {
                Name = "Sensor error detection",
                Items = tempList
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

        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Returns the live Dips list, not a copy. Switches not written here keep whatever an
        /// earlier call left in them. An empty or null outputCh2 skips channel 2.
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
        /// specialSelected needs at least four items and temperatures at least two. Since the reset
        /// in ConfigInput and ConfigOutput runs afterwards, an unknown input or output clears the
        /// option and temperature bits just written.
        /// </summary>
        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2, List<string> specialSelected, List<int> temperatures)
        {
            ConfigSpecial(specialSelected[0], specialSelected[1], specialSelected[2], specialSelected[3]);
            ConfigTemperature(temperatures);
            return CreateDipConfig(input, outputCh1, outputCh2);
        }

        /// <summary>
        /// The start index goes into Dips[10] to Dips[13] with the lowest bit at 13. For example,
        /// index 3 (0011) sets 13 and 12 and clears 11 and 10. Indexes above 15 lose their higher
        /// bits.
        /// </summary>
        private void ConfigTemperature(List<int> temperatures)
        {
            #region Test measurement starting temperature
            var temp = AvalibleTemperatureStart;
            // When temperatures[0] is not in the list, IndexOf returns -1, whose bits are all set,
            // and every start switch turns on.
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
            // The end index uses Dips[14] to Dips[19], lowest bit at 19, so it can hold indexes 0
            // to 63. For example, index 10 (001010) sets 18 and 16.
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
        /// Only an exact match with "none", "downscale", "50 Hz" or "&lt; 30 ms" leaves switches 6
        /// to 9 off. Null arguments throw NullReferenceException.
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
        /// With Dips[0] as the lowest bit, 2-, 3- and 4-wire give codes 1, 2 and 3. InputSensor is
        /// updated to match the selection.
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
                // A null or unknown string rebuilds Dips as twenty false values.
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Each channel owns three switches starting at 3 × channel, so channel 1 covers 3 to 5 and
        /// channel 2 covers 6 to 8, which overlaps the option switches. With Dips[i] as the lowest
        /// bit, the outputs in list order give 0, 1, 4, 5, 6 and 7.
        /// </summary>
        private void ConfigOutput(string selectedOutput, int channel)
        {
            int i = 3 * channel;
            switch (selectedOutput)
            {
                case "0...20 mA":
                    Dips[i] = Dips[i + 1] = Dips[i + 2] = false;
                    break;
                case "4...20 mA":
                    Dips[i + 1] = Dips[i + 2] = false;
                    Dips[i] = true;
                    break;
                case "0...10 V":
                    Dips[i + 2] = true;
                    Dips[i + 1] = Dips[i] = false;
                    break;
                case "2...10 V":
                    Dips[i] = Dips[i + 2] = true;
                    Dips[i + 1] = false;
                    break;
                case "0...5 V":
                    Dips[i + 1] = Dips[i + 2] = true;
                    Dips[i] = false;
                    break;
                case "1...5 V":
                    Dips[i] = Dips[i + 1] = Dips[i + 2] = true;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Any text containing "PT100" gives -200, 850 and 1. Null gives an empty list, and other
        /// text gives null.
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

            return null;
        }


        public override int GetActiveDips()
        {
            return Dips.Count;
        }

        /// <summary>
        /// The twenty entries cover the highest index, Dips[19], that ConfigTemperature writes.
        /// </summary>
        public override void InitializeDips()
        {
            Dips.Clear();
            for (int i = 0; i < 20; i++)
                Dips.Add(false);
        }

        /// <summary>
        /// Ranges are inclusive first and last switch indexes. Adding a key twice makes
        /// Dictionary.Add throw, so this is called only from the constructor.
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

        private void InitializeNotes()
        {
            Notes.Add("For \"Input Pt100\", the start and end temperature range is \"-200 and +850 °C\"");
        }

        #endregion
    }
}
