/*
 * Presents a fixed-size ribbon window where the user picks an ACT20P or ACT20M device from a
 * grouped combo box, which swaps a matching editor form into devicePanel and fills the header with
 * the device's description and order number. The selection handler sets _selectedDevice and one of
 * the two panel fields, and the PDF, XML and link handlers all read that state afterwards. PDF
 * export captures the window from the screen and hands it, with a project name, to the printing
 * class. XML export either asks the hosted panel to write its current settings, or builds a
 * DeviceConfigurationList by stepping each parameter through all its values, recording the
 * resulting DIP switch states, and serializing the list. A 250 ms timer keeps a clock in the
 * status bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACT20MExample.Devices;
using ACT20MExample.Devices.Act20p;
using ACT20MExample.Printing;
using DevExpress.XtraBars.Ribbon;
using System.Xml.Serialization;

namespace ACT20MExample
{
    /// <summary>
    /// The form's minimum and maximum sizes are equal, so its layout coordinates are fixed and not
    /// recalculated on resize.
    /// </summary>
    public class DipSwitchToolUi : RibbonForm
    {
        //Create object of class Device representation which is storing all the 
        //Devices -> DeviceList, ACT20M, ACT20P
        private readonly DeviceRepresentation _devices = new DeviceRepresentation();

        //User interface for ACT20M which will be created
        private Act20mUi _act20mUiPanel;
        /// <summary>
        /// Hosted ACT20P editor, kept so XML export can ask it to write its settings; after a
        /// switch to an ACT20M it still refers to the disposed panel, but export picks the field by
        /// the selected device's group, so only the live one is read.
        /// </summary>
        private Act20pUi _act20pUiPanel;
        //Get the selected device which is set by the device combobox
        private IDevice _selectedDevice;

        /// <summary>
        /// Owns timer1, so the Dispose override stops and releases the timer with the form.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel versionToolStripStatusLabel;
        private ToolStripStatusLabel timeToolStripStatusLabel;
        private ToolStripStatusLabel emptyStatusLabelToolStripStatusLabel;
        private ToolStripStatusLabel emptyStatusLabelToolStripStatusLabel2;
        private ToolStripStatusLabel emptyStatusLabelToolStripStatusLabel3;
        private Panel devicePanel;
        /// <summary>
        /// Ticks every 250 ms, as set in InitializeComponent, driving Timer1_Tick.
        /// </summary>
        private Timer timer1;
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ToolOptionsRibbonPageGroup;
        private DevExpress.XtraBars.BarButtonItem PDFQATButton;
        private DevExpress.XtraBars.BarButtonItem XMLQATButton;
        private DevExpress.XtraBars.BarButtonItem AboutQATButton;
        /// <summary>
        /// Bound in the constructor to the device list; its SelectedIndexChanged event drives the
        /// panel swap and sets the state every export reads.
        /// </summary>
        private GroupedComboBox CbDeviceTyp;
        private Label CbDeviceTypLabel;
        private LinkLabel HeaderOrderNumberLinkLabel;
        private Label HeaderDescriptionLabel;
        private TableLayoutPanel headerTableLayoutPanel;
        private Panel CbDeviceTypePanel;
        private Panel HeaderDescriptionPanel;

        public DipSwitchToolUi()
        {
            InitializeComponent();

            //Write the Version into the status bar
            versionToolStripStatusLabel.Text = String.Format("Version {0}", AssemblyVersion);

            if (CbDeviceTyp !=null)
            {
                // These member names must match the bound items: the selection handler casts
                // SelectedItem to GroupedItem and uses its Value to look up the device in
                // DeviceList.
                CbDeviceTyp.ValueMember = "Value";
                CbDeviceTyp.DisplayMember = "Display";
                CbDeviceTyp.GroupMember = "Group";
                // The members are set before DataSource so the binding picks them up when the
                // items are created.
                CbDeviceTyp.DataSource = new BindingSource(_devices.GetDeviceList(), string.Empty);
            }
        }

        /// <summary>
        /// Returns the AssemblyVersion for the application
        /// </summary>
        private string AssemblyVersion
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                return version.Major + "." + version.Minor + "." + version.Build;
            }
        }

        /// <summary>
        /// Timer recalls every 250 ms to refresh the time and display it in the bottom of the window
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // The short time string has minute resolution, so a 250 ms tick shows a new minute
            // within a quarter second of it changing.
            timeToolStripStatusLabel.Text = DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Change the device UI by selection of the new Item in the DeviceCombobox
        /// </summary>
        private void CbDeviceTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            GroupedComboBox comboBox = (GroupedComboBox)sender;
            if (comboBox.SelectedItem != null)
            {
                // The item's Value is used directly as the key into DeviceList, so the combo items
                // and DeviceList must come from the same repository.
                _selectedDevice = _devices.Devices.DeviceList[((GroupedItem)comboBox.SelectedItem).Value];
                HeaderDescriptionLabel.Text = _selectedDevice.Description;
                HeaderOrderNumberLinkLabel.Text = _selectedDevice.OrderNumber;

                // GroupName alone chooses the editor; the header labels above are already updated
                // even if the group turns out to be unknown.
                if (_selectedDevice.GroupName == "ACT20P")
                {
                    BackgroundImage = Properties.Resources.Act20PBackGround;
                    BackgroundImageLayout = ImageLayout.Stretch;
                    // The editor is given the selected device object itself, so changes made in
                    // the panel act on the same instance the exports later read.
                    _act20pUiPanel = new Act20pUi((Act20p)_selectedDevice);
                    _act20pUiPanel.BackgroundImage = Properties.Resources.Act20PBackGround;
                    // A Form must stop being top-level before it can be added as a child control;
                    // adding a top-level form throws.
                    _act20pUiPanel.TopLevel = false;
                    _act20pUiPanel.Show();
                    // Only one device panel is hosted at a time. A new panel is created on every
                    // selection, and the one it replaces is disposed.
                    foreach (Control panel in devicePanel.Controls.Cast<Control>().ToArray()) panel.Dispose();
                    // Disposing a child normally detaches it from its parent already; Clear makes
                    // sure the panel is empty before the single new editor is added.
                    devicePanel.Controls.Clear();
                    devicePanel.Controls.Add(_act20pUiPanel);
                }

                if (_selectedDevice.GroupName == "ACT20M")
                {
                    BackgroundImage = Properties.Resources.act20m_background;
                    BackgroundImageLayout = ImageLayout.Stretch;
                    _act20mUiPanel = new Act20mUi((Act20M)_selectedDevice);
                    _act20mUiPanel.BackgroundImage = Properties.Resources.act20m_background;
                    _act20mUiPanel.TopLevel = false;
                    _act20mUiPanel.Show();
                    foreach (Control panel in devicePanel.Controls.Cast<Control>().ToArray()) panel.Dispose();
                    devicePanel.Controls.Clear();
                    devicePanel.Controls.Add(_act20mUiPanel);
                }

                // Any group other than the two handled above raises an exception out of the event
                // handler.
                if (_selectedDevice.GroupName != "ACT20P" && _selectedDevice.GroupName != "ACT20M")
                {
                    throw new Exception("Device selection - Unknown device type");
                }
            }
        }

        /// <summary>
        /// Create a screenshot of the Tool window to include it into the pdf document
        /// </summary>
        private Bitmap CreateScreenShort()
        {
            // The bitmap uses the outer window size, and CopyFromScreen copies whatever is drawn
            // at that screen rectangle, so any window overlapping this one appears in the image.
            // The caller owns and disposes the bitmap.
            Bitmap bitmapScreenShot = new Bitmap(Width, Height);
            using (Graphics gfxScreenShot = Graphics.FromImage(bitmapScreenShot))
                gfxScreenShot.CopyFromScreen(Left, Top, 0, 0, Size, CopyPixelOperation.SourceCopy);

            return bitmapScreenShot;
        }

        /// <summary>
        /// Button PDF was pressed, create the pdf output and open it
        /// </summary>
        private void PDFQATButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The screenshot is taken before the project-name dialog opens, so that dialog is not
            // captured in the image.
            Bitmap uiScreenShort = CreateScreenShort();
            // Passing false keeps the dialog in plain project-name mode; only Item1 is used here.
            Tuple<string,string> projectDetails = GetProjectName(false);
            MyPrinting printing = new MyPrinting();
            try
            {
                // Uses the selected device's name, so it relies on a device having been chosen in
                // the combo box.
                printing.Print(uiScreenShort, _selectedDevice.Name, projectDetails.Item1);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Error to open PDF File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Console.WriteLine(exception.Message);
            }
            // Runs whether or not printing threw, because any exception is caught above.
            uiScreenShort.Dispose();
        }

        /// <summary>
        /// Button Export was pressed, create the export file and open it
        /// </summary>
        private void XMLQATButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing true lets the dialog offer a device choice; a non-null Item2 means "write
            // switch tables for that device name, or for All", and null means "write the hosted
            // panel's current settings".
            Tuple<string, string> projectDetails = GetProjectName(true);
            string projectName = projectDetails.Item1;
            string selectedDeviceName = projectDetails.Item2;

            using (SaveFileDialog saveFile = new SaveFileDialog
                {
                    Filter = Properties.Resources.SaveXmlFile
                    
                })
            {
                DialogResult result = saveFile.ShowDialog();
                // Any result other than Cancel proceeds, using whatever file name the dialog
                // holds.
                if (result != DialogResult.Cancel)
                {
                    try
                    {
                        string xmlFileName = saveFile.FileName; ;
                        // The device-table path does not depend on the current selection; the
                        // other two branches rely on the hosted panel matching _selectedDevice's
                        // group.
                        if (selectedDeviceName != null) // indicates writing device configuration
                        {
                            WriteDevicesDipSwitchConfiguration(selectedDeviceName, xmlFileName);
                        }
                        else if (_selectedDevice.GroupName == "ACT20P")
                        {
                          _act20pUiPanel.WriteConfigurationToXML(projectName, xmlFileName);
                        }
                        else if (_selectedDevice.GroupName == "ACT20M")
                        {
                           _act20mUiPanel.WriteConfigurationTOXML(projectName, xmlFileName);
                        }
                        else
                        {
                            throw new Exception("Print - Unknown device type");
                        }

                        // Reached only when writing succeeded, since any exception above jumps to
                        // the catch and skips opening the file.
                        System.Diagnostics.Process.Start("iexplore.exe", xmlFileName);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one DeviceConfiguration per device, for every device when the name is "All" or
        /// else for the first device with that name, and serializes the list to the file, replacing
        /// any existing content.
        /// </summary>
        private void WriteDevicesDipSwitchConfiguration(string selectedDeviceName, string xmlFileName)
        {
            DeviceConfigurationList configurations = new DeviceConfigurationList();

            if (selectedDeviceName == "All")
            {
                foreach (var device in _devices.Devices.DeviceList)
                {
                    DeviceConfiguration thisDeviceConfig;
                    // Any group other than ACT20P is sent to the ACT20M overload; the as-cast
                    // yields null for a device that is not an Act20M.
                    if (device.GroupName == "ACT20P")
                    {
                        thisDeviceConfig = WriteDipSwitchConfigurationForDevice(device as Act20p);
                    }
                    else
                    {
                        thisDeviceConfig = WriteDipSwitchConfigurationForDevice(device as Act20M);
                    }
                    configurations.DevicesList.Add(thisDeviceConfig);
                }
            }
            else
            {
                // If no device has this name, selected is null and the next line throws; the
                // export handler shows that exception's message.
                IDevice selected = _devices.Devices.DeviceList.FirstOrDefault(d => d.Name == selectedDeviceName);
                DeviceConfiguration thisDeviceConfig;
                if (selected.GroupName == "ACT20P")
                {
                    thisDeviceConfig = WriteDipSwitchConfigurationForDevice(selected as Act20p);
                }
                else
                {
                    thisDeviceConfig = WriteDipSwitchConfigurationForDevice(selected as Act20M);
                }

                configurations.DevicesList.Add(thisDeviceConfig);
            }

            // write configs out to file.
            XmlSerializer serializer = new XmlSerializer(typeof(Printing.DeviceConfigurationList));
            // StreamWriter creates the file or overwrites an existing one, and the using block
            // flushes and closes it before the caller opens it.
            using (TextWriter writer = new StreamWriter(xmlFileName))
            {
                serializer.Serialize(writer, configurations);
            }
        }

        /// <summary>
        /// Button Information was pressed, show the about box
        /// </summary>
        private void AboutQATButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The using block disposes the about box once its modal dialog closes.
            using (AboutBox1 about = new AboutBox1())
                about.ShowDialog();
        }

        /// <summary>
        /// Get the project name to display in the pdf header
        /// </summary>
        private Tuple<string, string> GetProjectName(bool enableDeviceConfigPrint)
        {
            // Both values are read after the modal dialog closes but before the form is disposed.
            // The dialog result is not checked, so closing the dialog still returns whatever the
            // properties hold.
            using (ProjectName projectName = new ProjectName())
            {
                if (enableDeviceConfigPrint)
                {
                    projectName.EnableDeviceConfigPrint = true;
                }
                projectName.ShowDialog();
                return new Tuple<string, string>(projectName.ThisProjectName, projectName.SelectedDeviceName);
            }
        }

        /// <summary>
        /// Create a httpLink to the device product page
        /// </summary>
        private void HeaderOrderNumberLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the path to the shell, which opens it with the default handler
            // for its type, for example a browser for a web address.
            System.Diagnostics.Process.Start(_selectedDevice.ProductUriPath);
        }

        /// <summary>
        /// Initialise runs first, then each parameter is applied in turn through
        /// ConfigurationChanged and the switches in its range are read back. The device is not
        /// reset between parameters, so later rows are computed with earlier parameters left at the
        /// last value applied to them. Entries are sorted by their first switch index so the rows
        /// follow switch order.
        /// </summary>
        private DeviceConfiguration WriteDipSwitchConfigurationForDevice(Act20p currentDevice)
        {
            currentDevice.Initialise();
            DeviceConfiguration deviceConfig = new DeviceConfiguration();
            deviceConfig.DeviceName = currentDevice.Name;
            deviceConfig.OrderNumber = currentDevice.OrderNumber;
            // There maybe a mix of single and dual switch settings required for ACT20P (with DualSwitch option fitted)
            var sortedDictionary = currentDevice.DipSwitchConfiguration.OrderBy(s => s.Value.Item1).ToList();
            foreach (var config in sortedDictionary)
            {
                // find respective parameter, first in the inputs, then in the outputs
                Parameter parameter = currentDevice.InputParameters.FirstOrDefault(ip => ip.ID == config.Key) ?? currentDevice.OutputputParameters.FirstOrDefault(ip => ip.ID == config.Key);
                // Each enum entry becomes one row, named by the parameter label, with the entry
                // name as its value.
                if (parameter.ParameterType == ParameterType.Enum)
                {
                    var enumParameter = (EnumParameter) parameter;
                    foreach (var entry in enumParameter.EnumEntries)
                    {
                        currentDevice.ConfigurationChanged(parameter.ID, entry);
                        var configs = GetDipSwitchesSetting(currentDevice, config.Value.Item1, config.Value.Item2);
                        deviceConfig.ParameterConfiguration.Add(new ParameterConfiguration
                        {
                            DipSwitch1Setting = configs.Item1,
                            DipSwitch2Setting = configs.Item2,
                            Name = parameter.Label,
                            Value = entry.Name
                        });
                    }
                }
                // A separate if rather than else-if; a parameter that is neither Enum nor Bool
                // adds no rows.
                if (parameter.ParameterType == ParameterType.Bool)
                {
                    // i = 0 applies false and i = 1 applies true, so the False row is always
                    // written before the True row.
                    for (int i = 0; i <= 1; i++)
                    {
                        currentDevice.ConfigurationChanged(parameter.ID, Convert.ToBoolean(i));
                        var configs = GetDipSwitchesSetting(currentDevice, config.Value.Item1, config.Value.Item2);
                        deviceConfig.ParameterConfiguration.Add(new ParameterConfiguration
                        {
                            DipSwitch1Setting = configs.Item1,
                            DipSwitch2Setting = configs.Item2,
                            Name = parameter.Label,
                            Value = Convert.ToBoolean(i).ToString()
                        });
                    }
                }
            }
            return deviceConfig;
        }

        /// <summary>
        /// Returns two banks of switch characters: '1' for on, '0' for off, 'X' for switches
        /// outside [start, end]. The first bank always holds eight entries for indices 0 to 7. For
        /// example, start 2 to end 4 with states on, off, on gives "XX101XXX".
        /// </summary>
        private Tuple<List<char>, List<char>> GetDipSwitchesSetting(Act20p currentDevice, int start, int end)
        {
            int switch1Size = 8;
            List<char> dipSwitches1Setting =Enumerable.Repeat('X', switch1Size).ToList();
            // This list has capacity only and no elements, so it serializes as an empty bank
            // unless it is replaced below.
            List<char> dipSwitches2Setting = new List<char>(switch1Size);
            // get size of current dip switch list for device
            if (currentDevice.DipSwitches.Count > 8)
            {
                // The second bank gets half the total count and higher indices are shifted by that
                // amount; with 16 switches, index 11 lands at position 3 of bank two.
                switch1Size = currentDevice.DipSwitches.Count/2;
                dipSwitches2Setting = Enumerable.Repeat('X', switch1Size).ToList();
            }

            for (int i = start; i <= end; i++)
            {
                if (i <= 7)
                {
                    if (currentDevice.DipSwitches[i].State)
                    {
                        dipSwitches1Setting[i] = '1';
                    }
                    else
                    {
                        dipSwitches1Setting[i] = '0';
                    }
                }
                else
                {
                    if (currentDevice.DipSwitches[i].State)
                    {
                        dipSwitches2Setting[i-switch1Size] = '1';
                    }
                    else
                    {
                        dipSwitches2Setting[i - switch1Size] = '0';
                    }
                }
            }

            return new Tuple<List<char>, List<char>>(dipSwitches1Setting, dipSwitches2Setting);
        }

        /// <summary>
        /// Unlike the ACT20P overload, this one never changes the device: it computes each row with
        /// CreateDipConfig from a full set of chosen values. Up to ten dips use one bank of ten;
        /// more use two banks of half the count each, so 20 dips give offset 10 and index 13 lands
        /// at position 3 of bank two.
        /// </summary>
        private DeviceConfiguration WriteDipSwitchConfigurationForDevice(Act20M currentDevice)
        {
            int noOfDipSwitches = 1;
            int offset = 10;
            if (currentDevice.Dips.Count > offset)
            {
                noOfDipSwitches = 2;
                offset = currentDevice.Dips.Count / 2;
            }

            DeviceConfiguration deviceConfig = new DeviceConfiguration();
            deviceConfig.DeviceName = currentDevice.Name;
            deviceConfig.OrderNumber = currentDevice.OrderNumber;
            deviceConfig.Description = currentDevice.Description;

            // Due there are some overlapping mates only dips where the config are set shall be written out.
            var sortedDictionary = currentDevice.DipSwitchConfiguration.OrderBy(s => s.Value.Item1).ToList();
            foreach (var config in sortedDictionary)
            {
                // Get the Enum Array
                List<string> currentEnumArray;
                // Picks the list of possible values for this key: input items, the first or last
                // output channel's list, temperature lists as strings, or the additional option
                // whose Name equals the key.
                if (config.Key == "Input")
                {
                    currentEnumArray = currentDevice.InputItems;
                }
                else if (config.Key == "Output Ch1" || config.Key == "Output") 
                {
                    var items = currentDevice.OutputItems.FirstOrDefault();
                    currentEnumArray = items.Value;
                }
                else if (config.Key == "Output Ch2")
                {
                    var items = currentDevice.OutputItems.LastOrDefault();
                    currentEnumArray = items.Value;
                }
                else if (config.Key == "Start Temperature")
                {
                    currentEnumArray = currentDevice.AvalibleTemperatureStart.Select(t => t.ToString()).ToList();
                }
                else if (config.Key == "End Temperature")
                {
                    currentEnumArray = currentDevice.AvalibleTemperatureEnd.Select(t => t.ToString()).ToList();
                }
                else
                {
                    // If no additional option has this name, additionalOption is null and the next
                    // line throws.
                    var additionalOption = currentDevice.AdditionalOptions.FirstOrDefault(a => a.Name == config.Key);
                    currentEnumArray = additionalOption.Items;
                }

                // For all configurations in current array
                foreach (string currentConfig in currentEnumArray)
                {
                    // initialize
                    string input = currentDevice.InputItems.FirstOrDefault();
                    // Every row starts from the first value of every parameter and then overrides
                    // only the one named by config.Key, so each row shows the switches for that
                    // single value with all others at their defaults.
                    string output = currentDevice.OutputItems.FirstOrDefault().Value.FirstOrDefault();
                    // Stays empty when the device has only one output channel.
                    string output2 = string.Empty;

                    // in case it exists the second output
                    if (currentDevice.OutputItems.Count > 1)
                    {
                        output2 = currentDevice.OutputItems.LastOrDefault().Value.FirstOrDefault();
                    }

                    // Fill the remaining parameters with their default value
                    List<string> others = currentDevice.AdditionalOptions.Select(a => a.Items.FirstOrDefault()).ToList();
                    // Index 0 holds the start temperature and index 1 the end temperature; the
                    // override branches below rely on that order.
                    List<int> temperatures = new List<int>
                    {
                        currentDevice.AvalibleTemperatureStart.FirstOrDefault(),
                        currentDevice.AvalibleTemperatureEnd.FirstOrDefault()
                    };

                    // Fill the variable out we have right now
                    if (config.Key == "Input")
                    {
                        input = currentConfig;
                    }
                    else if (config.Key == "Output Ch1" || config.Key == "Output")
                    {
                        output = currentConfig;
                    }
                    else if (config.Key == "Output Ch2")
                    {
                        output2 = currentConfig;
                    }
                    else if (config.Key == "Start Temperature")
                    {
                        temperatures[0] = Convert.ToInt32(currentConfig);
                    }
                    else if (config.Key == "End Temperature")
                    {
                        temperatures[1] = Convert.ToInt32(currentConfig);
                    }
                    else // additional parameters
                    {
                        // The list is rebuilt in AdditionalOptions order so each position still
                        // matches its option, with only the matching option set to the current
                        // value.
                        others.Clear();
                        foreach (var additionalOption in currentDevice.AdditionalOptions)
                        {
                            if (additionalOption.Name == config.Key)
                            {
                                others.Add(currentConfig);
                            }
                            else
                            {
                                others.Add(additionalOption.Items.FirstOrDefault());
                            }
                        }
                    }

                    // Generate Dip Switch configuration
                    List<bool> result = currentDevice.CreateDipConfig(input, output, output2, others, temperatures);
                    // Bank one always has offset entries of 'X', and bank two is filled with 'X'
                    // only when there are two banks; switches outside this key's range keep their
                    // 'X'.
                    List<char> dipSwitches1Setting = Enumerable.Repeat('X', offset).ToList();
                    List<char> dipSwitches2Setting = new List<char>(offset);
                    if (noOfDipSwitches == 2)
                    {
                        dipSwitches2Setting = Enumerable.Repeat('X', offset).ToList();
                    }

                    // Indices 0 to 9 go to bank one and higher indices to bank two, shifted down
                    // by offset.
                    for (int i = config.Value.Item1; i <= config.Value.Item2; i++)
                    {
                        if (i<=9)
                        {
                            if (result[i])
                            {
                                dipSwitches1Setting[i] = '1';
                            }
                            else
                            {
                                dipSwitches1Setting[i] = '0';
                            }
                        }
                        else
                        {
                            if (result[i])
                            {
                                dipSwitches2Setting[i - offset] = '1';
                            }
                            else
                            {
                                dipSwitches2Setting[i - offset] = '0';
                            }
                        }
                    }

                    // write configuration to structure
                    deviceConfig.ParameterConfiguration.Add(new ParameterConfiguration
                    {
                        DipSwitch1Setting = dipSwitches1Setting,
                        DipSwitch2Setting = dipSwitches2Setting,
                        Name = config.Key,
                        Value = currentConfig
                    });
                }
            }
            // The device's notes are added once, after every parameter row.
            deviceConfig.Notes.AddRange(currentDevice.Notes);

            return deviceConfig;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it stops the clock updates.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every event handler, including Load, the
        /// timer tick, the ribbon buttons, the combo selection and the order-number link. Layout is
        /// suspended while properties are set and resumed at the end so the form lays out only
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Load += new EventHandler(Form_Load);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DipSwitchToolUi));
            statusStrip = new StatusStrip();
            versionToolStripStatusLabel = new ToolStripStatusLabel();
            emptyStatusLabelToolStripStatusLabel = new ToolStripStatusLabel();
            emptyStatusLabelToolStripStatusLabel2 = new ToolStripStatusLabel();
            emptyStatusLabelToolStripStatusLabel3 = new ToolStripStatusLabel();
            timeToolStripStatusLabel = new ToolStripStatusLabel();
            devicePanel = new Panel();
            HeaderDescriptionLabel = new Label();
            HeaderOrderNumberLinkLabel = new LinkLabel();
            timer1 = new Timer(components);
            ribbonControl1 = new RibbonControl();
            PDFQATButton = new DevExpress.XtraBars.BarButtonItem();
            XMLQATButton = new DevExpress.XtraBars.BarButtonItem();
            AboutQATButton = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new RibbonPage();
            ToolOptionsRibbonPageGroup = new RibbonPageGroup();
            CbDeviceTypLabel = new Label();
            CbDeviceTyp = new GroupedComboBox();
            headerTableLayoutPanel = new TableLayoutPanel();
            CbDeviceTypePanel = new Panel();
            HeaderDescriptionPanel = new Panel();
            statusStrip.SuspendLayout();
            ((ISupportInitialize)ribbonControl1).BeginInit();
            headerTableLayoutPanel.SuspendLayout();
            CbDeviceTypePanel.SuspendLayout();
            HeaderDescriptionPanel.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip
            // 
            statusStrip.ImeMode = ImeMode.NoControl;
            statusStrip.Items.AddRange(new ToolStripItem[]
            {
                versionToolStripStatusLabel,
                emptyStatusLabelToolStripStatusLabel,
                emptyStatusLabelToolStripStatusLabel2,
                emptyStatusLabelToolStripStatusLabel3,
                timeToolStripStatusLabel
            });
            statusStrip.Location = new Point(0, 721);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(835, 22);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 29;
            statusStrip.Text = "statusStrip";
            // 
            // versionToolStripStatusLabel
            // 
            versionToolStripStatusLabel.Name = "versionToolStripStatusLabel";
            versionToolStripStatusLabel.Size = new Size(46, 17);
            versionToolStripStatusLabel.Text = "Version";
            // 
            // emptyStatusLabelToolStripStatusLabel
            // 
            emptyStatusLabelToolStripStatusLabel.Name = "emptyStatusLabelToolStripStatusLabel";
            emptyStatusLabelToolStripStatusLabel.Size = new Size(247, 17);
            emptyStatusLabelToolStripStatusLabel.Spring = true;
            // 
            // emptyStatusLabelToolStripStatusLabel2
            // 
            emptyStatusLabelToolStripStatusLabel2.Name = "emptyStatusLabelToolStripStatusLabel2";
            emptyStatusLabelToolStripStatusLabel2.Size = new Size(247, 17);
            emptyStatusLabelToolStripStatusLabel2.Spring = true;
            // 
            // emptyStatusLabelToolStripStatusLabel3
            // 
            emptyStatusLabelToolStripStatusLabel3.Name = "emptyStatusLabelToolStripStatusLabel3";
            emptyStatusLabelToolStripStatusLabel3.Size = new Size(247, 17);
            emptyStatusLabelToolStripStatusLabel3.Spring = true;
            // 
            // timeToolStripStatusLabel
            // 
            timeToolStripStatusLabel.Name = "timeToolStripStatusLabel";
            timeToolStripStatusLabel.Size = new Size(31, 17);
            timeToolStripStatusLabel.Text = "time";
            // 
            // devicePanel
            // 
            devicePanel.BackColor = Color.Transparent;
            devicePanel.Location = new Point(1, 116);
            devicePanel.Margin = new Padding(1);
            devicePanel.Name = "devicePanel";
            devicePanel.Size = new Size(834, 605);
            devicePanel.TabIndex = 33;
            // 
            // HeaderDescriptionLabel
            // 
            HeaderDescriptionLabel.AutoSize = true;
            HeaderDescriptionLabel.Location = new Point(18, 13);
            HeaderDescriptionLabel.Name = "HeaderDescriptionLabel";
            HeaderDescriptionLabel.Size = new Size(98, 13);
            HeaderDescriptionLabel.TabIndex = 1;
            HeaderDescriptionLabel.Text = "Dual Process Alarm";
            // 
            // HeaderOrderNumberLinkLabel
            // 
            HeaderOrderNumberLinkLabel.AutoSize = true;
            HeaderOrderNumberLinkLabel.Location = new Point(17, 37);
            HeaderOrderNumberLinkLabel.Name = "HeaderOrderNumberLinkLabel";
            HeaderOrderNumberLinkLabel.Size = new Size(241, 13);
            HeaderOrderNumberLinkLabel.TabIndex = 2;
            HeaderOrderNumberLinkLabel.TabStop = true;
            HeaderOrderNumberLinkLabel.Text = "(Screw) - S 1599999999, (PushIn) -P 189898989";
            HeaderOrderNumberLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(HeaderOrderNumberLinkLabel_LinkClicked);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 250;
            timer1.Tick += new EventHandler(Timer1_Tick);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                ribbonControl1.ExpandCollapseItem,
                PDFQATButton,
                XMLQATButton,
                AboutQATButton
            });
            ribbonControl1.Location = new Point(0, 0);
            ribbonControl1.MaxItemId = 4;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.RibbonStyle = RibbonControlStyle.TabletOffice;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new Size(835, 27);
            ribbonControl1.Toolbar.ItemLinks.Add(PDFQATButton);
            ribbonControl1.Toolbar.ItemLinks.Add(XMLQATButton);
            ribbonControl1.Toolbar.ItemLinks.Add(AboutQATButton);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // PDFQATButton
            // 
            PDFQATButton.Caption = "Save As PDF";
            PDFQATButton.Id = 1;
            PDFQATButton.ImageUri.Uri = "ExportToPDF";
            PDFQATButton.Name = "PDFQATButton";
            PDFQATButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(PDFQATButton_ItemClick);
            // 
            // XMLQATButton
            // 
            XMLQATButton.Caption = "Export To XML";
            XMLQATButton.Id = 2;
            XMLQATButton.ImageUri.Uri = "ExportToXML";
            XMLQATButton.Name = "XMLQATButton";
            XMLQATButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(XMLQATButton_ItemClick);
            // 
            // AboutQATButton
            // 
            AboutQATButton.Caption = "Information";
            AboutQATButton.Glyph = Properties.Resources.AboutIcon;
            AboutQATButton.Id = 3;
            AboutQATButton.Name = "AboutQATButton";
            AboutQATButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(AboutQATButton_ItemClick);
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ToolOptionsRibbonPageGroup });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Device";
            ribbonPage1.Visible = false;
            // 
            // ToolOptionsRibbonPageGroup
            // 
            ToolOptionsRibbonPageGroup.AllowTextClipping = false;
            ToolOptionsRibbonPageGroup.ItemLinks.Add(XMLQATButton);
            ToolOptionsRibbonPageGroup.ItemLinks.Add(AboutQATButton);
            ToolOptionsRibbonPageGroup.ItemLinks.Add(PDFQATButton);
            ToolOptionsRibbonPageGroup.Name = "ToolOptionsRibbonPageGroup";
            ToolOptionsRibbonPageGroup.Text = resources.GetString("ToolOptionsRibbonPageGroup.Text");
            // 
            // CbDeviceTypLabel
            // 
            CbDeviceTypLabel.AutoSize = true;
            CbDeviceTypLabel.Location = new Point(3, 11);
            CbDeviceTypLabel.Name = "CbDeviceTypLabel";
            CbDeviceTypLabel.Size = new Size(70, 13);
            CbDeviceTypLabel.TabIndex = 32;
            CbDeviceTypLabel.Text = "Device Type:";
            // 
            // CbDeviceTyp
            // 
            CbDeviceTyp.DataSource = null;
            CbDeviceTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            CbDeviceTyp.Location = new Point(3, 36);
            CbDeviceTyp.Name = "CbDeviceTyp";
            CbDeviceTyp.Size = new Size(175, 22);
            CbDeviceTyp.TabIndex = 31;
            CbDeviceTyp.SelectedIndexChanged += new EventHandler(CbDeviceTyp_SelectedIndexChanged);
            // 
            // headerTableLayoutPanel
            // 
            headerTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            headerTableLayoutPanel.BackColor = Color.Transparent;
            headerTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            headerTableLayoutPanel.ColumnCount = 2;
            headerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.77566F));
            headerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 74.22434F));
            headerTableLayoutPanel.Controls.Add(CbDeviceTypePanel, 0, 0);
            headerTableLayoutPanel.Controls.Add(HeaderDescriptionPanel, 1, 0);
            headerTableLayoutPanel.Location = new Point(0, 30);
            headerTableLayoutPanel.Name = "headerTableLayoutPanel";
            headerTableLayoutPanel.RowCount = 1;
            headerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            headerTableLayoutPanel.Size = new Size(834, 84);
            headerTableLayoutPanel.TabIndex = 37;
            // 
            // CbDeviceTypePanel
            // 
            CbDeviceTypePanel.Controls.Add(CbDeviceTypLabel);
            CbDeviceTypePanel.Controls.Add(CbDeviceTyp);
            CbDeviceTypePanel.Location = new Point(4, 4);
            CbDeviceTypePanel.Name = "CbDeviceTypePanel";
            CbDeviceTypePanel.Size = new Size(200, 72);
            CbDeviceTypePanel.TabIndex = 0;
            // 
            // HeaderDescriptionPanel
            // 
            HeaderDescriptionPanel.BackColor = Color.Transparent;
            HeaderDescriptionPanel.Controls.Add(HeaderOrderNumberLinkLabel);
            HeaderDescriptionPanel.Controls.Add(HeaderDescriptionLabel);
            HeaderDescriptionPanel.Location = new Point(219, 4);
            HeaderDescriptionPanel.Name = "HeaderDescriptionPanel";
            HeaderDescriptionPanel.Size = new Size(607, 72);
            HeaderDescriptionPanel.TabIndex = 1;
            // 
            // DipSwitchToolUi
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(835, 743);
            Controls.Add(headerTableLayoutPanel);
            Controls.Add(devicePanel);
            Controls.Add(statusStrip);
            Controls.Add(ribbonControl1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(845, 748);
            MinimumSize = new Size(845, 748);
            Name = "DipSwitchToolUi";
            Ribbon = ribbonControl1;
            Text = "DIP-Switch Tool";
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ((ISupportInitialize)ribbonControl1).EndInit();
            headerTableLayoutPanel.ResumeLayout(false);
            CbDeviceTypePanel.ResumeLayout(false);
            CbDeviceTypePanel.PerformLayout();
            HeaderDescriptionPanel.ResumeLayout(false);
            HeaderDescriptionPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Set the font of the window when it is loaded
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Set on Load after the layout has been built; an 11-pixel font is inherited by child
            // controls that do not set their own, and AutoScaleMode.None keeps the form from
            // rescaling because of it.
            Font = new Font("Microsoft Sans Serif", 11F, GraphicsUnit.Pixel);
        }
    }
}
