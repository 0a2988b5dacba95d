/*
 * Describes a non-isolated thermocouple converter with one output as an Act20M subclass, and maps
 * chosen input, output, option and temperature strings onto 20 DIP switch states. The constructor
 * sets the catalogue data and images and then builds the selectable lists and the
 * setting-to-switch-range map. A full configuration goes through CreateDipConfig, which writes the
 * options, temperatures, input and output into the shared Dips list in that order and returns it.
 * Dips must already contain 20 entries before any writer runs.
 */
using System;
using System.Collections.Generic;

namespace ACT20MExample.Devices {
    class TciAoE : Act20M {
        internal TciAoE() {

            Name = "ACT20M-TCI-AO-E";
            Channels = 1;
            Description = "Temperature converter, Thermocouple, Without isolation";

            OrderNumber = "Screw 1375500000";
            ProductUriPath = "http://catalog.example/catalog/Start.do?localeId=en&ObjectID=1375500000";

            DeviceDiagram = ACT20MExample.Properties.Resources.ACT20M_TCI_AO_E_S_;
            BlockDiagram = ACT20MExample.Properties.Resources.Block_10;
            InputSensor = ACT20MExample.Properties.Resources.SensorTC;
            OutputSensor = ACT20MExample.Properties.Resources.OutputPassiv;

            // ConfigInput, ConfigOutput and ConfigSpecial compare against these exact strings, so
            // both sides must change together.
            SetInputItems();
            SetOutputItems();
            SetSpecialItems();

            // Must run before configuration, since ConfigTemperature looks selections up by
            // position in these start and end lists.
            SetAvalibleTemperaturesStart();
            SetAvalibleTemperaturesEnd();

            SetDipSwitchConfiguration();
            InitializeNotes();
        }

        public override string Name { get; set; }
        public override int Channels { get; set; }
        public override System.Drawing.Bitmap BlockDiagram { get; set; }
        public override System.Drawing.Bitmap OutputSensor { get; set; }
        public override System.Drawing.Bitmap InputSensor { get; set; }
        public override System.Drawing.Bitmap DeviceDiagram { get; set; }
        public override string Description { get; set; }
        public override string OrderNumber { get; set; }
        public override string ProductUriPath { get; set; }

        /// <summary>
        /// Each entry gives the inclusive first and last switch index for a setting; together they
        /// span 0–19 once each.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }

        /// <summary>
        /// J or K thermocouple crossed with int. or ext. CJC; ConfigInput gives each choice its own
        /// switch.
        /// </summary>
        public override void SetInputItems() {
            InputItems.Add("TC J, int. CJC");
            InputItems.Add("TC K, int. CJC");
            InputItems.Add("TC J, ext. CJC");
            InputItems.Add("TC K, ext. CJC");

        }

        public override void SetOutputItems() {
            List<string> temp = new List<string> { "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V" };
            // Stored under channel 1, which ConfigOutput maps to switches 3–5.
            OutputItems.Add(1, temp);
        }

        /// <summary>
        /// Positions 0–3 of specialSelected and switches 6–9 follow this order. Selecting the first
        /// item of a pair clears the switch, and anything else sets it.
        /// </summary>
        private void SetSpecialItems() {
            List<string> temp = new List<string> { "none", "enabled" };
            AdditionalOptions.Add(new AdditionalOption { Name = "Sensor error detection", Items = temp });

            temp = new List<string> { "downscale", "upscale" };
            AdditionalOptions.Add(new AdditionalOption { Name = "Output error level", Items = temp });

            //Noise suppression
            temp = new List<string> { "50 Hz", "60Hz" };
            AdditionalOptions.Add(new AdditionalOption { Name = "Noise suppression", Items = temp });

            //Response time;
            temp = new List<string> { "< 30 ms", "300 ms" };
            AdditionalOptions.Add(new AdditionalOption { Name = "Response time", Items = temp });
        }

