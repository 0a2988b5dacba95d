/*
 * Builds a settings window for one Act20p device. It lays out a label and an editor for each input
 * and output parameter, binds them to the parameter objects, and places DIP-switch and
 * potentiometer pictures over the device diagram. User edits reach the device through the two
 * change handlers, which pass the control's Name (the parameter ID) and the new value to
 * ConfigurationChanged. Values flowing back are pulled into the controls by the PropertyChanged
 * handlers that FollowBindingSources attaches, so the constructor must build every control before
 * calling it. WriteConfigurationToXML saves the current state as an XML file.
 */
using System;
using System.Windows.Forms;
using ACT20MExample.Devices.Act20p;
using System.Xml;

namespace ACT20MExample
{
    public partial class Act20pUi : Form
    {
        /// <summary>
        /// Device whose parameter lists, images and switches drive both the generated controls and
        /// the XML export.
        /// </summary>
        private readonly Act20p _selectedDevice;
        /// <summary>
        /// Controls created and laid out by InitializeComponent; the form itself is borderless and
        /// fixed at 834 by 605 pixels.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel bottomPanel;
        private Panel mainPanel;
        private FlowLayoutPanel PanelInput;
        private PictureBox moduleImage;
        private FlowLayoutPanel panelOutput;
        private Panel emptyPanel;
        private PictureBox deviceImage;

        internal Act20pUi(Act20p selectedDevice)
        {
            InitializeComponent();
            _selectedDevice = selectedDevice;
            // Called before AddUiElements, so the lists that method reads reflect the initialised
            // device.
            _selectedDevice.Initialise();  

            //generate form-elements dynamically
            AddUiElements();
            // Attaches only to controls that exist now, including the picture boxes nested in
            // deviceImage, so it has to follow AddUiElements; a control added later gets no
            // refresh handler.
            FollowBindingSources(Controls);
        }

