/*
 * Describes a single-channel converter with six input and six output ranges, mapping the chosen
 * labels onto switch states in the shared Dips list. The constructor fills the display fields, the
 * option lists and the map of switch groups. CreateDipConfig applies the input range, then channel
 * 1 and, when given, channel 2, and hands back Dips itself. Nothing here changes InputSensor after
 * construction, and switch position 0 is never written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices
{
    class AiAoE : Act20M
    {
        internal AiAoE()
        {
            this.Name           = "ACT20M-AI-AO-E";
            this.Channels       = 1;
            this.Description    = "Signal converter/insulator";
            this.OrderNumber    = "Screw 1176010000";
            this.ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1176010000";
            this.DeviceDiagram  = Resources.ai_ao_e;
            this.BlockDiagram   = Resources.one_channel_iu;
            this.InputSensor    = Resources.SensorActiv;
            this.OutputSensor   = Resources.OutputPassiv;


            // The setters append to collections that must already exist; DipSwitchConfiguration is
            // redeclared here and never assigned, so it has to be set through the property before
            // this body.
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
        /// Labels are matched exactly in ConfigInput, so the spelling here and there must agree.
        /// </summary>
        public override void SetInputItems()
        {
            InputItems.Add("0...20 mA");
            InputItems.Add("4...20 mA");
            InputItems.Add("0...10 V");
            InputItems.Add("2...10 V");
            InputItems.Add("0...5 V");
            InputItems.Add("1...5 V");
        }

        public override void SetOutputItems()
        {
            List<String> itemsCh1 = new List<String>{ "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V" };
            OutputItems.Add(1, itemsCh1);
        }

        /// <summary>
        /// Hands this to the visitor so overload resolution sees the concrete type.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Returns the Dips list object, not a copy, so a later call on the same device changes a
        /// list the caller already holds.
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
        /// Only positions 1 to 3 are written, matching the Input group (1, 3); Dips[0] keeps
        /// whatever it held. The first position marks volt ranges, the second offset ranges, the
        /// third 5 V ranges, so 2...10 V gives true, true, false. Unknown or null labels call
        /// InitializeDips.
        /// </summary>
        private void ConfigInput(String selectInput)
        {
            switch (selectInput)
            {
                case "0...20 mA":
                    Dips[1] = Dips[2] = Dips[3] = false;
                    break;
                case "4...20 mA":
                    Dips[1] = Dips[3] = false;
                    Dips[2] = true;
                    break;
                case "0...10 V":
                    Dips[1] = true;
                    Dips[2] = Dips[3] = false;
                    break;
                case "2...10 V":
                    Dips[1] = Dips[2] = true;
                    Dips[3] = false;
                    break;
                case "0...5 V":
                    Dips[2] = false;
                    Dips[1] = Dips[3] = true;
                    break;
                case "1...5 V":
                    Dips[1] = Dips[2] = Dips[3] = true;
                    break;
                default:
                    InitializeDips();
                    break;

            }
        }

        private void ConfigOutput(String selectedOutput, int channel)
        {
            // Channel 1 starts at index 3 and writes 4 to 6; channel 2 would start at 6 and write
            // 7 to 9.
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

        private void SetDipSwitchConfiguration()
        {
            // Input begins at 1 because ConfigInput never sets position 0; bounds are inclusive.
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(1, 3));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(4, 6));
        }
    }   
}
