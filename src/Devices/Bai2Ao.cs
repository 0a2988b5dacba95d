/*
 * Describes a two-channel converter that takes bipolar inputs and drives two outputs whose ranges
 * include bipolar currents, by writing switch states into Dips. The bandwidth option sits at
 * position 0, the input range at 1 to 3 and the two outputs at 4 to 6 and 7 to 9. The
 * five-argument CreateDipConfig sets the bandwidth and then defers to the three-argument form,
 * which runs the input, channel 1 and then channel 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACT20MExample.Properties;

namespace ACT20MExample.Devices
{
    class Bai2Ao : Act20M
    {
        internal Bai2Ao()
        {
            this.Name           = "ACT20M-BAI-2AO";
            this.Channels       = 2;
            this.Description    = "Signal converter/insulator, Signal distributor";
            this.OrderNumber    = "Screw 1375470000";
            this.ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1375470000";
            this.DeviceDiagram  = Resources.bai_2ao;
            this.BlockDiagram   = Resources.two_channel_iu;
            this.InputSensor    = Resources.SensorActiv2;
            this.OutputSensor    = Resources.OutputPassiv;


            SetInputItems();
            SetOutputItems();
            // Adds the Bandwidth option whose entries the five-argument CreateDipConfig compares
            // against.
            SetSpecialItems();
            SetDipSwitchConfiguration();
            InitializeNotes();
        }

        public override String Name { get; set; }
        public override int Channels { get; set; }
        public override Bitmap BlockDiagram { get; set; }
        public override Bitmap DeviceDiagram { get; set; }
        public override Bitmap OutputSensor { get; set; }
        public override Bitmap InputSensor { get; set; }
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
            List<String> itemsCh1 = new List<String>{ "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V", "-20...20 mA", "-10...10 mA" };
            OutputItems.Add(1, itemsCh1);
            // Both channels receive the same list object, so changing one channel's entries
            // changes the other's.
            OutputItems.Add(2, itemsCh1);
        }

        /// <summary>
        /// Gives the visitor this with its concrete type.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        public override List<bool> CreateDipConfig(String input, String outputCh1, String outputCh2)
        {
            ConfigInput(input);
            ConfigOutput(outputCh1, 1);

            // Null or empty outputCh2 leaves positions 7 to 9 untouched.
            if (!String.IsNullOrEmpty(outputCh2))
            {
                ConfigOutput(outputCh2, 2);
            }

            return Dips;
        }

        /// <summary>
        /// selectedSpecials must have a non-null first entry; exactly "10 Hz" sets Dips[0] and any
        /// other value, such as "100 Hz", clears it. Dips[0] is written before the input and output
        /// steps, which may still reach InitializeDips.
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
            List<String> items = new List<string>{"10 Hz", "100 Hz"};
            AdditionalOption option = new AdditionalOption();

            option.Name  = "Bandwidth";
            option.Items = items;

            AdditionalOptions.Add(option);
        }

        /// <summary>
        /// Positions 1 and 2 are set for the current ranges and clear for the volt ranges, and
        /// position 3 marks the half-size ranges, so -10...10 mA gives true, true, true and
        /// -10...10 V gives false, false, false.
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
        /// index is 3 for channel 1 and 6 for channel 2, so writes go to 4 to 6 or 7 to 9. The two
        /// bipolar current ranges clear the first position and set the third, with the second set
        /// only for -10...10 mA.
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
                case "-20...20 mA":
                    Dips[index + 3] = true;
                    Dips[index + 1] = Dips[index + 2] = false;
                    break;
                case "-10...10 mA":
                    Dips[index + 2] = Dips[index + 3] = true;
                    Dips[index + 1] = false;
                    break;
                default:
                    InitializeDips();
                    break;
            }
        }

        private void SetDipSwitchConfiguration()
        {
            // Bandwidth occupies a single switch, shown by equal first and last positions.
            DipSwitchConfiguration.Add("Bandwidth", new Tuple<int, int>(0, 0));
            DipSwitchConfiguration.Add("Input", new Tuple<int, int>(1, 3));
            DipSwitchConfiguration.Add("Output Ch1", new Tuple<int, int>(4, 6));
            DipSwitchConfiguration.Add("Output Ch2", new Tuple<int, int>(7, 9));
        }

        private void InitializeNotes()
        {
            // Text only: the shown code still configures channel 2 whenever outputCh2 is
            // non-empty, whatever channel 1 holds.
            Notes.Add("\"Output Ch2\" is not active when \"Ouput Ch1\" has any of the following values : \"-10...10 mA, -20...20 mA\"");
        }
    }   
}