        /// <summary>
        /// Writes the root element, then the Input, Output and DIPSwitches sections in that order;
        /// XmlWriter.Create creates the file or overwrites an existing one.
        /// </summary>
        public void WriteConfigurationToXML(string projectName, string fileName)
        {
            using(XmlWriter writer = XmlWriter.Create(fileName))
            {
                writer.WriteStartDocument();
                // Spaces are stripped from the device name because XML element names cannot
                // contain them; for example, a name "A B" becomes "AB-" followed by the Module
                // string.
                writer.WriteStartElement(_selectedDevice.Name.Replace(" ", "") + "-" + Act20PStrings.Module);
                writer.WriteStartElement(Act20PStrings.Input);

                foreach (var param in _selectedDevice.InputParameters)
                {
                    // Each parameter becomes a Parameter element holding Name, taken from its
                    // label. Only Enum and Bool parameters also get a Value element; any other
                    // type is written with its Name alone.
                    writer.WriteStartElement(Act20PStrings.Parameter);
                    writer.WriteElementString(Act20PStrings.Name, param.Label);
                    if(param.ParameterType == ParameterType.Enum)
                    {
                        var enumParam = (EnumParameter)param;
                        // The enum value is stored as the Name of its entry, which is the text
                        // shown in the combo box.
                        writer.WriteElementString(Act20PStrings.Value, enumParam.Value.Name);
                    }
                    else if(param.ParameterType == ParameterType.Bool)
                    {
                        var boolParam = (ValueParameter<bool>)param;
                        // bool.ToString writes "True" or "False".
                        writer.WriteElementString(Act20PStrings.Value, boolParam.Value.ToString());
                    }

                   writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement(Act20PStrings.Output);
                // Same element layout as the input section.
                foreach (var param in _selectedDevice.OutputputParameters)
                {
                    writer.WriteStartElement(Act20PStrings.Parameter);
                    writer.WriteElementString(Act20PStrings.Name, param.Label);
                    if (param.ParameterType == ParameterType.Enum)
                    {
                        var enumParam = (EnumParameter)param;
                        writer.WriteElementString(Act20PStrings.Value, enumParam.Value.Name);
                    }
                    else if (param.ParameterType == ParameterType.Bool)
                    {
                        var boolParam = (ValueParameter<bool>)param;
                        writer.WriteElementString(Act20PStrings.Value, boolParam.Value.ToString());
                    }

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                //save Dip-switch settings
                writer.WriteStartElement(Act20PStrings.DIPSwitches);
                {
                    // number counts switches within the current set, and setnumber indexes
                    // DipSwitchSets, whose entries give how many switches each set holds.
                    var number = 0;

                    var setnumber = 0;

                    foreach (var dip in _selectedDevice.DipSwitches)
                    {
                        if (number == 0)
                        {
                            // A new set element, named S1, S2 and so on, opens at the first switch
                            // of each set.
                            writer.WriteStartElement("S" + (setnumber + 1));
                        }

                        number++;
                        // Each switch writes its 1-based position in the set and its state as
                        // sibling elements, so a reader must pair No. and State by their order.
                        writer.WriteElementString("No.", number.ToString());
                        if (dip.State)
                        {
                            writer.WriteElementString(Act20PStrings.State, "ON");
                        }
                        else
                        {
                            writer.WriteElementString(Act20PStrings.State, "OFF");
                        }

                        // When the count reaches the size of the set, the set element closes and
                        // counting restarts. For example, sizes {4, 2} with six switches give S1
                        // with No. 1 to 4 and S2 with No. 1 to 2.
                        if (number == _selectedDevice.DipSwitchSets[setnumber])
                        {
                            setnumber++;
                            writer.WriteEndElement();
                            number = 0;
                        }
                    }

                    // Closes DIPSwitches; WriteEndDocument then closes the root element, which is
                    // still open.
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
        }

        /// <summary>
        /// Builds controls in list order, so the order of the parameter lists fixes the on-screen
        /// order.
        /// </summary>
        private void AddUiElements()
        {
            //add ui elements for input-module configuration
            foreach (var device in _selectedDevice.InputParameters)
            {
                if (device.ParameterType == ParameterType.Enum)
                {
                    // The label is added before its editor, so in the top-down flow panel each
                    // caption sits directly above its control. Input controls are anchored right,
                    // toward the block diagram in the middle column.
                    var label = ConfigureLabelControl(device, AnchorStyles.Right);
                    var comboBox = ConfigureComboboxControl((EnumParameter)device, AnchorStyles.Right);
                    PanelInput.Controls.Add(label);
                    PanelInput.Controls.Add(comboBox);
                }
                else if (device.ParameterType == ParameterType.Bool)
                {
                    var label = ConfigureLabelControl(device, AnchorStyles.Right);
                    var checkbox = ConfigureCheckBoxControl((ValueParameter<bool>)device, AnchorStyles.Right);
                    PanelInput.Controls.Add(label);
                    PanelInput.Controls.Add(checkbox);
                }
                else
                {
                    // Only Enum and Bool parameters have editors; any other type aborts
                    // AddUiElements, and the constructor throws.
                    throw new Exception("Unknown datatype");
                }
            }

            //add ui elements for output-module configuration
            foreach (var device in _selectedDevice.OutputputParameters)
            {
                if (device.ParameterType == ParameterType.Enum)
                {
                    // Output controls are anchored left, toward the block diagram.
                    var label = ConfigureLabelControl(device, AnchorStyles.Left);
                    var comboBox = ConfigureComboboxControl((EnumParameter)device, AnchorStyles.Left);
                    panelOutput.Controls.Add(label);
                    panelOutput.Controls.Add(comboBox);
                }
                else if (device.ParameterType == ParameterType.Bool)
                {
                    var label = ConfigureLabelControl(device, AnchorStyles.Left);
                    var checkbox = ConfigureCheckBoxControl((ValueParameter<bool>)device, AnchorStyles.Left);
                    panelOutput.Controls.Add(label);
                    panelOutput.Controls.Add(checkbox);
                }
                else
                {
                    throw new Exception("Unknown datatype");
                }
            }

            //create images and bind sources
            deviceImage.DataBindings.Add("BackgroundImage", _selectedDevice, "DeviceDiagram");
            // BackgroundImage is bound rather than set once, so a change to DeviceDiagram or
            // BlockDiagram appears once FollowBindingSources relays it.
            moduleImage.DataBindings.Add("BackgroundImage", _selectedDevice, "BlockDiagram");

            //add dip-switches
            foreach (var item in _selectedDevice.DipSwitches)
            {
                // Each switch image is a child of deviceImage, so its bound Location is relative
                // to the device diagram and not to the form.
                var pictureBox = new PictureBox();
                pictureBox.Size = new System.Drawing.Size(42, 10);
                pictureBox.BackColor = System.Drawing.Color.Transparent;
                pictureBox.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                deviceImage.Controls.Add(pictureBox);
                pictureBox.DataBindings.Add("Location", item, "Location");
                pictureBox.DataBindings.Add("BackgroundImage", item, "StateImage");
            }

            //add potis
            if (_selectedDevice.PotentiomenterMarkers != null)
            {
                foreach (var item in _selectedDevice.PotentiomenterMarkers)
                {
                    var pictureBox = new PictureBox();
                    pictureBox.Size = new System.Drawing.Size(56, 38);
                    pictureBox.BackColor = System.Drawing.Color.Transparent;
                    pictureBox.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    deviceImage.Controls.Add(pictureBox);
                    pictureBox.DataBindings.Add("Location", item, "Location");
                    pictureBox.DataBindings.Add("BackgroundImage", item, "StateImage");
                }
            }
        }

        /// <summary>
        /// Mono's bindings don't follow INotifyPropertyChanged, so each bound value is read again
        /// when its source reports a change of the bound property.
        /// </summary>
        private static void FollowBindingSources(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    // The cast on the next line requires every data-bound source on the form to
                    // derive from Bindable; any other source throws InvalidCastException there.
                    // This local copy gives each handler its own binding.
                    var followed = binding;
                    ((Bindable) followed.DataSource).PropertyChanged += (sender, e) =>
                    {
                        // Only a change of the property this binding reads triggers ReadValue,
                        // which copies the source value into the control; changes to other
                        // properties of the same source are ignored.
                        if (e.PropertyName == followed.BindingMemberInfo.BindingField)
                            followed.ReadValue();
                    };
                }
                // Recursion reaches the DIP-switch and potentiometer pictures inside deviceImage.
                FollowBindingSources(control.Controls);
            }
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            // Name holds the parameter ID set in ConfigureComboboxControl, and SelectedItem is an
            // EnumEntry because the list source is EnumEntries.
            _selectedDevice.ConfigurationChanged(comboBox.Name, (EnumEntry) comboBox.SelectedItem);
        }

        private void checkBox_CheckStateChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            // Checked is passed as the new bool value, keyed by the parameter ID held in Name.
            _selectedDevice.ConfigurationChanged(checkBox.Name, checkBox.Checked);
        }

        #region Ui-Element Configuration

        /// <summary>
        /// The label text is bound to the parameter's Label, so a change to Label updates the
        /// caption.
        /// </summary>
        private Label ConfigureLabelControl(Parameter parameter, AnchorStyles anchorStyle)
        {
            //create label with text depending on label value
            return new Label
            {
                DataBindings = { { "Text", parameter, "Label" } },
                Anchor = anchorStyle,
                AutoSize = true
            };
        }

        private ComboBox ConfigureComboboxControl(EnumParameter enumParameter, AnchorStyles anchorStyle)
        {
            var comboBox = new ComboBox();
            var source = new BindingSource();
            // The combo box lists the parameter's EnumEntries and shows each entry's Name.
            source.DataSource = enumParameter.EnumEntries;

            comboBox.DataSource = source;
            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Value";
            // Name carries the parameter ID so the shared change handler knows which setting to
            // report.
            comboBox.Name = enumParameter.ID;
            //set bindings
            comboBox.DataBindings.Add("SelectedItem", enumParameter, "Value");
            // Visible and Enabled follow the parameter's own flags, so the device can hide or lock
            // a choice.
            comboBox.DataBindings.Add("Visible", enumParameter, "Visible");
            comboBox.DataBindings.Add("Enabled", enumParameter, "Enabled");
            comboBox.Width = 150;
            // DropDownList allows only entries from the list, never typed text.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Anchor = anchorStyle;
            //add Event-Handler for state change
            comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            return comboBox;
        }

        private CheckBox ConfigureCheckBoxControl(ValueParameter<bool> boolParameter, AnchorStyles anchorStyle)
        {
            var checkBox = new CheckBox();
            //bind checkbox
            checkBox.DataBindings.Add("Checked", boolParameter, "Value");
            // Unlike the combo box, the check box binds only Enabled; its visibility is not bound.
            checkBox.DataBindings.Add("Enabled", boolParameter, "Enabled");
            checkBox.Anchor = anchorStyle;
            checkBox.AutoSize = true;
            // Name carries the parameter ID for checkBox_CheckStateChanged.
            checkBox.Name = boolParameter.ID;
            //add event-handler for state change
            checkBox.CheckStateChanged += checkBox_CheckStateChanged;
            return checkBox;
        }

        #endregion Ui-Element Configuration
    }
}
