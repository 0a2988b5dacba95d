/*
 * Collects a project name and, when the caller allows it, a choice of whose DIP-switch tables to
 * export. The constructor builds the device list once from DeviceRepresentation, with "All" first
 * and selected. The Load handler then shows or hides that choice, and the caller reads
 * ThisProjectName and SelectedDeviceName after the dialog closes. The combo box stays disabled
 * until the check box is ticked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ACT20MExample
{
    /// <summary>
    /// Asks for the project name. With EnableDeviceConfigPrint set before ShowDialog it also offers
    /// to export the DIP-switch tables of "All" devices or of one device instead.
    /// </summary>
    public class ProjectName : Form
    {
        private Label projectNameLabel;
        private TextBox projectNameTextBox;
        private CheckBox deviceConfigCheckBox;
        private ComboBox deviceComboBox;
        private Button okButton;

        public ProjectName()
        {
            InitializeComponent();
            deviceComboBox.Items.Add("All");
            deviceComboBox.Items.AddRange(new DeviceRepresentation().Devices.DeviceList.Select(d => (object) d.Name).ToArray());
            deviceComboBox.SelectedIndex = 0;
        }

        public bool EnableDeviceConfigPrint { get; set; }

        public string ThisProjectName
        {
            get { return projectNameTextBox.Text; }
        }

        /// <summary>
        /// Null unless the switch tables were chosen; then "All" or the chosen device's Name.
        /// </summary>
        public string SelectedDeviceName
        {
            // This also gives null when the export choice was hidden, since the check box starts
            // unchecked and a hidden box cannot be ticked by the user.
            get { return deviceConfigCheckBox.Checked ? (string) deviceComboBox.SelectedItem : null; }
        }

        private void ProjectName_Load(object sender, EventArgs e)
        {
            deviceConfigCheckBox.Visible = deviceComboBox.Visible = EnableDeviceConfigPrint;
        }

        private void DeviceConfigCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            deviceComboBox.Enabled = deviceConfigCheckBox.Checked;
        }

        private void InitializeComponent()
        {
            projectNameLabel = new Label();
            projectNameTextBox = new TextBox();
            deviceConfigCheckBox = new CheckBox();
            deviceComboBox = new ComboBox();
            okButton = new Button();
            SuspendLayout();
            // 
            // projectNameLabel
            // 
            projectNameLabel.AutoSize = true;
            projectNameLabel.Location = new Point(12, 15);
            projectNameLabel.Name = "projectNameLabel";
            projectNameLabel.TabIndex = 0;
            projectNameLabel.Text = "Project Name:";
            // 
            // projectNameTextBox
            // 
            projectNameTextBox.Location = new Point(100, 12);
            projectNameTextBox.Name = "projectNameTextBox";
            projectNameTextBox.Size = new Size(220, 20);
            projectNameTextBox.TabIndex = 1;
            // 
            // deviceConfigCheckBox
            // 
            deviceConfigCheckBox.AutoSize = true;
            deviceConfigCheckBox.Location = new Point(12, 44);
            deviceConfigCheckBox.Name = "deviceConfigCheckBox";
            deviceConfigCheckBox.TabIndex = 2;
            deviceConfigCheckBox.Text = "DIP-switch tables of:";
            deviceConfigCheckBox.CheckedChanged += new EventHandler(DeviceConfigCheckBox_CheckedChanged);
            // 
            // deviceComboBox
            // 
            deviceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            deviceComboBox.Enabled = false;
            deviceComboBox.Location = new Point(150, 42);
            deviceComboBox.Name = "deviceComboBox";
            deviceComboBox.Size = new Size(170, 21);
            deviceComboBox.TabIndex = 3;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(245, 76);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            // 
            // ProjectName
            // 
            AcceptButton = okButton;
            ClientSize = new Size(334, 111);
            Controls.Add(projectNameLabel);
            Controls.Add(projectNameTextBox);
            Controls.Add(deviceConfigCheckBox);
            Controls.Add(deviceComboBox);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProjectName";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Project Name";
            Load += new EventHandler(ProjectName_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
