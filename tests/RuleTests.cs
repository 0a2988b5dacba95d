/*
 * Checks the device rules the jobs rest on, mostly on device objects alone and a few through a
 * tool form. They cover switch patterns from parameter choices, the pictures that follow them,
 * Fahrenheit against Celsius, the bank split of the switch tables, repeated printing and
 * cancelling a save. Switch states are compared as strings built by Pattern.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ACT20MExample.Devices;
using ACT20MExample.Devices.Act20p;
using ACT20MExample.Printing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace ACT20MExample.Tests
{
    /// <summary>
    /// The rules the jobs rest on: switch patterns and pictures, temperature units, the export's
    /// bank split, printing and the save dialog's Cancel.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// One character per switch in order, '1' for on and '0' for off; e.g. on, off, on gives
        /// "101".
        /// </summary>
        private static string Pattern(IEnumerable<bool> switches)
        {
            return new string(switches.Select(s => s ? '1' : '0').ToArray());
        }

        [Fact]
        public void Act20mInputSwitches_AgreeBetweenTheSingleAndDualOutputConverters()
        {
            var single = new AiAo();
            var dual = new Ai2Ao();
            foreach (var input in single.InputItems)
            {
                // The first four switches carry the input, and the single-output converter gets
                // null for the output it lacks.
                var singlePattern = Pattern(single.CreateDipConfig(input, "0...20 mA", null).Take(4));
                Assert.Equal(Pattern(dual.CreateDipConfig(input, "0...20 mA", "0...20 mA").Take(4)), singlePattern);
                // The first switch is on exactly when the input name ends in Loop.
                Assert.Equal(input.EndsWith("Loop"), singlePattern[0] == '1');
            }
        }

        [Fact]
        public void Act20pSwitches_ANewChoiceClearsThePreviousOne_MonitoringOffTurnsItsSwitchOn()
        {
            var device = new Act20PCml10AoRc();
            device.Initialise();
            var input = (EnumParameter) device.InputParameters.Single(p => p.ID == "Input");
            device.ConfigurationChanged("Input", input.EnumEntries.Single(e => e.Name == "0...5A"));
            device.ConfigurationChanged("Input", input.EnumEntries.Single(e => e.Name == "0...10A"));
            // Only the second switch is on after 0...5A then 0...10A, so the earlier choice's
            // switch was cleared.
            Assert.Equal("01", Pattern(device.DipSwitches.Take(2).Select(d => d.State)));
            // 0...10A is the last entry, and Value follows the latest choice.
            Assert.Same(input.EnumEntries.Last(), input.Value);

            // Monitoring is inverted: off sets its switch, on clears it.
            device.ConfigurationChanged("Measuring Range Monitoring", false);
            Assert.True(device.DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].State);
            device.ConfigurationChanged("Measuring Range Monitoring", true);
            Assert.False(device.DipSwitches[(int) Act20pDefinitions.DipSwitches.MR_Monitoring].State);
        }

        [Fact]
        public void Act20pPictures_MatchTheDefaultsAndFollowEachInput()
        {
            // The defaults are the current input and the current output.
            var aiAo = new Act20pAiAoDcAc();
            aiAo.Initialise();
            Assert.Equal("100110", Pattern(aiAo.DipSwitches.Select(d => d.State)));

            var proDcDc = new Act20pProDcDc();
            proDcDc.Initialise();
            var input = (EnumParameter) proDcDc.InputParameters.Single(p => p.ID == "Input");
            proDcDc.ConfigurationChanged("Input", input.EnumEntries.Single(e => e.Name == "0...20mA"));
            var currentInputDiagram = proDcDc.BlockDiagram;
            proDcDc.ConfigurationChanged("Input", input.EnumEntries.Single(e => e.Name == "0...100V"));
            // Only reference identity is checked: a voltage input must give a different diagram
            // object from a current one.
            Assert.NotSame(currentInputDiagram, proDcDc.BlockDiagram);
        }

        [Fact]
        public void Fahrenheit_GivesTheSameSwitchesAsTheSameTemperatureInCelsius()
        {
            using (var tool = Ui.ShownTool())
            {
                Ui.Select(tool, "ACT20M-RTI-AO");
                var ui = (Act20mUi) Ui.Get<Panel>(tool, "devicePanel").Controls[0];
                var on = Ui.Get<Bitmap>(ui, "_on");
                var pins = Ui.Get<List<PictureBox>>(ui, "_dipSwitch");
                var start = Ui.Get<ComboBox>(ui, "comboBoxTemperature1");
                var celsius = Pattern(pins.Select(p => p.Image == on));
                Assert.EndsWith("°C", start.GetItemText(start.SelectedItem));

                Ui.Get<CheckBox>(ui, "checkBoxFahrenheit").Checked = true;
                Assert.EndsWith("°F", start.GetItemText(start.SelectedItem));
                // Ticking Fahrenheit relabels the start temperature in °F but must leave every pin
                // as it was.
                Assert.Equal(celsius, Pattern(pins.Select(p => p.Image == on)));
                // Some switch from the eleventh on is set, so the match is not between two blank
                // patterns.
                Assert.Contains('1', celsius.Substring(10));
            }
        }

        [Fact]
        public void SwitchTables_SplitIntoTwoBanksOnlyForDevicesWithMoreThanOneBank()
        {
            using (var tool = Ui.ShownTool())
            {
                var cml = (DeviceConfiguration) Ui.Call(tool, "WriteDipSwitchConfigurationForDevice", new Act20PCml10AoRc());
                var output = cml.ParameterConfiguration.Single(p => p.Name == "Output" && p.Value == "-20...20mA");
                // X marks a switch the row leaves unset, and -20...20mA sets only the first four
                // switches of the second bank, to 1001.
                Assert.Equal("XXXXXXXX", output.DipSwitch1SettingString);
                Assert.Equal("1001XXXX", output.DipSwitch2SettingString);

                var bridge = (DeviceConfiguration) Ui.Call(tool, "WriteDipSwitchConfigurationForDevice", new Act20pBridge());
                Assert.All(bridge.ParameterConfiguration, p => Assert.Empty(p.DipSwitch2Setting));

                var rti = (DeviceConfiguration) Ui.Call(tool, "WriteDipSwitchConfigurationForDevice", new RtiAo());
                var end = rti.ParameterConfiguration.First(p => p.Name == "End Temperature");
                // RtiAo rows span banks of ten, and End Temperature leaves bank 1 and the start of
                // bank 2 unset.
                Assert.Equal("XXXXXXXXXX", end.DipSwitch1SettingString);
                Assert.Equal("XXXX", end.DipSwitch2SettingString.Substring(0, 4));
                Assert.Equal(10, end.DipSwitch2SettingString.Length);

                var aiAo = (DeviceConfiguration) Ui.Call(tool, "WriteDipSwitchConfigurationForDevice", new AiAo());
                // AiAo, like Act20pBridge, must leave every second bank empty.
                Assert.All(aiAo.ParameterConfiguration, p => Assert.Empty(p.DipSwitch2Setting));
            }
        }

        [Fact]
        public void Printing_TwiceWithOneInstance_SavesEachReportOnItsOwn()
        {
            // One MyPrinting instance serves both reports, so it must not carry state that spoils
            // the second.
            var printing = new MyPrinting();
            foreach (var project in new[] { "First", "Second" })
            {
                var pdf = Ui.TempFile(".pdf");
                // Opening the written file is the desktop's step, which Mono can't take here.
                Ui.Answering(() => Assert.ThrowsAny<Exception>(() => printing.Print(new Bitmap(10, 10), "M", project)), Ui.SaveAs(pdf));
                var page = PdfReader.Open(pdf, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().Single();
                Assert.Contains("(Project Name: " + project, Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue));
            }
        }

        [Fact]
        public void CancelInTheSaveDialog_EndsTheExportWithoutAnError()
        {
            using (var tool = Ui.ShownTool())
            {
                // Cancel in Save As must end both exports with no Error window after it.
                Assert.Equal(new[] { "Project Name", "Save As" }, Ui.Answering(() => Ui.Click(tool, "Save As PDF"), Ui.ProjectName("P"), Ui.Press("Cancel")));
                Assert.Equal(new[] { "Project Name", "Save As" }, Ui.Answering(() => Ui.Click(tool, "Export To XML"), Ui.ProjectName("P", "All"), Ui.Press("Cancel")));
            }
        }
    }
}
