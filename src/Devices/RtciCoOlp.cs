/*
 * Describes a single-channel temperature transmitter that accepts RTD or thermocouple inputs and
 * maps every selection onto a 20-position Dips list. The five-argument CreateDipConfig writes the
 * four option switches at 6 to 9, encodes the start and end temperatures as binary list indexes at
 * 10 to 13 and 14 to 19, and then runs the input and output steps. GetTemperatureInfos supplies
 * per-sensor bounds, and ConfigTemperature looks temperatures up by value in
 * AvalibleTemperatureStart and AvalibleTemperatureEnd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices
{
    class RtciCoOlp : Act20M
    {
        internal RtciCoOlp()
        {
            this.Name           = "ACT20M-RTCI-CO-OLP";
            this.Channels       = 1;
            this.Description    = "Temperature converter, 2-/3-/4- wire RTD, Thermocouple, 2-way isolator";
            this.OrderNumber    = "Screw 1435590000";
            this.ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1435590000";
            this.DeviceDiagram  = Resources.ACT20M_RTCI_CO_OLP_S_;
            this.BlockDiagram   = Resources.Bild5;
            this.InputSensor    = Resources.SensorPT100_w2;
            this.OutputSensor   = Resources.OutputPassiv;


            SetInputItems();
            SetOutputItems();
            SetSpecialItems();
            SetAvalibleTemperaturesStart();
            SetAvalibleTemperaturesEnd();
            SetDipSwitchConfiguration();
            InitializeNotes();
        }

        public override String Name { get; set; }
        public override int Channels { get; set; }
        public override Bitmap BlockDiagram { get; set; }
        public override Bitmap DeviceDiagram { get; set; }
        public override Bitmap InputSensor { get; set; }
        public override Bitmap OutputSensor { get; set; }
        public override String Description { get; set; }
        public override String OrderNumber { get; set; }
        public override String ProductUriPath { get; set; }
        public override Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }

        /// <summary>
        /// The input step comes first, and its default branch calls the InitializeDips override
        /// below, which clears all 20 positions, so an unknown input also wipes the option and
        /// temperature bits already written by the five-argument form.
        /// </summary>
        public override List<bool> CreateDipConfig(String input, String outputCh1, String outputCh2)
        {
            ConfigInput(input);
            ConfigOutput(outputCh1, 1);

            if (!String.IsNullOrEmpty(outputCh2))
            {
                ConfigOutput(outputCh2, 2);
            }

            return Dips;
        }

        /// <summary>
        /// specialSelected needs four entries in option order (sensor error, output error level,
        /// noise, response) and temperatures needs two, start then end; fewer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override List<bool> CreateDipConfig(String input, String outputCh1, String outputCh2, List<String> specialSelected, List<int> temperatures)
        {
            ConfigSpecial(specialSelected[0], specialSelected[1], specialSelected[2], specialSelected[3]);
            ConfigTemperature(temperatures);
            return CreateDipConfig(input, outputCh1, outputCh2);
        }


        /// <summary>
        /// Rebuilds the list rather than resetting values in place, giving exactly 20 false entries
        /// for positions 0 to 19.
        /// </summary>
        public override void InitializeDips()
        {
            Dips.Clear();

            for (int i = 0; i < 20; i++)
            {
                Dips.Add(false);
            }
        }

        /// <summary>
        /// Reports the list length, which is 20 after InitializeDips.
        /// </summary>
        public override int GetActiveDips()
        {
            return Dips.Count;
        }

        /// <summary>
        /// Each option is one switch: the first listed choice clears it and any other string sets
        /// it, compared case-sensitively, so "enabled", "upscale", "60Hz" and "300 ms" all give
        /// true.
        /// </summary>
        private void ConfigSpecial(String sensorError, String outputError, string noise, string response)
        {
            if (sensorError.Equals("none"))
            {
                Dips[6] = false;
            }
            else
            {
                Dips[6] = true;
            }

            if (outputError.Equals("downscale"))
            {
                Dips[7] = false;
            }
            else
            {
                Dips[7] = true;
            }

            if (noise.Equals("50 Hz"))
            {
                Dips[8] = false;
            }
            else
            {
                Dips[8] = true;
            }

            if (response.Equals("< 30 ms"))
            {
                Dips[9] = false;
            }
            else
            {
                Dips[9] = true;
            }
        }

        private void SetSpecialItems()
        {
            List<String> items  = new List<string>{"none", "enabled"};
            AdditionalOption option = new AdditionalOption();

            option.Name  = "Sensor error detection";
            option.Items = items;
            AdditionalOptions.Add(option);

            items  = new List<string>{"downscale", "upscale"};
            option = new AdditionalOption();

            option.Name  = "Output error level";
            option.Items = items;
            AdditionalOptions.Add(option);

            items  = new List<string>{"50 Hz", "60Hz"};
            option = new AdditionalOption();

            option.Name  = "Noise suppression";
            option.Items = items;
            AdditionalOptions.Add(option);

            items  = new List<string>{"< 30 ms", "300 ms"};
            option = new AdditionalOption();

            option.Name  = "Response time";
            option.Items = items;
            AdditionalOptions.Add(option);
        }

        /// <summary>
        /// Substring checks run in the order PT100, TC J, TC K, so "TC K, ext. CJC" reaches the
        /// third branch and yields -180, 1372 and 1. Null returns an empty list but an unmatched
        /// string returns null, so callers must test for both. Each call builds a new list, and the
        /// first two values agree with the Notes text.
        /// </summary>
        public override List<int> GetTemperatureInfos(string selectedItem)
        {
            List<int> _tempInfo = new List<int>();

            if (selectedItem == null)
            {
                return _tempInfo;
            }

            if (selectedItem.Contains("PT100"))
            {
                _tempInfo.Add(-200);
                _tempInfo.Add(850);
                _tempInfo.Add(1);
                return _tempInfo;
            }
            
            if (selectedItem.Contains("TC J"))
            {
                _tempInfo.Add(-100);
                _tempInfo.Add(1200);
                _tempInfo.Add(1);
                return _tempInfo;
            }
            
            if (selectedItem.Contains("TC K"))
            {
                _tempInfo.Add(-180);
                _tempInfo.Add(1372);
                _tempInfo.Add(1);
                return _tempInfo;
            }

            return null;
        }

        /// <summary>
        /// Each temperature is looked up by value, and its list position, not the degrees, is
        /// written in binary with the most significant bit first: start index 5 (0101) sets
        /// positions 10 to 13 to false, true, false, true, and end index 37 (100101) sets 14 to 19
        /// to true, false, false, true, false, true. Only four bits are used for the start and six
        /// for the end, so larger indexes lose their high bits.
        /// </summary>
        private void ConfigTemperature(List<int> temperatures)
        {
            List<int> temp = AvalibleTemperatureStart;
            // IndexOf returns -1 for a missing value, and -1 has every bit set, so an unknown
            // start or end temperature turns all its switches on.
            int index      = temp.IndexOf(temperatures[0]);

            if ((index & 0x01) == 0)
            {
                Dips[13] = false;
            }
            else
            {
                Dips[13] = true;
            }

            if ((index & 0x02) == 0)
            {
                Dips[12] = false;
            }
            else
            {
                Dips[12] = true;
            }

            if ((index & 0x04) == 0)
            {
                Dips[11] = false;
            }
            else
            {
                Dips[11] = true;
            }

            if ((index & 0x08) == 0)
            {
                Dips[10] = false;
            }
            else
            {
                Dips[10] = true;
            }

            temp  = AvalibleTemperatureEnd;
            index = temp.IndexOf(temperatures[1]);

            if ((index & 0x01) == 0)
            {
                Dips[19] = false;
            }
            else
            {
                Dips[19] = true;
            }

            if ((index & 0x02) == 0)
            {
                Dips[18] = false;
            }
            else
            {
                Dips[18] = true;
            }

            if ((index & 0x04) == 0)
            {
                Dips[17] = false;
            }
            else
            {
                Dips[17] = true;
            }

            if ((index & 0x08) == 0)
            {
                Dips[16] = false;
            }
            else
            {
                Dips[16] = true;
            }

            if ((index & 0x10) == 0)
            {
                Dips[15] = false;
            }
            else
            {
                Dips[15] = true;
            }

            if ((index & 0x20) == 0)
            {
                Dips[14] = false;
            }
            else
            {
                Dips[14] = true;
            }
        }

        /// <summary>
        /// Each label must match a ConfigInput case exactly and contain the substring
        /// GetTemperatureInfos looks for.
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
            // The second entry is the inverted range; ConfigOutput matches both strings exactly.
            List<String> itemsCh1 = new List<String> {"4...20 mA", "20...4 mA"};
            OutputItems.Add(1, itemsCh1);
        }

        /// <summary>
        /// Passes this to the visitor so its Collector overload for this type is chosen.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Read with Dips[0] as the lowest bit, positions 0 to 2 count from 1 for PT100, 2 Wire up
        /// to 7 for TC K, ext. CJC in list order; for example TC J, int. CJC is 4, giving false,
        /// false, true. Each match also picks the matching wiring picture for InputSensor.
        /// </summary>
        private void ConfigInput(String selectInput)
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
                default:
                    InitializeDips();
                    break;
            }

        }

        /// <summary>
        /// Writes start at index itself rather than index + 1, so channel 1 covers 3 to 5 as the
        /// Output group says. Both matched ranges set position 3, and only 20...4 mA also sets
        /// position 4.
        /// </summary>
        private void ConfigOutput(String selectedOutput, int channel)
        {
            int index = 3 * channel;

            switch (selectedOutput)
            {               
                case "4...20 mA":
                    Dips[index] = true;
                    Dips[index + 1] = Dips[index + 2] = false;
                    break;
                case "20...4 mA":
                    Dips[index + 2] = false;
                    Dips[index] = Dips[index + 1] = true;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Positions 6 to 19 belong to the options and temperatures; the End Temperature group is
        /// six switches wide against four for the start.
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
        /// The notes repeat the bounds GetTemperatureInfos returns for each sensor family.
        /// </summary>
        private void InitializeNotes()
        {
            Notes.Add("For \"Input Pt100\", the start and end temperature range is \"-200 and +850 °C\"");
            Notes.Add("For \"Input TC J\", the start and end temperature range is \"-100 and +1200 °C\"");
            Notes.Add("For \"Input TC K\", the start and end temperature range is \"-180 and +1372 °C\"");
        }

    }
}
