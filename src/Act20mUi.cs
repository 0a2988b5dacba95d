/*
 * Shows the DIP-switch settings of one Act20M device and lets the user choose the input, up to two
 * outputs, up to four additional options and, where the device offers it, a start and end
 * temperature. The parameterized constructor first groups the designer controls into lists (pins,
 * option slots, temperature boxes, input/output boxes) and then calls
 * CbDeviceTyp_SelectionChanged, which hides the per-device controls, fills the combo boxes from
 * the device and recomputes the switches. Every recompute runs through SetDipSwitchConfig, which
 * passes the current selections to the device's CreateDipConfig and paints each pin picture on or
 * off. Combo box handlers do their work only while the sending box is visible, so the code fills
 * boxes while they are hidden and then triggers one recompute itself. WriteConfigurationTOXML
 * saves the visible selections and pin states as XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ACT20MExample.Devices;
using ACT20MExample.Properties;

namespace ACT20MExample
{
    /// <summary>
    ///     UI class
    /// </summary>
    internal partial class Act20mUi : Form
    {
        private readonly DeviceRepresentation _act20MDevs = new DeviceRepresentation();
        /// <summary>
        /// Pins in order mPin1..mPin20; index i receives flag i of CreateDipConfig and is written
        /// as pin i+1 of the XML, so the order set in AddPicBox must not change.
        /// </summary>
        private readonly List<PictureBox> _dipSwitch = new List<PictureBox>();
        /// <summary>
        /// Closed by Form1_FormClosing when it is not null.
        /// </summary>
        private readonly Form _licenseForm;
        /// <summary>
        /// Pin pictures are set to these exact instances, and WriteConfigurationTOXML finds the pin
        /// state by comparing Image against them by reference, so a pin given any other Bitmap gets
        /// no State element.
        /// </summary>
        private readonly Bitmap _off = Resources.off;
        private readonly Bitmap _on = Resources.on;
        private Act20M _selectedDevice;
        /// <summary>
        /// Four option slots filled by ActivateSpecials; slots 0 and 2 sit in the left input panel,
        /// slots 1 and 3 in the right output panel.
        /// </summary>
        private List<GuiItemBox> _specialBox;
        /// <summary>
        /// How many option slots ActivateSpecials filled; SetDipSwitchConfig reads only this many
        /// slots.
        /// </summary>
        private int _activeSpecials;
        /// <summary>
        /// Index 0 is the start temperature box, index 1 the end temperature box.
        /// </summary>
        private List<GuiItemBox> _temperatureBox;
        /// <summary>
        /// Index 0 is the input box, 1 output channel 1, 2 output channel 2.
        /// </summary>
        private List<GuiItemBox> _inputOutputBox;

        /// <summary>
        ///     default constructor
        /// </summary>
        public Act20mUi()
        {
            // Only builds the controls; the helper lists stay null or empty, so
            // CbDeviceTyp_SelectionChanged needs the parameterized constructor to have run first.
            InitializeComponent();
        }

        /// <summary>
        ///     parameterized constructor
        /// </summary>
        /// <param name="selectedDevice"></param>
        internal Act20mUi(Act20M selectedDevice)
            : this()
        {
            // The lists must be built before CbDeviceTyp_SelectionChanged, because every step of
            // it indexes them.
            _selectedDevice = selectedDevice;
            AddPicBox();
            AddSpecialBox();
            AddTemperatureBox();
            AddInOutBox();
            CbDeviceTyp_SelectionChanged(selectedDevice);
        }

        /// <summary>
        /// Pairs a combo box with its label; the temperature boxes also keep their numeric values
        /// and their display rows here.
        /// </summary>
        private class GuiItemBox
        {
            public ComboBox Box;
            public Label Label;
            /// <summary>
            /// Temperatures in the unit currently shown, filtered to the device range; rebuilt by
            /// every ActivateTemperature call.
            /// </summary>
            public List<double> BoxList;
            /// <summary>
            /// Index selected before the latest change; temperatureBoxItemChanged compares against
            /// it to decide in which direction to skip a header row.
            /// </summary>
            public int BoxOldSelectedIndex;
            /// <summary>
            /// Rows shown in the box, header rows included; a selectable row's Value is its index
            /// into BoxList.
            /// </summary>
            public List<ComboBoxItem> BoxItems; 

            /// <summary>
            /// Method to set the visible to the given boolean
            /// </summary>
            public void Visbile(bool visbale)
            {
                Label.Visible = visbale;
                Box.Visible = visbale;
            }
        }

        /// <summary>
        /// One row of a temperature box: header rows have Selectable false and Value -1, value rows
        /// have Selectable true and the BoxList index as Value.
        /// </summary>
        private class ComboBoxItem 
        {
            public int Value { get; set; }
            public string Text { get; set; }
            public bool Selectable { get; set; }
        }
        

        /// <summary>
        ///     Source changed, update the UI
        /// </summary>
        /// <param name="selectedDevice"></param>
        public void CbDeviceTyp_SelectionChanged(Act20M selectedDevice)
        {
            // Order matters: UpdateUiElements hides old controls and sets images, ChangeUserConfig
            // fills input and outputs, ActivateTemperature needs the input selection, and
            // SetDipSwitchConfig needs everything else to be filled.
            _selectedDevice = selectedDevice;
            UpdateUiElements();
            ChangeUserConfig();
            ActivateTemperature();
            SetDipSwitchConfig();
        }

        #region UpdatingUiConfiguration

        #region Change things

        /// <summary>
        /// Fills the input and output boxes from the device; the input box is hidden by
        /// SetInvisible4All, so setting SelectedIndex here does not start the full handler work.
        /// </summary>
        private void ChangeUserConfig()
        {
            // Input
            _inputOutputBox[0].Box.Items.Clear();
            _inputOutputBox[0].Box.Items.AddRange(_selectedDevice.InputItems.ToArray());
            // Assumes the device supplies at least one input item.
            _inputOutputBox[0].Box.SelectedIndex = 0;
            _inputOutputBox[0].Visbile(true);

            mCBOutputCh1.Items.Clear();
            mCBOutputCh2.Items.Clear();
            foreach (var pair in _selectedDevice.OutputItems)
            {
                // Only keys 1 and 2 are used; any other key is ignored, and channel 2 is shown
                // only when the device supplies key 2.
                if (pair.Key == 1)
                {
                    _inputOutputBox[1].Box.Items.AddRange(pair.Value.ToArray());
                    _inputOutputBox[1].Box.Visible = false;
                    _inputOutputBox[1].Box.SelectedIndex = 0;
                }
                else if (pair.Key == 2)
                {
                    // Channel 2 is filled while still hidden and shown only after the selection,
                    // so its handler does not run during setup.
                    _inputOutputBox[2].Box.Items.AddRange(pair.Value.ToArray());

                    _inputOutputBox[2].Box.SelectedIndex = 0;
                    _inputOutputBox[2].Visbile(true);
                }

            }

            // Runs the input handler once after all boxes are filled, which builds the temperature
            // boxes and recomputes the switches.
            IndexChanged(null, null);

            // Channel 1 is shown only now, after the recompute above.
            _inputOutputBox[1].Visbile(true);
        }

        private void UpdateUiElements()
        {
            // Resets to the shared base view first, so the steps below only need to show what this
            // device uses.
            SetInvisible4All();
            ActivateDips();

            // display the image
            mModuleImage.BackgroundImage = _selectedDevice.DeviceDiagram;

            // Set the block OLP image
            mBlock.Image = _selectedDevice.BlockDiagram;

            mInputSensor.Image = _selectedDevice.InputSensor;
            mOutputSensor.Image = _selectedDevice.OutputSensor;

            // Only the label text of channel 1 depends on the channel count; channel 2 is shown
            // later by ChangeUserConfig.
            ActivateChannel2(_selectedDevice.Channels == 2);
            ActivateSpecials();
        }

        /// <summary>
        /// Activates the temperautre group box
        /// </summary>
        private void ActivateTemperature()
        {
            // Returns null when the device has no temperature setting for this input; otherwise
            // index 0 and 1 bound the allowed range used to filter the start and end lists.
            var avalibleTemp = _selectedDevice.GetTemperatureInfos(mCBInput.SelectedItem as string);

            // Values are converted with F = C × 1.8 + 32, so 100 °C becomes 212 °F.
            var unit = " °C";
            if (checkBoxFahrenheit.Checked)
                unit = " °F";


            // BoxList is rebuilt on each call, and rows keep their Value indices only if the list
            // keeps the same length and order.
            if (avalibleTemp != null)
            {
                _temperatureBox[0].BoxList = new List<double>();
                _temperatureBox[1].BoxList = new List<double>();

                _temperatureBox[1].Visbile(false);
                _temperatureBox[0].Visbile(false);

                // The flag works inverted: the box rows are rebuilt when it ends up false.
                var createNewItems = true;
                foreach (var possible in _selectedDevice.AvalibleTemperatureStart)
                {
                    if (possible >= avalibleTemp[0] && possible <= avalibleTemp[1])
                    {
                        double temp;
                        if (unit.Equals(" °F"))
                            temp = possible * 1.8 + 32;
                        else
                            temp = possible;

                        _temperatureBox[0].BoxList.Add(temp);
                    }
                }

                // check if its neccessary to create a new collection
                var count = -1;
                // count stays -1 while the box has no rows yet, which never matches a list length,
                // so the first call always builds the rows.
                if (_temperatureBox[0].BoxItems != null)
                {
                    count = 0;
                    foreach (var item in _temperatureBox[0].BoxItems)
                    {
                        if (item.Selectable)
                            count++;
                    }
                    // Row 1 is the first value row after the leading header; a unit in it that
                    // differs from the chosen unit forces a rebuild.
                    if (_temperatureBox[0].BoxItems[1].Text.Contains("F") && unit.Contains("C"))
                        createNewItems = false;
                    if (_temperatureBox[0].BoxItems[1].Text.Contains("C") && unit.Contains("F"))
                        createNewItems = false;
                }
                // A different number of selectable values means the range changed, so the rows are
                // rebuilt.
                if (_temperatureBox[0].BoxList.Count != count)
                    createNewItems = false;
                // redraw the component
                if (!createNewItems)
                {
                    // The selected text is kept so the same entry can be selected again after the
                    // rebuild; "-1" ends in no unit and so matches no row.
                    String selectedItemText = null;
                    if (_temperatureBox[0].Box.SelectedIndex >= 0)
                        selectedItemText = _temperatureBox[0].BoxItems[_temperatureBox[0].Box.SelectedIndex].Text;
                    if (selectedItemText == null)
                        selectedItemText = "-1";

                    _temperatureBox[0].Box.Items.Clear();
                    // Groups of at least five values get a header row, as built by
                    // createTemperatureBoxBoxItems.
                    _temperatureBox[0].BoxItems = createTemperatureBoxBoxItems(_temperatureBox[0].BoxList, unit, 5);
                    _temperatureBox[0].Box.Items.AddRange(_temperatureBox[0].BoxItems.ToArray());

                    createNewItems = true;
                    // Searches the new rows for the old text; after a unit switch the texts
                    // differ, so the default entry is chosen.
                    int j = 0;
                    for (; j < _temperatureBox[0].BoxItems.Count; j++)                    
                        if (_temperatureBox[0].BoxItems[j].Text.Equals(selectedItemText))
                        {
                            createNewItems = false;
                            break;
                        }
                    // Hidden while selecting, so the handler only records the index and does not
                    // recompute; when no match is found the start box defaults to row 1, the first
                    // entry after the header.
                    if (!createNewItems)
                    {
                        _temperatureBox[0].Visbile(false);
                        _temperatureBox[0].Box.SelectedIndex = j;
                        _temperatureBox[0].BoxOldSelectedIndex = _temperatureBox[0].Box.SelectedIndex;
                    }
                    else
                        _temperatureBox[0].Box.SelectedIndex = 1;
                }

                _temperatureBox[0].Visbile(true);

                #region second part of the box

                // The end box follows the same steps as the start box, but its default is the last
                // row.
                createNewItems = true;
                foreach (var possible in _selectedDevice.AvalibleTemperatureEnd)
                {
                    if (possible >= avalibleTemp[0] && possible <= avalibleTemp[1])
                    {
                        double temp;
                        if (unit.Equals(" °F"))
                            temp = possible * 1.8 + 32;
                        else
                            temp = possible;

                        _temperatureBox[1].BoxList.Add(temp);
                    }
                }
                // check if its neccessary to create a new collection
                count = -1;
                if (_temperatureBox[1].BoxItems != null)
                {
                    count = 0;
                    foreach (var item in _temperatureBox[1].BoxItems)
                    {
                        if (item.Selectable)
                            count++;
                    }
                    if (_temperatureBox[1].BoxItems[1].Text.Contains("F") && unit.Contains("C"))
                        createNewItems = false;
                    if (_temperatureBox[1].BoxItems[1].Text.Contains("C") && unit.Contains("F"))
                        createNewItems = false;
                }
                if (_temperatureBox[1].BoxList.Count != count)
                    createNewItems = false;
                
                // redraw the component
                if (!createNewItems)
                {
                    _temperatureBox[1].Box.Visible = false;
                    String selectedItemText = null;
                    if (_temperatureBox[1].Box.SelectedIndex >= 0)
                        selectedItemText = _temperatureBox[1].BoxItems[_temperatureBox[1].Box.SelectedIndex].Text;
                    if (selectedItemText == null)
                        selectedItemText = "-1";

                    _temperatureBox[1].Box.Items.Clear();
                    _temperatureBox[1].BoxItems = createTemperatureBoxBoxItems(_temperatureBox[1].BoxList, unit, 5);
                    _temperatureBox[1].Box.Items.AddRange(_temperatureBox[1].BoxItems.ToArray());

                    createNewItems = true;
                    int j = 0;
                    for (; j < _temperatureBox[1].BoxItems.Count; j++)
                        if (_temperatureBox[1].BoxItems[j].Text.Equals(selectedItemText))
                        {
                            createNewItems = false;
                            break;
                        }
                    // On a match the old index is restored and recorded; otherwise the last row is
                    // chosen.
                    if (!createNewItems)
                    {
                        _temperatureBox[1].Visbile(false);
                        _temperatureBox[1].Box.SelectedIndex = j;
                        _temperatureBox[1].BoxOldSelectedIndex = _temperatureBox[1].Box.SelectedIndex;
                    }
                    else
                        _temperatureBox[1].Box.SelectedIndex = _temperatureBox[1].Box.Items.Count -1;
                }
                _temperatureBox[1].Visbile(true);

                #endregion

                // The unit checkbox is shown only when the device supports temperature for the
                // selected input.
                checkBoxFahrenheit.Visible = true;
            }
            else
            {
                checkBoxFahrenheit.Visible = false;
            }
        }


        /// <summary>
        /// Return a opinionated List of items which contains of items, categories and
        /// </summary>
        /// <param name="avalibleTemp"></param>
        /// <param name="unit"></param>
        /// <param name="minGroupItems"></param>
        /// <returns></returns>
        private List<ComboBoxItem> createTemperatureBoxBoxItems(List<double> avalibleTemp, String unit, int minGroupItems)
        {
            // Values are truncated to integers for the row texts, so 98.6 is shown as 98.
            List<int> intList = new List<int>();

            foreach (var item in avalibleTemp)
            {
                double temp = (double)item;
                intList.Add((int)temp);
            }

            ComboBoxItem cache = new ComboBoxItem();
            List<ComboBoxItem> item3 = new List<ComboBoxItem>();
            int c = 0;
            int group = 100;
            // stop is the lower hundred of the first value and starts the first header text;
            // integer division truncates, so 250 gives 200. intList[0] is read, so the list needs
            // at least one value.
            int stop = (int)((double)(intList[0] / 100)) * 100;
            int values = -1;
            for (int i = 0; i < intList.Count; i++)
            {
                c++;

                // Maps each value so that its remainder by 100 falls while the values stay in one
                // hundred and rises when they cross into the next; positive values are taken as
                // 20000 − v, so 180 gives 20 and 210 gives 90.
                int go = intList[i];
                if (go <= 0)
                    go = -go;
                else
                    go = 20000 - go;
                
                // group keeps the smallest remainder seen since the last boundary; a remainder not
                // below it marks a crossing into the next hundred.
                int mod = go % 100;
                // c counts values since the last header; unless c − 2 reaches minGroupItems no
                // header is emitted and the values join the next group.
                if (mod < group) // Item falls not in the group.
                    group = mod;
                else
                {
                    // Item is in a group 
                    if (c - 2 >= minGroupItems)
                    {
                        // Header rows carry Value -1 and cannot be selected.
                        cache = new ComboBoxItem();
                        cache.Selectable = false;
                        cache.Value = -1;
                        // When the previous value is not an exact hundred, the current value opens
                        // the next range, so i is raised by one to make i − 1 point at it; with
                        // 180 then 210 the header ends at 199 and 180 stays in the group.
                        if (group != 0 && i != 0)
                            i++;

                        // Header end is the hundred below the boundary value minus one for
                        // positive values, so 210 gives 199; for negative values it is that
                        // hundred plus one.
                        if(avalibleTemp[i-1] < 0)
                            cache.Text = stop + unit + " ... " + (((int)(avalibleTemp[i-1] / 100) * 100)+1) + unit;
                        else
                            cache.Text = stop + unit + " ... " + (((int)(avalibleTemp[i - 1] / 100)*100) - 1) + unit;
                        // The next header starts at the hundred of the boundary value, for example
                        // 200.
                        stop = (int)((double)(avalibleTemp[i - 1] / 100)) * 100;
                        item3.Add(cache);
                        

                        // Adds the value rows since the last emitted one, up to two before i, then
                        // restores i and restarts c.
                        for (int j = values + 1; j < i - 1; j++)
                        {
                            cache = new ComboBoxItem();
                            cache.Selectable = true;
                            cache.Value = j;
                            cache.Text = intList[j] + unit;
                            item3.Add(cache);

                            values = j;
                        }

                        // Itterate one back
                        c = 2;
                        if (group != 0 && i != 0)
                            i--;
                    }
                    // 101 is above any remainder, so the next value always starts a new minimum.
                    group = 101;
                }

                // add the last item
                if (i == intList.Count - 1)
                {
                    // For the final value a closing header is added and then all rows not yet
                    // emitted, up to the last value.
                    cache = new ComboBoxItem();
                    cache.Selectable = false;
                    cache.Value = -1;

                    // Positive last values round up to the next hundred, so 350 gives 400; this
                    // branch reads index i − 1, so the list needs at least two values.
                    if (avalibleTemp[i] < 0)
                        cache.Text = stop + " " + unit + " ... " + ((int)((avalibleTemp[i]- 0.01) / 100) * 100) + unit;
                    else
                        cache.Text = stop + unit + " ... " + (((int)((avalibleTemp[i]/100)+1))*100) + unit;

                    stop = (int)((double)(avalibleTemp[i - 1] / 100)) * 100;
                    item3.Add(cache);

                    for (int j = values + 1; j < i + 1; j++)
                    {
                        cache = new ComboBoxItem();
                        cache.Selectable = true;
                        cache.Value = j;
                        cache.Text = intList[j] + unit;
                        item3.Add(cache);
                    }
                }
            }
            return item3;
        }


        private void ActivateDips()
        {
            // Pins 8 to 20 are shown only when the count lies between 8 and 20; pins 1 to 7 are
            // shown below in every case.
            var ipCount = _selectedDevice.GetActiveDips();
            // The ladder of checks shows every pin from 8 up to the count, for example 12 shows
            // pins 8 to 12.
            if (ipCount >= 8 && ipCount <= 20)
            {
                if (ipCount >= 20)
                    mPin20.Visible = true;
                if (ipCount >= 19)
                    mPin19.Visible = true;
                if (ipCount >= 18)
                    mPin18.Visible = true;
                if (ipCount >= 17)
                    mPin17.Visible = true;
                if (ipCount >= 16)
                    mPin16.Visible = true;
                if (ipCount >= 15)
                    mPin15.Visible = true;
                if (ipCount >= 14)
                    mPin14.Visible = true;
                if (ipCount >= 13)
                    mPin13.Visible = true;
                if (ipCount >= 12)
                    mPin12.Visible = true;
                if (ipCount >= 11)
                {
                    // A count of 11 or more uses a second switch: pins 11 to 20 are placed by the
                    // device starting from (100, 226).
                    label4.Visible = true;
                    mPin11.Visible = true;
                    mPin11.Location = new System.Drawing.Point(100, 226);

                    // DipLocation must return at least ten points, one per pin in the row.
                    var drawDip = _selectedDevice.DipLocation(mPin11.Location);

                    mPin11.Location = drawDip[0];
                    mPin12.Location = drawDip[1];
                    mPin13.Location = drawDip[2];
                    mPin14.Location = drawDip[3];
                    mPin15.Location = drawDip[4];
                    mPin16.Location = drawDip[5];
                    mPin17.Location = drawDip[6];
                    mPin18.Location = drawDip[7];
                    mPin19.Location = drawDip[8];
                    mPin20.Location = drawDip[9];
                }
                if (ipCount >= 10)
                    mPin10.Visible = true;
                if (ipCount >= 9)
                    mPin9.Visible = true;
                // Pin 8 is shown for any count in the range, including exactly 8.
                mPin8.Visible = true;
            }

            // With two switches the first row moves up and the S1 and S2 labels appear; with one
            // switch it sits lower without labels.
            if (ipCount > 10)
            {
                mPin1.Location = new System.Drawing.Point(100, 105);
                label3.Location = new System.Drawing.Point(46, 105);
                label5.Visible = true;
                label6.Visible = true;
            }
            else
            {
                mPin1.Location = new System.Drawing.Point(118, 172);
                label3.Location = new System.Drawing.Point(63, 172);
                label5.Visible = false;
                label6.Visible = false;
            }

            // Pins 1 to 10 are placed by the device from mPin1's base position.
            var drawDip1 = _selectedDevice.DipLocation(mPin1.Location);

            mPin1.Location = drawDip1[0];
            mPin2.Location = drawDip1[1];
            mPin3.Location = drawDip1[2];
            mPin4.Location = drawDip1[3];
            mPin5.Location = drawDip1[4];
            mPin6.Location = drawDip1[5];
            mPin7.Location = drawDip1[6];
            mPin8.Location = drawDip1[7];
            mPin9.Location = drawDip1[8];
            mPin10.Location = drawDip1[9];

            // Always show the address of the device on the switch
            for (var i = 0; i < 7; i++)
                _dipSwitch[i].Visible = true;
        }

        

        private void ActivateSpecials()
        {
            // Only four option slots exist, so a fifth option throws.
            if (_selectedDevice.AdditionalOptions.Count > 4)
            {
                throw new Exception("Test");
            }
            int _activeBoxes = 0;
            foreach (Act20M.AdditionalOption ele in _selectedDevice.AdditionalOptions)
            {
                // Options fill the slots in order, so the first and third appear in the input
                // panel, the second and fourth in the output panel.
                _specialBox[_activeBoxes].Label.Text = ele.Name;
                _specialBox[_activeBoxes].Label.Visible = true;

                _specialBox[_activeBoxes].Box.Items.Clear();
                _specialBox[_activeBoxes].Box.Items.AddRange(ele.Items.ToArray());
                // The box is still hidden here, so ComboBoxIndexChangedDefault does not recompute;
                // assumes each option has at least one item.
                _specialBox[_activeBoxes].Box.SelectedIndex = 0;
                _specialBox[_activeBoxes].Box.Visible = true;
                _activeBoxes++;
            }
            // Read by SetDipSwitchConfig to know how many slots hold options.
            _activeSpecials = _activeBoxes;
        }

        #endregion

        #region Initialize

        /// <summary>
        ///     Initialize the list of group boxes
        /// </summary>
        private void AddSpecialBox()
        {
            _specialBox = new List<GuiItemBox>();

            var one = new GuiItemBox { Box = boxSpecial1, Label = labelSpecial1 };
            _specialBox.Add(one);

            var two = new GuiItemBox { Box = boxSpecial2, Label = labelSpecial2 };
            _specialBox.Add(two);

            var three = new GuiItemBox { Box = boxSpecial3, Label = labelSpecial3 };
            _specialBox.Add(three);

            var four = new GuiItemBox { Box = boxSpecial4, Label = labelSpecial4 };
            _specialBox.Add(four);
        }

        private void AddTemperatureBox()
        {
            _temperatureBox = new List<GuiItemBox>();
            GuiItemBox one = new GuiItemBox();
            one.Label = labelTemerature1;
            one.Box = comboBoxTemperature1;
            // ValueMember and DisplayMember let the box read ComboBoxItem rows; the rows are
            // painted by temperatureBoxDraw.
            one.Box.ValueMember = "Value";
            one.Box.DisplayMember = "Text";
            // -1 means no earlier selection.
            one.BoxOldSelectedIndex = -1;
            _temperatureBox.Add(one);

            one = new GuiItemBox();
            one.Label = labelTemperature2;
            one.Box = comboBoxTemperature2;
            one.BoxOldSelectedIndex = -1;
            one.Box.ValueMember = "Value";
            one.Box.DisplayMember = "Text";

            _temperatureBox.Add(one);
        }

        private void ActivateChannel2(bool activate)
        {
            // Output channel 1 is shown whatever the argument; the argument only picks its label
            // text.
            _inputOutputBox[1].Visbile(true);
            mOutCh1.Text = "Output" + (activate ? " Ch1" : string.Empty);
        }

        private void SetInvisible4All()
        {
            // Shows the panels and base controls shared by all devices and hides every per-device
            // box, pin and label pair.
            PanelInput.Visible = true;
            mBlock.Visible = true;
            mModuleImage.Visible = true;
            mCBOutputCh1.Visible = true;
            label1.Visible = true;
            mOutCh1.Visible = true;
            label3.Visible = true;

            foreach (var box in _inputOutputBox)
            {
                box.Box.Visible = false;
                box.Label.Visible = false;
            }
            foreach (var box in _dipSwitch)
            {
                box.Visible = false;
            }
            foreach (var box in _specialBox)
            {
                box.Visbile(false);
            }
            foreach (var box in _temperatureBox)
            {
                box.Visbile(false);
            }
        }

        private void AddInOutBox()
        {
            // WriteConfigurationTOXML sorts these boxes into the Input and Output sections by
            // their label text.
            _inputOutputBox = new List<GuiItemBox>();
            var first = new GuiItemBox
            {
                Box = mCBInput,
                Label = label1
            };
            _inputOutputBox.Add(first);

            var second = new GuiItemBox
            {
                Box = mCBOutputCh1,
                Label = mOutCh1
            };
            _inputOutputBox.Add(second);

            var third = new GuiItemBox
            {
                Box = mCBOutputCh2,
                Label = mLOutCh2
            };
            _inputOutputBox.Add(third);
        }

        /// <summary>
        ///     Initialize the list of dips
        /// </summary>
        private void AddPicBox()
        {
            // Order gives pin numbers: list index i is pin i+1.
            _dipSwitch.Add(mPin1);
            _dipSwitch.Add(mPin2);
            _dipSwitch.Add(mPin3);
            _dipSwitch.Add(mPin4);
            _dipSwitch.Add(mPin5);
            _dipSwitch.Add(mPin6);
            _dipSwitch.Add(mPin7);
            _dipSwitch.Add(mPin8);
            _dipSwitch.Add(mPin9);
            _dipSwitch.Add(mPin10);
            _dipSwitch.Add(mPin11);
            _dipSwitch.Add(mPin12);
            _dipSwitch.Add(mPin13);
            _dipSwitch.Add(mPin14);
            _dipSwitch.Add(mPin15);
            _dipSwitch.Add(mPin16);
            _dipSwitch.Add(mPin17);
            _dipSwitch.Add(mPin18);
            _dipSwitch.Add(mPin19);
            _dipSwitch.Add(mPin20);
        }
        #endregion

        #endregion
        #region Logic

        private void SetDipSwitchConfig()
        {
            // Option selections are passed in slot order, matching the order of the device's
            // additional options.
            List<String> special = new List<string>();
            String temp = null;
            for (int i = 0; i < _activeSpecials; i++)
            {
                temp =(string) _specialBox[i].Box.SelectedItem;
                special.Add(temp);
            }
            List<int> temp2 = new List<int>();

            // Temperatures are passed only if the device has temperature settings; otherwise null
            // is passed.
            if (_selectedDevice.GetTemperatureInfos(null) != null)
            {
                int _selectedIndex = _temperatureBox[0].Box.SelectedIndex;
                if (_selectedIndex != -1)
                    temp = _temperatureBox[0].BoxItems[_selectedIndex].Text;
                else
                    temp = null;
                if (temp != null)
                {
                    // The selected row's Value indexes BoxList; Fahrenheit values are converted
                    // back with (F − 32) × 5/9 and truncated, so 212 gives 100 and 100 gives 37.
                    if (checkBoxFahrenheit.Checked)
                        temp2.Add((int)((_temperatureBox[0].BoxList[_temperatureBox[0].BoxItems[_selectedIndex].Value] - 32) * 0.5555555555555556));
                    else
                        temp2.Add((int)_temperatureBox[0].BoxList[_temperatureBox[0].BoxItems[_selectedIndex].Value]);
                }
                else
                    temp2 = null;

                 // Same reading for the end box; a box without selection turns the list into null.
                 _selectedIndex = _temperatureBox[1].Box.SelectedIndex;

                if (_selectedIndex != -1)
                    temp = _temperatureBox[1].BoxItems[_selectedIndex].Text;
                else
                    temp = null;
                if (temp != null)
                {
                    if (checkBoxFahrenheit.Checked)
                        temp2.Add((int)((_temperatureBox[1].BoxList[_temperatureBox[1].BoxItems[_selectedIndex].Value] - 32) * 0.5555555555555556));
                    else
                        temp2.Add((int)_temperatureBox[1].BoxList[_temperatureBox[1].BoxItems[_selectedIndex].Value]);
                }
                else
                    temp2 = null;
            }
            else
                temp2 = null;

            // The device decides the switch states from the text of the current selections.
            List<bool> booleanList = _selectedDevice.CreateDipConfig(
                mCBInput.SelectedItem as string,
                mCBOutputCh1.SelectedItem as string,
                mCBOutputCh2.SelectedItem as string, special, temp2);

            // Paints one pin per flag; the device must return at most twenty flags.
            for (var i = 0; i < booleanList.Count; i++)
                _dipSwitch[i].Image = booleanList[i] ? _on : _off;
        }

        /// <summary>
        /// If its a BAI2AO, the device has 2 output so set the same values for both (during DIP-Switch creation)
        /// The input sensor varies beween same value of the output or it direct adjusts to the output
        /// </summary>
        private void CheckSpecialStateBai2Ao()
        {
            // Only the device named "ACT20M-BAI-2AO" couples its two outputs.
            if (_selectedDevice.Name == "ACT20M-BAI-2AO" && mCBOutputCh1 != null &&
                mCBOutputCh2 != null && mCBOutputCh1.SelectedItem != null &&
                mCBOutputCh2.SelectedItem != null)
            {
                // A "-" in the channel 1 text mirrors it to channel 2 and locks channel 2;
                // changing channel 2's index raises IndexChangedCh2, which recomputes the
                // switches.
                if (((string)mCBOutputCh1.SelectedItem).Contains("-"))
                {
                    mCBOutputCh2.SelectedIndex = mCBOutputCh1.SelectedIndex;
                    _selectedDevice.InputSensor = Resources.SensorActivBAI2;
                    mCBOutputCh2.Enabled = false;
                }
                else
                {
                    // Otherwise channel 2 is unlocked, reset to its first item and the switches
                    // recomputed with the other input sensor image.
                    mCBOutputCh2.Enabled = true;
                    mCBOutputCh2.SelectedIndex = 0;
                    _selectedDevice.InputSensor = Resources.SensorActiv2;
                    SetDipSwitchConfig();
                }
            }
        }

        /// <summary>
        /// Shows the project name dialog modally and returns the name it holds after closing.
        /// </summary>
        private string GetProjectName()
        {
            var f = new ProjectName();
            f.ShowDialog();
            return f.ThisProjectName;
        }

        #endregion
        #region EventHandler
        /// <summary>
        /// Closes the stored form together with this one.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_licenseForm != null)
                _licenseForm.Close();
        }

        // Use a single eventhandler for all ComboBoxes
        private void ComboBoxIndexChangedDefault(object sender, EventArgs e)
        {
            // Changes made while the box is hidden are skipped; the code that made them recomputes
            // afterwards.
            ComboBox ud = sender as ComboBox;
            if (ud.Visible)
                SetDipSwitchConfig();
        }

        private void checkBoxFahrenheit_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the temperature rows in the new unit, since a unit mismatch forces a
            // rebuild, then recomputes with the converted values.
            ActivateTemperature();
            SetDipSwitchConfig();
        }

        /// <summary>
        /// Event handler for temperature boxes, its prevents the users to select a category
        /// </summary>
        private void temperatureBoxItemChanged(object sender, EventArgs e)
        {
            // Finds the GuiItemBox of the sender; a box not in the list throws.
            ComboBox box = sender as ComboBox;
            GuiItemBox source = null;
            foreach (var item in _temperatureBox)
            {
                if (item.Box.Equals(box))
                    source = item;
            }
            if (source == null)
                throw new Exception();

            // A header row cannot stay selected: moving down jumps two rows forward, moving up two
            // rows back but never above row 1.
            if (box.SelectedItem != null && box.SelectedItem is ComboBoxItem && !((ComboBoxItem)box.SelectedItem).Selectable)
            {
                int i = box.SelectedIndex;
                if (i > source.BoxOldSelectedIndex)
                    box.SelectedIndex = i + 2;
                else
                {
                    // Setting SelectedIndex here raises this handler again, which records the new
                    // index and recomputes before this call continues.
                    if (i - 2 < 1)
                        box.SelectedIndex = 1;
                    else
                        box.SelectedIndex = i - 2;
                }
            }
            // Recorded even while the box is hidden, so the next change compares against the right
            // index.
            source.BoxOldSelectedIndex = box.SelectedIndex;

            if (box.Visible)
                SetDipSwitchConfig();
            
            
        }

        private void temperatureBoxDraw(object sender, DrawItemEventArgs e)
        {
            // Paints the owner-drawn temperature boxes from the GuiItemBox rows, not from the
            // items' ToString.
            ComboBox box = sender as ComboBox;
            e.DrawBackground();
            if (e.Index > -1)
            {
                GuiItemBox source = null;
                foreach (var item in _temperatureBox)
                {
                    if (item.Box.Equals(box))
                    {
                        source = item;
                        break;
                    }
                }
                string text = source.BoxItems[e.Index].Text;
                // Header rows are bold at the row edge; value rows are indented 16 pixels.
                if (!source.BoxItems[e.Index].Selectable)
                {
                    using (Font font = new Font(box.Font, FontStyle.Bold))
                        e.Graphics.DrawString(text, font, Brushes.Black, e.Bounds);
                    // Comparing with == matches only when Focus is the single state flag; the
                    // white fill reaches from the row's left to the form's client width.
                    if (e.State == DrawItemState.Focus)
                    {
                        Rectangle rect = new Rectangle(e.Bounds.Left, e.Bounds.Top,
                          ClientSize.Width - e.Bounds.Left, e.Bounds.Height);

                        e.Graphics.FillRectangle(Brushes.White, rect);
                    }
                }
                else
                    e.Graphics.DrawString(text, box.Font, Brushes.Black, new Rectangle(16, e.Bounds.Top, e.Bounds.Width - 16, e.Bounds.Height));
                e.DrawFocusRectangle();
            }
        }

        private void IndexChangedOutput(object sender, EventArgs e)
        {
            // A null sender is a direct call from IndexChanged and always runs.
            ComboBox ud = sender as ComboBox;
            if (sender == null || ud.Visible)
            {
                // Recompute first, then the BAI-2AO coupling, which can change the device's input
                // sensor image and the channel 2 selection.
                SetDipSwitchConfig();
                CheckSpecialStateBai2Ao();
                // The images are refreshed last so they show any change made by
                // CheckSpecialStateBai2Ao.
                mOutputSensor.Image = _selectedDevice.OutputSensor;
                mInputSensor.Image = _selectedDevice.InputSensor;
            }
        }

        /// <summary>
        /// Use an event handler for the first input combobox
        /// </summary>
        private void IndexChanged(object sender, EventArgs e)
        {
            ComboBox ud = sender as ComboBox;
            // A null sender means a direct call from ChangeUserConfig and always runs.
            if (sender == null || ud.Visible)
            {
                // The allowed temperatures depend on the input, so the boxes are rebuilt before
                // the recompute.
                ActivateTemperature();
                // Passing null bypasses the visibility check, so the switches are recomputed even
                // while the output boxes are hidden.
                IndexChangedOutput(null, null);
            }
        }

        private void IndexChangedCh2(object sender, EventArgs e)
        {
            // The sender must be a ComboBox whose items are strings.
            var comboBox2 = (ComboBox) sender;
            var selTemp = (string)(comboBox2.SelectedItem);

            if (_selectedDevice.Name == "ACT20M-BAI-2AO")
            {
                // A "-" in the channel 2 text mirrors it to channel 1 and locks channel 2.
                if (selTemp.Contains("-"))
                {
                    mCBOutputCh1.SelectedIndex = mCBOutputCh2.SelectedIndex;
                    _selectedDevice.InputSensor = Resources.SensorActivBAI2;
                    mCBOutputCh2.Enabled = false;
                }
                
                SetDipSwitchConfig();
            }
            else
            {
                // Other devices treat a channel 2 change like an input change, with the visibility
                // check applied to the channel 2 box.
                IndexChanged(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Writes the visible selections and pin states; the root element is the device name with
        /// spaces removed plus "-Module".
        /// </summary>
        public void WriteConfigurationTOXML(string projectName, string fileName)
        {
            using (var writer = XmlWriter.Create(fileName))
            {
                writer.WriteStartDocument();
                String type = _selectedDevice.Name.Replace(" ","");
                // Write root element
                writer.WriteStartElement(type + "-Module");

                // Write first elements
                writer.WriteStartElement("Input");
                // Only boxes whose label contains "Input" go here, so output boxes are skipped.
                foreach (var item in _inputOutputBox)
                {
                    if (item.Label.Text.Contains("Input") && item.Box.Visible)
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteElementString("Name", item.Label.Text);
                        writer.WriteElementString("Value", item.Box.SelectedItem.ToString());
                        writer.WriteEndElement();
                    }
                }
                // Every visible option box is written under Input, whichever panel it sits in.
                foreach (var item in _specialBox)
                {
                    if (item.Box.Visible)
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteElementString("Name", item.Label.Text.ToString());
                        writer.WriteElementString("Value", item.Box.SelectedItem.ToString());
                        writer.WriteEndElement();
                    }
                }
                // Temperature boxes hold ComboBoxItem rows, so their Text is written instead of
                // ToString.
                foreach (var item in _temperatureBox)
                {
                    if (item.Box.Visible)
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteElementString("Name", item.Label.Text.ToString());
                        writer.WriteElementString("Value", (((ComboBoxItem)item.Box.SelectedItem).Text));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();


                // Output
                writer.WriteStartElement("Output");
                // Matches labels "Output", "Output Ch1" and "Output Ch2"; the DIP-Switches element
                // below is opened inside Output.
                foreach (var item in _inputOutputBox)
                {
                    if (item.Label.Text.Contains("Output") && item.Box.Visible)
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteElementString("Name", item.Label.Text);
                        writer.WriteElementString("Value",item.Box.SelectedItem.ToString());
                        writer.WriteEndElement();
                    }
                }
                writer.WriteStartElement("DIP-Switches");
                int count = 0;
                int counter = 0;
                // count numbers pins 1 to 10 inside each switch and counter selects S1 or S2.
                foreach (var item in _dipSwitch)
                {
                    count++;
                    // Writing stops at the first hidden pin, so with eight visible pins S1 holds
                    // pins 1 to 8.
                    if (!item.Visible)
                        break;
                    if (count == 1 && counter == 0)
                        writer.WriteStartElement("S1");
                    else if (count == 1 && counter == 1)
                        writer.WriteStartElement("S2");
                    writer.WriteElementString("No.", count.ToString());
                    // Reference comparison with the shared on and off bitmaps.
                    if (item.Image == _on)
                        writer.WriteElementString("State", "ON");
                    else if (item.Image == _off)
                        writer.WriteElementString("State", "OFF");
                    // After ten pins the switch element is closed and numbering restarts for the
                    // next switch.
                    if (count == 10)
                    {
                        writer.WriteEndElement();
                        count = 0;
                        counter++;
                    }
                }

                // Closes the innermost open element; WriteEndDocument then closes any elements
                // still open.
                writer.WriteEndElement();

                // Close the document elements
                writer.WriteEndDocument();

            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
