/*
 * Runs each job of the DIP-switch tool end to end through its forms. The tests check the windows
 * that appear and their order, the registry, the device panels, and the PDF and XML files written.
 * The static constructor sets PATH once, before any test, so the XML export's call to iexplore.exe
 * resolves inside stubs. The licence test runs Main itself after clearing the registry key, and
 * the others act on a tool form. Controls and private members are named as strings, so renaming
 * them breaks these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ACT20MExample.Devices;
using ACT20MExample.Devices.Act20p;
using ACT20MExample.Properties;
using Microsoft.Win32;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace ACT20MExample.Tests
{
    /// <summary>
    /// One test for each job the tool offers, run the way a user runs it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Walks up from the output folder until it finds stubs/iexplore.exe. With no such
        /// ancestor, GetDirectoryName returns null at the root and Path.Combine throws.
        /// </summary>
        static JobTests()
        {
            // The XML export opens its file with iexplore.exe; the stand-in in stubs/ shows it.
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "iexplore.exe")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // The ':' separator matches a Unix PATH for the Mono runs, and the change holds for
            // the whole process.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        private static void RunMain()
        {
            // Main must stay non-public, static and parameterless, since Invoke passes no
            // arguments.
            typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        [Fact]
        public void Start_ShowsTheLicenceUntilItIsAccepted()
        {
            // With false the delete is a no-op when the key is absent, so Main sees a first start.
            Registry.CurrentUser.DeleteSubKeyTree(Resources.RegKey, false);

            Assert.Equal(new[] { "DIP-Switch Tool - License" }, Ui.Answering(RunMain, Ui.Press("Decline")));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Resources.RegKey));

            var texts = new List<string>();
            Action<Form> readAndAccept = f =>
            {
                texts.AddRange(f.Controls.OfType<TextBox>().Select(t => t.Text));
                Ui.Press("Accept")(f);
            };
            // Accepting opens the tool after the licence view. Closing the tool ends Main because
            // the hidden licence view closes with it.
            Assert.Equal(new[] { "DIP-Switch Tool - License", "DIP-Switch Tool" }, Ui.Answering(RunMain, readAndAccept, Ui.Close));
            Assert.Equal(new[] { Resources.license_en, Resources.license_de }, texts);
            // Acceptance is stored as the string "1" under the License value name.
            Assert.Equal("1", Registry.CurrentUser.OpenSubKey(Resources.RegKey).GetValue(Resources.License));

            Assert.Equal(new[] { "DIP-Switch Tool" }, Ui.Answering(RunMain, Ui.Close));
        }

        [Fact]
        public void ChooseDevice_ListsAllDevicesUnderTheirGroupsAndBuildsTheirPanels()
        {
            using (var tool = Ui.ShownTool())
            {
                var devices = new DeviceRepresentation().Devices.DeviceList;
                // The items' Display order must equal the DeviceList order, and the only groups
                // are ACT20M and ACT20P, with ACT20M appearing first.
                var items = Ui.Get<ComboBox>(tool, "CbDeviceTyp").Items.Cast<GroupedItem>().ToList();
                Assert.Equal(devices.Select(d => d.Name), items.Select(i => i.Display));
                Assert.Equal(new[] { "ACT20M", "ACT20P" }, items.Select(i => i.Group).Distinct());

                var panel = Ui.Get<Panel>(tool, "devicePanel");
                // Before any selection the panel already holds a single ACT20M panel.
                Assert.IsType<Act20mUi>(panel.Controls.Cast<Control>().Single());

                foreach (var device in devices)
                {
                    Ui.Select(tool, device.Name);
                    Assert.Equal(device.Description, Ui.Get<Label>(tool, "HeaderDescriptionLabel").Text);
                    Assert.Equal(device.OrderNumber, Ui.Get<LinkLabel>(tool, "HeaderOrderNumberLinkLabel").Text);
                    Assert.StartsWith("Screw ", device.OrderNumber);
                    // Single() also requires the previous panel to be removed on each change.
                    Assert.IsType(device.GroupName == "ACT20M" ? typeof(Act20mUi) : typeof(Act20pUi), panel.Controls.Cast<Control>().Single());
                }
            }
        }

        [Fact]
        public void ConfigureAct20m_SetsTheSwitchPicturesFromTheChoices()
        {
            using (var tool = Ui.ShownTool())
            {
                Ui.Select(tool, "ACT20M-AI-AO");
                var ui = (Act20mUi) Ui.Get<Panel>(tool, "devicePanel").Controls[0];
                Ui.Get<ComboBox>(ui, "mCBInput").SelectedItem = "2...10 V";

                var on = Ui.Get<Bitmap>(ui, "_on");
                var pins = Ui.Get<List<PictureBox>>(ui, "_dipSwitch");
                // A pin counts as on only when its Image is the very _on bitmap instance. For this
                // input the first four pins must read 0110.
                Assert.Equal("0110", new string(pins.Take(4).Select(p => p.Image == on ? '1' : '0').ToArray()));

                var table = Ui.Get<TableLayoutPanel>(ui, "tableLayoutPanel1");
                Assert.Equal(new[] { 2, 3, 4 }, new[] { "panel3", "mBlock", "panel4" }.Select(c => table.GetColumn(Ui.Get<Control>(ui, c))));
            }
        }

        [Fact]
        public void ConfigureAct20p_SwitchesFollowTheParameters()
        {
            using (var tool = Ui.ShownTool())
            {
                Ui.Select(tool, "ACT20P-CML-10-AO-RC");
                var ui = (Act20pUi) Ui.Get<Panel>(tool, "devicePanel").Controls[0];
                var device = Ui.Get<Act20p>(ui, "_selectedDevice");
                Func<string, ComboBox> box = id => (ComboBox) ui.Controls.Find(id, true).Single();

                box("Input").SelectedItem = box("Input").Items.Cast<EnumEntry>().Single(e => e.Name == "0...5A");
                box("Output").SelectedItem = box("Output").Items.Cast<EnumEntry>().Single(e => e.Name == "-20...20mA");
                Assert.Equal("10000000" + "10010000", new string(device.DipSwitches.Select(d => d.State ? '1' : '0').ToArray()));

                var pictures = Ui.Get<PictureBox>(ui, "deviceImage").Controls.Cast<PictureBox>().ToList();
                // Picture 8 must show switch 8's image. The pattern above puts index 8 on and
                // index 9 off, so NotSame rules out pictures shifted by one.
                Assert.Same(device.DipSwitches[8].StateImage, pictures[8].BackgroundImage);
                Assert.NotSame(device.DipSwitches[9].StateImage, pictures[8].BackgroundImage);
            }
        }

        [Fact]
        public void SaveAsPdf_WritesTheReportEachTime()
        {
            using (var tool = Ui.ShownTool())
            {
                // Two projects in a row check that a second save from the same tool writes a new
                // report with its own name.
                foreach (var project in new[] { "First", "Second" })
                {
                    var pdf = Ui.TempFile(".pdf");
                    // Opening the written file is the desktop's step, which Mono can't take here.
                    var titles = Ui.Answering(() => Ui.Click(tool, "Save As PDF"), Ui.ProjectName(project), Ui.SaveAs(pdf), Ui.Close);
                    // Error is expected last, raised when opening the saved file fails after it is
                    // written.
                    Assert.Equal(new[] { "Project Name", "Save As", "Error" }, titles);

                    var page = PdfReader.Open(pdf, PdfDocumentOpenMode.Import).Pages.Cast<PdfPage>().Single();
                    // UnfilteredValue is the decompressed content stream. PDF text operands sit in
                    // parentheses, hence the "(" before each expected line.
                    var text = Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue);
                    foreach (var line in new[] { "Telsarel Interface GmbH & Co.KG", "User: ", "Date: ", "Project Name: " + project, "Module: ACT20M-BAI-2AO" })
                        Assert.Contains("(" + line, text);
                    // Do paints a named XObject, so this checks that the page draws the image /I0.
                    Assert.Contains("/I0 Do", text);
                }
            }
        }

        [Fact]
        public void ExportCurrentConfiguration_WritesTheShownPanelAndOpensIt()
        {
            using (var tool = Ui.ShownTool())
            {
                var act20m = Ui.TempFile(".xml");
                // No Error appears this time: iexplore.exe is on the PATH set above, so opening
                // the XML succeeds.
                Assert.Equal(new[] { "Project Name", "Save As" }, Ui.Answering(() => Ui.Click(tool, "Export To XML"), Ui.ProjectName("P"), Ui.SaveAs(act20m)));
                var root = XDocument.Load(act20m).Root;
                // With no selection the exported device is ACT20M-BAI-2AO, named with -Module
                // appended.
                Assert.Equal("ACT20M-BAI-2AO-Module", root.Name.LocalName);
                Assert.Equal("-20...20 mA", root.Element("Input").Element("Parameter").Element("Value").Value);

                Ui.Select(tool, "ACT20P-AI-AO");
                var act20p = Ui.TempFile(".xml");
                Ui.Answering(() => Ui.Click(tool, "Export To XML"), Ui.ProjectName("P"), Ui.SaveAs(act20p));
                root = XDocument.Load(act20p).Root;
                Assert.Equal("ACT20P-AI-AO-Module", root.Name.LocalName);
                // Child order matters here: a writer that reorders them fails this even with the
                // same content.
                Assert.Equal(new[] { "Input", "Output", "DIP-Switches" }, root.Elements().Select(e => e.Name.LocalName));
                var sets = root.Element("DIP-Switches").Elements().ToList();
                Assert.Equal(new[] { "S1", "S2" }, sets.Select(s => s.Name.LocalName));
                Assert.Equal(new[] { 4, 2 }, sets.Select(s => s.Elements("No.").Count()));
            }
        }

        [Fact]
        public void ExportSwitchTables_WritesOneRowPerValueForTheChosenDevices()
        {
            using (var tool = Ui.ShownTool())
            {
                var all = Ui.TempFile(".xml");
                Ui.Answering(() => Ui.Click(tool, "Export To XML"), Ui.ProjectName("P", "All"), Ui.SaveAs(all));
                var devices = XDocument.Load(all).Root.Element("DevicesList").Elements("Device").ToList();
                // All gives one Device per DeviceList entry, in the same order, named by its
                // DeviceName attribute.
                Assert.Equal(new DeviceRepresentation().Devices.DeviceList.Select(d => d.Name), devices.Select(d => (string) d.Attribute("DeviceName")));

                var one = Ui.TempFile(".xml");
                Ui.Answering(() => Ui.Click(tool, "Export To XML"), Ui.ProjectName("P", "ACT20P-BRIDGE"), Ui.SaveAs(one));
                var rows = XDocument.Load(one).Root.Element("DevicesList").Elements("Device").Single().Element("Setup").Elements("Parameter").ToList();
                var bridge = new Act20pBridge();
                bridge.Initialise();
                // Each parameter with a DIP-switch configuration adds one row per enum entry, or
                // two for any other kind. For example, a three-entry enum plus one other parameter
                // gives 3 + 2 = 5 rows.
                var expected = bridge.InputParameters.Concat(bridge.OutputputParameters)
                    .Where(p => bridge.DipSwitchConfiguration.ContainsKey(p.ID))
                    .Sum(p => p is EnumParameter ? ((EnumParameter) p).EnumEntries.Count() : 2);
                Assert.Equal(expected, rows.Count);
                // Name plus Value must not repeat across rows.
                Assert.Equal(expected, rows.Select(r => (string) r.Attribute("Name") + r.Attribute("Value")).Distinct().Count());
            }
        }

        [Fact]
        public void Information_ShowsTheAssemblyDetails()
        {
            using (var tool = Ui.ShownTool())
            {
                var labels = new List<string>();
                Action<Form> read = f =>
                {
                    labels.AddRange(f.Controls.Cast<Control>().Select(c => c.Text));
                    Ui.Press("OK")(f);
                };
                // The title is "About " plus the product attribute.
                Assert.Equal(new[] { "About DIP-Switch Tool" }, Ui.Answering(() => Ui.Click(tool, "Information"), read));
                Assert.Contains("Version 1.0.0.0", labels);
                Assert.Contains("Telsarel Interface GmbH & Co.KG", labels);
                Assert.Contains(labels, l => l.StartsWith("Shows which DIP switches"));
            }
        }

        [Fact]
        public void OrderNumberLink_OpensTheDeviceProductPage()
        {
            using (var tool = Ui.ShownTool())
            {
                Ui.Select(tool, "ACT20P-BRIDGE");
                var device = new DeviceRepresentation().Devices.DeviceList.Single(d => d.Name == "ACT20P-BRIDGE");
                Assert.Contains("ObjectID=1067250000", device.ProductUriPath);

                // Mono hands the path straight to exec, so an executable stands in for the page.
                var page = Ui.TempFile(".sh");
                var opened = page + ".opened";
                File.WriteAllText(page, "#!/bin/sh\ntouch " + opened + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + page).WaitForExit();
                // Points the selected device's link at the script, so the click runs it rather
                // than opening the product page.
                Ui.Get<IDevice>(tool, "_selectedDevice").ProductUriPath = page;

                var link = Ui.Get<LinkLabel>(tool, "HeaderOrderNumberLinkLabel");
                // OnLinkClicked is protected, so reflection invokes it to raise LinkClicked as a
                // click on the first link would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                // The launched process runs apart from the test, so the marker is polled for up to
                // 50 × 100 ms, about five seconds.
                for (var i = 0; i < 50 && !File.Exists(opened); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists(opened));
            }
        }

        [Fact]
        public void StatusBar_ShowsVersionAndTime()
        {
            using (var tool = Ui.ShownTool())
            {
                // The status bar shows three version parts, where the About box shows four.
                Assert.Equal("Version 1.0.0", Ui.Get<ToolStripStatusLabel>(tool, "versionToolStripStatusLabel").Text);
                var time = Ui.Get<ToolStripStatusLabel>(tool, "timeToolStripStatusLabel");
                // The label reads "time" until a timer tick writes the clock. Pumping messages for
                // up to 50 × 20 ms, one second, lets that tick run on this thread.
                for (var i = 0; i < 50 && time.Text == "time"; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                Assert.Equal(DateTime.Now.ToShortTimeString(), time.Text);
            }
        }
    }
}
