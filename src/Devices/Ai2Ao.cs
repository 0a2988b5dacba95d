/*
 * Describes a two-channel signal converter model and turns range choices into DIP switch states.
 * The constructor sets text, images and channel count, then registers the selectable input and
 * output ranges and the switch index span of each block. CreateDipConfig takes one input range and
 * one or two output ranges and writes the matching bits into the inherited Dips list: input at
 * positions 0 to 3, and channel outputs at 4 to 6 and 7 to 9. It also swaps the input sensor image
 * between the active and loop-powered pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACT20MExample.Properties;


namespace ACT20MExample.Devices
{
    class Ai2Ao : Act20M
    {

        internal Ai2Ao()
        {
            Name = "ACT20M-AI-2AO";
            Description = "Signal converter/insulator, Signal distributor";
            OrderNumber = "Screw 1176020000";
            ProductUriPath = "http://catalog.vendor.example/catalog/Start.do?localeId=en&ObjectID=1176020000";
           
            Channels = 2;
            DeviceDiagram = Resources.ai_2ao;
            BlockDiagram = Resources.two_channel_iu;
            InputSensor = Resources.SensorActiv2;
            OutputSensor = Resources.OutputPassiv;
            // The range strings added here are the same literals that the switch statements in
            // ConfigInput and ConfigOutput match on, so changing one side without the other sends
            // that choice to the default branch.
            SetInputItems();
            SetOutputItems();
            SetDipSwitchConfiguration();
        }

        public override string Name { get; set; }
        public override int Channels { get; set; }

        public override Bitmap BlockDiagram { get; set; }

        public override Bitmap DeviceDiagram { get; set; }
        public override Bitmap OutputSensor { get; set; }
        public override Bitmap InputSensor { get; set; }

        public override string Description { get; set; }
        public override string OrderNumber { get; set; }
        public override string ProductUriPath { get; set; }
        public override Dictionary<string, Tuple<int, int>> DipSwitchConfiguration { get; set; }

        public override void SetInputItems()
        {
            this.InputItems.Add("0...20 mA");
            this.InputItems.Add("4...20 mA");
            this.InputItems.Add("0...10 V");
            this.InputItems.Add("2...10 V");
            this.InputItems.Add("0...5 V");
            this.InputItems.Add("1...5 V");
            this.InputItems.Add("0...20 mA Loop");
            this.InputItems.Add("4...20 mA Loop");

         
        }

        public override void SetOutputItems()
        {
            // Both channels get the same list instance, so a change made through one key shows
            // through the other; keys 1 and 2 are the channel numbers later passed to
            // ConfigOutput.
            var tmpOutputs = new List<string> { "0...20 mA", "4...20 mA", "0...10 V", "2...10 V", "0...5 V", "1...5 V" };
            this.OutputItems.Add(1,tmpOutputs);
            this.OutputItems.Add(2,tmpOutputs);
        }

      
     
        /// <summary>
        /// Passes this object to the visitor's Collector method with the static type Ai2Ao.
        /// </summary>
        public override void Accept(IDevice dev)
        {
            dev.Collector(this);
        }

        public override List<bool> CreateDipConfig(string input, string outputCh1, string outputCh2)
        {
            // Input bits are written first; when outputCh2 is null or empty, positions 7 to 9 keep
            // whatever values Dips already held.
            ConfigInput(input);
            ConfigOutput(outputCh1,1);
            if (!string.IsNullOrEmpty(outputCh2))
            {
                ConfigOutput(outputCh2,2);
            }
            return Dips;
        }

        private void ConfigInput(string selectInput)
        {
            // Each case sets all four input switches, so no bit from an earlier selection
            // survives; for example 4...20 mA yields false, false, true, false, as the 0010
            // comment shows. Only the two Loop cases set position 0 and select the passive sensor
            // image.
            switch (selectInput)
            {
                case"0...20 mA":
                    //0000 AAeus 
                    Dips[0]=Dips[1]=Dips[2]=Dips[3]=false;
                    InputSensor = Resources.SensorActiv2;
                    break;
                case "4...20 mA":
                      //0010 Aaeus
                    Dips[0] =Dips[1] = Dips[3]=false;
                    Dips[2]=true;
                    InputSensor = Resources.SensorActiv2;
                    break;
                case "0...10 V":
                     //0100 aAeus
                     Dips[1]=true;
                    Dips[0] =Dips[2] = Dips[3]=false;
                    InputSensor = Resources.SensorActiv2;
                    break;
                case"2...10 V":
                     //0110 aaeus
                    Dips[1]=Dips[2]=true;
                    Dips[0]=Dips[3]=false; 
                    InputSensor = Resources.SensorActiv2;
                    break;
                case"0...5 V":
                     //0101 aAeUs
                  Dips[0]=Dips[2]=false;
                    Dips[1]=Dips[3]=true; 
                    InputSensor = Resources.SensorActiv2;
                    break;
                case"1...5 V":
                    //0111 aaeUs
                    Dips[1]=Dips[2]=Dips[3]=true;
                    Dips[0]=false;
                    InputSensor = Resources.SensorActiv2;
                    break;

                case "0...20 mA Loop":
                    //1000 AAEus
                    Dips[0] = true;
                    Dips[1] = Dips[2] = Dips[3] = false;
                    InputSensor = Resources.SensorPassiv2;
                    break;

                case "4...20 mA Loop":
                    //1010 Aaeus
                    Dips[0] = Dips[2] = true;
                    Dips[1] = Dips[3] = false;
                    InputSensor = Resources.SensorPassiv2;
                    break;
                // An unrecognised range string goes to InitializeDips instead of leaving the input
                // bits partly set.
                default:
                    InitializeDips();
                    break;
            }
        }
        private void ConfigOutput(string selectedOutput,int channel)
        {
            // Channel 1 gives an offset of 3, so bits 4, 5 and 6 are written; channel 2 gives 6,
            // so bits 7, 8 and 9. These match the Output Ch1 and Ch2 spans. Index offset+0 is
            // never written, because it belongs to the previous block.
            var dipCorrection = 3 * channel; //to get right startpoint
            switch (selectedOutput)
            {
                case"0...20 mA":
                    //0000 AAeus 
                     Dips[dipCorrection + 1]=Dips[dipCorrection + 2]=Dips[dipCorrection + 3]=false;
                    break;
                case "4...20 mA":
                    //0010 Aaeus
                    Dips[dipCorrection + 1]=Dips[dipCorrection + 3]=false;
                    Dips[dipCorrection + 2]=true;

                    break;
                case "0...10 V":
                    //0100 aAeus
                    Dips[dipCorrection + 1] = true;
                    Dips[dipCorrection + 2]=Dips[dipCorrection + 3]=false;

                    break;
                case"2...10 V":
                    //0110 aaeus
                    Dips[dipCorrection + 1] = Dips[dipCorrection + 2] = true;
                    Dips[dipCorrection + 3]=false;
                    break;
                case"0...5 V":
                    //0101 aAeUs
                    Dips[dipCorrection + 1]=Dips[dipCorrection + 3]=true;
                    Dips[dipCorrection + 2]=false;

                    break;
                case"1...5 V":
                    //0111 aaeUs
                    Dips[dipCorrection + 1]=Dips[dipCorrection + 2]=Dips[dipCorrection + 3]=true;

                    break;
                // Any range not listed here, including the Loop ranges that only inputs offer,
                // goes to InitializeDips.
                default:
                    InitializeDips();
                    break;
            }
        }

        private void SetDipSwitchConfiguration()
        {
            // Each tuple holds the first and last switch index of a block, both inclusive: the
            // input uses four switches and each output uses three.
            DipSwitchConfiguration.Add("Input",new Tuple<int, int>(0,3));
            DipSwitchConfiguration.Add("Output Ch1", new Tuple<int, int>(4, 6));
            DipSwitchConfiguration.Add("Output Ch2", new Tuple<int, int>(7, 9));
        }
    
    }
}
