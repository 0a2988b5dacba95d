/*
 * Describes a single-channel converter with four bipolar input ranges, six unipolar output ranges
 * and a bandwidth choice, all turned into states in the shared Dips list. The constructor fills
 * display data, the input and output lists, the Bandwidth option and the group map. The
 * five-argument CreateDipConfig sets position 0 from the bandwidth choice and then passes to the
 * three-argument form, which writes the input at 1 to 3 and channel 1 at 4 to 6.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACT20MExample.Properties;


namespace ACT20MExample.Devices
{
    class BaiAo : Act20M
    {
        internal BaiAo()
        {
            this.Name           = "ACT20M-BAI-AO";
            this.Channels       = 1;
            this.Description    = "Signal converter/insulator";
            this.OrderNumber    = "Screw 1375450000";
            this.ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1375450000";
            this.DeviceDiagram  = Resources.bai_ao;
            this.BlockDiagram   = Resources.one_channel_iu;
            this.InputSensor    = Resources.SensorActiv;
            this.OutputSensor   = Resources.OutputPassiv;

            
            SetInputItems();
            SetOutputItems();
            SetSpecialItems();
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


        public override void SetInputItems()
        {
            InputItems.Add("-20...20 mA");
            InputItems.Add("-10...10 mA");
            InputItems.Add("-10...10 V");
            InputItems.Add("-5...5 V");
        }

        public override void SetOutputItems()
        {
            List<String> itemsCh1 = new List<String>{ "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V" };
            // Only channel 1 gets a list, in line with Channels being 1.
            OutputItems.Add(1, itemsCh1);
        }

        /// <summary>
        /// Lets the visitor's Collector overload for this concrete type handle the device.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        /// <summary>
        /// Returns Dips itself; a non-empty outputCh2 would target positions 7 to 9.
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
        /// Throws if selectedSpecials is empty or its first entry is null; only an exact "10 Hz"
        /// sets position 0, and anything else clears it.
        /// </summary>
        public override List<bool> CreateDipConfig(String input, String outputCh1, String outputCh2, List<String> selectedSpecials, List<int> temperatures)
        {
            if (selectedSpecials[0].Equals("10 Hz"))
            {
                Dips[0] = true;
            }
            else
            {
                Dips[0] = false;
            }
            return CreateDipConfig(input, outputCh1, outputCh2);
        }

        private void SetSpecialItems()
        {
            // The first entry, 10 Hz, is the one that sets the switch; any other choice clears it.
            List<String> items = new List<string>{"10 Hz", "100 Hz"};
            AdditionalOption option = new AdditionalOption();

            option.Name  = "Bandwidth";
            option.Items = items;

            AdditionalOptions.Add(option);
        }

        /// <summary>
        /// Dips[0] is left alone here because it belongs to the bandwidth option. Current ranges
        /// set positions 1 and 2, and the half ranges -10...10 mA and -5...5 V set position 3.
        /// </summary>
        private void ConfigInput(String selectInput)
        {
            switch (selectInput)
            {
                case "-20...20 mA":
                    Dips[1] = Dips[2] = true;
                    Dips[3] = false;
                    break;
                case "-10...10 mA":
                    Dips[1] = Dips[2] = Dips[3] = true;
                    break;
                case "-10...10 V":
                    Dips[1] = Dips[2] = Dips[3] = false;
                    break;
                case "-5...5 V":
                    Dips[1] = Dips[2] = false;
                    Dips[3] = true;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        /// <summary>
        /// For channel 1 index is 3, so the range lands on 4 to 6; the second position marks offset
        /// ranges, for example 4...20 mA gives false, true, false.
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
                    Dips[index + 2] = true;
                    Dips[index + 1] = Dips[index + 3] = false;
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
            // Group bounds are inclusive and match the positions the Config methods write.
            DipSwitchConfiguration.Add("Bandwidth", new Tuple<int, int>(0, 0));
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(1, 3));
            DipSwitchConfiguration.Add("Output", new Tuple<int, int>(4, 6));
        }
    }   
}