        /// <summary>
        /// Lets the visitor's Collector receive this object typed as its concrete class.
        /// </summary>
        public override void Accept(IDevice dev) {
            dev.Collector(this);
        }

        /// <summary>
        /// The second output is skipped when outputCh2 is null or empty. An unknown input or output
        /// string resets the whole list, losing bits already set during this call.
        /// </summary>
        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2) {
            ConfigInput(input);
            ConfigOutput(outputCh1, 1);

            if (!String.IsNullOrEmpty(outputCh2)) {
                ConfigOutput(outputCh2, 2);
            }

            return Dips;
        }

        /// <summary>
        /// Indexing throws unless specialSelected has four entries and temperatures two. Because
        /// the option and temperature bits are written first, a reset in the later input or output
        /// step erases them.
        /// </summary>
        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2, List<string> specialSelected, List<int> temperatures) {
            ConfigSpecial(specialSelected[0], specialSelected[1], specialSelected[2], specialSelected[3]);
            ConfigTemperature(temperatures);


            return CreateDipConfig(input, outputCh1, outputCh2);
        }

        /// <summary>
        /// Encodes list positions in binary, least significant bit on the highest switch. The start
        /// uses 10–13, so position 3 sets 13 and 12. The end uses 14–19, so position 10 (001010)
        /// sets 18 and 16.
        /// </summary>
        private void ConfigTemperature(List<int> temperatures) {
            List<int> temps = AvalibleTemperatureStart;

            // Only four bits are stored, so positions above 15 lose their high bits. A temperature
            // not in the list gives -1 and turns all of 10–13 on.
            int index = temps.IndexOf(temperatures[0]);

            if ((0x01 & index) == 0) {
                Dips[13] = false;
            }
            else {
                Dips[13] = true;
            }

            if ((0x02 & index) == 0) {
                Dips[12] = false;
            }
            else {
                Dips[12] = true;
            }

            if ((0x04 & index) == 0) {
                Dips[11] = false;
            }
            else {
                Dips[11] = true;
            }

            if ((0x08 & index) == 0) {
                Dips[10] = false;
            }
            else {
                Dips[10] = true;
            }

            temps = AvalibleTemperatureEnd;

            // With six bits the end position can reach 63. A missing value yields -1 and sets all
            // of 14–19.
            index = temps.IndexOf(temperatures[1]);

            if ((0x01 & index) == 0) {
                Dips[19] = false;
            }
            else {
                Dips[19] = true;
            }

            if ((0x02 & index) == 0) {
                Dips[18] = false;
            }
            else {
                Dips[18] = true;
            }

            if ((0x04 & index) == 0) {
                Dips[17] = false;
            }
            else {
                Dips[17] = true;
            }

            if ((0x08 & index) == 0) {
                Dips[16] = false;
            }
            else {
                Dips[16] = true;
            }

            if ((0x10 & index) == 0) {
                Dips[15] = false;
            }
            else {
                Dips[15] = true;
            }

            if ((0x20 & index) == 0) {
                Dips[14] = false;
            }
            else {
                Dips[14] = true;
            }
        }

        /// <summary>
        /// A null argument throws from Equals, and any value other than the first item sets its
        /// switch.
        /// </summary>
        private void ConfigSpecial(string sensorError, string outputError, string noise, string response) {
            if (sensorError.Equals("none")) {
                Dips[6] = false;
            }
            else {
                Dips[6] = true;
            }

            if (outputError.Equals("downscale")) {
                Dips[7] = false;
            }
            else {
                Dips[7] = true;
            }

            if (noise.Equals("50 Hz")) {
                Dips[8] = false;
            }
            else {
                Dips[8] = true;
            }

            if (response.Equals("< 30 ms")) {
                Dips[9] = false;
            }
            else {
                Dips[9] = true;
            }
        }

        /// <summary>
        /// Switch 2 is on for all four inputs, switch 0 marks K and switch 1 marks ext. CJC. For
        /// example, "TC K, int. CJC" gives on, off, on. External CJC also selects the alternate
        /// sensor image.
        /// </summary>
        private void ConfigInput(string selectInput) {
            switch (selectInput) {
                case "TC J, int. CJC":
                    Dips[1] = Dips[0] = false;
                    Dips[2] = true;
                    InputSensor = ACT20MExample.Properties.Resources.SensorTC;
                    break;
                case "TC K, int. CJC":
                    Dips[1] = false;
                    Dips[0] = Dips[2] = true;
                    InputSensor = ACT20MExample.Properties.Resources.SensorTC;
                    break;
                case "TC J, ext. CJC":
                    Dips[0] = false;
                    Dips[1] = Dips[2] = true;
                    InputSensor = ACT20MExample.Properties.Resources.SensorTC_CJC;
                    break;
                case "TC K, ext. CJC":
                    Dips[1] = Dips[2] = Dips[0] = true;
                    InputSensor = ACT20MExample.Properties.Resources.SensorTC_CJC;
                    break;
                default:
                    // Resets all 20 switches.
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Switches 3n to 3n+2 belong to channel n. The lowest is on for 4...20 mA, 2...10 V and
        /// 1...5 V. The upper pair reads off-off for current, off-on for 10 V and on-on for 5 V.
        /// </summary>
        private void ConfigOutput(string selectedOutput, int channel) {
            switch (selectedOutput) {
                case "0...20 mA":
                    Dips[0 + 3 * channel] = Dips[1 + 3 * channel] = Dips[2 + 3 * channel] = false;
                    break;
                case "4...20 mA":
                    Dips[1 + 3 * channel] = Dips[2 + 3 * channel] = false;
                    Dips[0 + 3 * channel] = true;
                    break;
                case "0...10 V":
                    Dips[2 + 3 * channel] = true;
                    Dips[1 + 3 * channel] = Dips[0 + 3 * channel] = false;
                    break;
                case "2...10 V":
                    Dips[0 + 3 * channel] = Dips[2 + 3 * channel] = true;
                    Dips[1 + 3 * channel] = false;
                    break;
                case "0...5 V":
                    Dips[1 + 3 * channel] = Dips[2 + 3 * channel] = true;
                    Dips[0 + 3 * channel] = false;
                    break;
                case "1...5 V":
                    Dips[0 + 3 * channel] = Dips[1 + 3 * channel] = Dips[2 + 3 * channel] = true;
                    break;
                default:
                    // This reset also erases the input bits set just before.
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Substring checks on "TC J" and "TC K" yield start, end and a third value of 1 for every
        /// listed input. Null input yields an empty list, while an unmatched string yields null.
        /// </summary>
        public override List<int> GetTemperatureInfos(string selectedItem) {

            List<int> info = new List<int>();

            if (selectedItem == null) {
                return info;
            }

            if (selectedItem.Contains("TC J")) {
                info.Add(-100);
                info.Add(1200);
                info.Add(1);
                return info;
            }
            else if (selectedItem.Contains("TC K")) {
                info.Add(-180);
                info.Add(1372);
                info.Add(1);
                return info;
            }

            return null;
        }

        /// <summary>
        /// Equals 20 only after InitializeDips has run.
        /// </summary>
        public override int GetActiveDips() {
            return Dips.Count;
        }

        /// <summary>
        /// Clearing first keeps the list at exactly 20 entries however often this runs.
        /// </summary>
        public override void InitializeDips() {
            Dips.Clear();

            for (int i = 0; i < 20; i++) {
                Dips.Add(false);
            }
        }

        /// <summary>
        /// A second call would throw, because Dictionary.Add rejects existing keys.
        /// </summary>
        private void SetDipSwitchConfiguration() {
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
        /// Keep these texts in step with the limits in GetTemperatureInfos.
        /// </summary>
        private void InitializeNotes() {
            Notes.Add("For \"Input TC J\", the start and end temperature range is \"-100 and +1200 °C\"");
            Notes.Add("For \"Input TC K\", the start and end temperature range is \"-180 and +1372 °C\"");
        }
    }
}
