/*
 * Describes a single-channel converter whose input and output ranges are picked from string labels
 * and written as switch states into the shared Dips list. The constructor fills the display
 * fields, then the option lists and the map that groups switch positions by name. CreateDipConfig
 * writes the input pattern first, then one output pattern per channel, and returns Dips itself, so
 * callers see later changes to that same list. ConfigInput also swaps InputSensor between the
 * active and loop-powered pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices
{
    class AiAo : Act20M
    {
        internal AiAo()
        {
            this.Name           = "ACT20M-AI-AO";
            this.Channels       = 1;
            this.Description    = "Signal converter/insulator";
            this.OrderNumber    = "Screw 1176000000";
            this.ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1176000000";
            this.DeviceDiagram  = Resources.ai_ao;
            this.BlockDiagram   = Resources.one_channel_iu;
            this.InputSensor    = Resources.SensorActiv;
            this.OutputSensor   = Resources.OutputPassiv;


            // These setters add to InputItems, OutputItems and DipSwitchConfiguration, so each
            // must already hold a collection at this point; DipSwitchConfiguration is overridden
            // with its own backing field and never assigned in this class, so it has to be set
            // through the property before this body runs.
            SetInputItems();
            SetOutputItems();
            SetDipSwitchConfiguration();
        }

        public override String Name { get; set; }
        public override int Channels { get; set; }
        public override Bitmap BlockDiagram { get; set; }
        public override Bitmap OutputSensor { get; set; }
        public override Bitmap InputSensor { get; set; }
        public override Bitmap DeviceDiagram { get; set; }
        public override String Description { get; set; }
        public override String OrderNumber { get; set; }
        public override String ProductUriPath { get; set; }
        public override Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }


        /// <summary>
        /// Each label must equal a case string in ConfigInput exactly, or selecting it ends in the
        /// default branch.
        /// </summary>
        public override void SetInputItems()
        {
            InputItems.Add("0...20 mA");
            InputItems.Add("4...20 mA");
            InputItems.Add("0...10 V");
            InputItems.Add("2...10 V");
            InputItems.Add("0...5 V");
            InputItems.Add("1...5 V");
            InputItems.Add("0...20 mA Loop");
            InputItems.Add("4...20 mA Loop");
        }

        public override void SetOutputItems()
        {
            List<String> itemsCh1 = new List<String>{ "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V" };
            OutputItems.Add(1, itemsCh1);
        }

        /// <summary>
        /// Passing this with its static type picks the Collector overload for this class on the
        /// visitor side.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Null or empty outputCh2 skips channel 2. The input step runs first, so an unmatched
        /// input's InitializeDips happens before any output positions are written.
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
        /// Positions 1 to 3 hold the range in the same patterns ConfigOutput uses: the first is set
        /// for volt ranges, the second for the offset ranges 4...20 mA, 2...10 V and 1...5 V, the
        /// third for 5 V ranges. Position 0 is set only for Loop labels, so 4...20 mA Loop gives
        /// true, false, true, false. Null or unknown labels call InitializeDips and keep the
        /// current InputSensor.
        /// </summary>
        private void ConfigInput(String selectInput)
        {
            switch (selectInput)
            {
                case "0...20 mA":
                    Dips[0] = Dips[1] = Dips[2] = Dips[3] = false;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "4...20 mA":
                    Dips[0] = Dips[1] = Dips[3] = false;
                    Dips[2] = true;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "0...10 V":
                    Dips[1] = true;
                    Dips[0] = Dips[2] = Dips[3] = false;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "2...10 V":
                    Dips[1] = Dips[2] = true;
                    Dips[0] = Dips[3] = false;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "0...5 V":
                    Dips[0] = Dips[2] = false;
                    Dips[1] = Dips[3] = true;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "1...5 V":
                    Dips[1] = Dips[2] = Dips[3] = true;
                    Dips[0] = false;
                    InputSensor = Resources.SensorActiv;
                    break;
                case "0...20 mA Loop":
                    Dips[0] = true;
                    Dips[1] = Dips[2] = Dips[3] = false;
                    InputSensor = Resources.SensorPassiv;
                    break;
                case "4...20 mA Loop":
                    Dips[0] = Dips[2] = true;
                    Dips[1] = Dips[3] = false;
                    InputSensor = Resources.SensorPassiv;
                    break;
                default:
                    InitializeDips();
                    break;

            }
        }

        /// <summary>
        /// Channel n writes positions 3n+1 to 3n+3, so channel 1 lands on 4 to 6 as the Output
        /// entry says and channel 2 on 7 to 9.
        /// </summary>
        private void ConfigOutput(String selectedOutput, int channel)
        {
            int index = 3 * channel;

            switch (selectedOutput)
            {
                case "0...20 mA":
                    Dips[index + 1] = Dips[index + 2] = Dips[index + 3] = false;
                    break;
                case "4...20 mA":
                    Dips[index + 1] = Dips[index + 3] = false;
                    Dips[index + 2] = true;
                    break;
                case "0...10 V":
                    Dips[index + 1] = true;
                    Dips[index + 2] = Dips[index + 3] = false;
                    break;
                case "2...10 V":
                    Dips[index + 1] = Dips[index + 2] = true;
                    Dips[index + 3] = false;
                    break;
                case "0...5 V":
                    Dips[index + 1] = Dips[index + 3] = true;
                    Dips[index + 2] = false;
                    break;
                case "1...5 V":
                    Dips[index + 1] = Dips[index + 2] = Dips[index + 3] = true;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// Tuples give the first and last switch of a group, both inclusive; Input covers the four
        /// positions ConfigInput writes.
        /// </summary>
        private void SetDipSwitchConfiguration()
        {
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(0, 3));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(4, 6));
        }
    }   
}
