using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ACT20MExample
{
    /// <summary>
    /// Shows the assembly's product, version, copyright, company and description.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label productLabel;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label companyLabel;
        private TextBox descriptionTextBox;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            // A missing assembly attribute gives null here, so the constructor throws unless all
            // four are declared.
            productLabel.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            versionLabel.Text = String.Format("Version {0}", assembly.GetName().Version);
            copyrightLabel.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            companyLabel.Text = assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            descriptionTextBox.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
            Text = String.Format("About {0}", productLabel.Text);
        }

        private void InitializeComponent()
        {
            productLabel = new Label();
            versionLabel = new Label();
            copyrightLabel = new Label();
            companyLabel = new Label();
            descriptionTextBox = new TextBox();
            okButton = new Button();
            SuspendLayout();
            // 
            // labels
            // 
            productLabel.AutoSize = true;
            productLabel.Location = new Point(12, 12);
            productLabel.Name = "productLabel";
            versionLabel.AutoSize = true;
            versionLabel.Location = new Point(12, 36);
            versionLabel.Name = "versionLabel";
            copyrightLabel.AutoSize = true;
            copyrightLabel.Location = new Point(12, 60);
            copyrightLabel.Name = "copyrightLabel";
            copyrightLabel.UseMnemonic = false;
            companyLabel.AutoSize = true;
            companyLabel.Location = new Point(12, 84);
            companyLabel.Name = "companyLabel";
            companyLabel.UseMnemonic = false;
            // 
            // descriptionTextBox
            // 
            descriptionTextBox.Location = new Point(12, 108);
            descriptionTextBox.Multiline = true;
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.ReadOnly = true;
            descriptionTextBox.Size = new Size(360, 80);
            descriptionTextBox.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(297, 200);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            // 
            // AboutBox1
            // 
            AcceptButton = okButton;
            ClientSize = new Size(384, 235);
            Controls.Add(productLabel);
            Controls.Add(versionLabel);
            Controls.Add(copyrightLabel);
            Controls.Add(companyLabel);
            Controls.Add(descriptionTextBox);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
