/*
 * Fills two read-only, scrolling text boxes with the English and German licence resources. Accept
 * and Decline are wired in InitializeComponent, so the constructor must call it before setting the
 * texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ACT20MExample.Properties;

namespace ACT20MExample
{
    /// <summary>
    /// Shown on a start with no registry key. Accept records the acceptance and opens the tool;
    /// Decline closes the view, which ends the program without writing anything.
    /// </summary>
    public class LicenseView : Form
    {
        private TextBox licenseEnTextBox;
        private TextBox licenseDeTextBox;
        private Button acceptButton;
        private Button declineButton;

        public LicenseView()
        {
            InitializeComponent();
            licenseEnTextBox.Text = Resources.license_en;
            licenseDeTextBox.Text = Resources.license_de;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // The acceptance is written before the tool opens, so the next start skips this view
            // even if the tool then fails.
            new RegistryCheck().UpdateLicenseStatus();

            // The program's message loop runs on this view, so it stays open, hidden, until the
            // tool is closed.
            var tool = new DipSwitchToolUi();
            tool.FormClosed += (s, args) => Close();
            Hide();
            tool.Show();
        }

        private void DeclineButton_Click(object sender, EventArgs e)
        {
            // Decline writes nothing, so the next start shows this view again.
            Close();
        }

        private void InitializeComponent()
        {
            licenseEnTextBox = new TextBox();
            licenseDeTextBox = new TextBox();
            acceptButton = new Button();
            declineButton = new Button();
            SuspendLayout();
            // 
            // licenseEnTextBox
            // 
            licenseEnTextBox.Location = new Point(12, 12);
            licenseEnTextBox.Multiline = true;
            licenseEnTextBox.Name = "licenseEnTextBox";
            licenseEnTextBox.ReadOnly = true;
            licenseEnTextBox.ScrollBars = ScrollBars.Vertical;
            licenseEnTextBox.Size = new Size(560, 160);
            licenseEnTextBox.TabIndex = 0;
            // 
            // licenseDeTextBox
            // 
            licenseDeTextBox.Location = new Point(12, 184);
            licenseDeTextBox.Multiline = true;
            licenseDeTextBox.Name = "licenseDeTextBox";
            licenseDeTextBox.ReadOnly = true;
            licenseDeTextBox.ScrollBars = ScrollBars.Vertical;
            licenseDeTextBox.Size = new Size(560, 160);
            licenseDeTextBox.TabIndex = 1;
            // 
            // acceptButton
            // 
            acceptButton.Location = new Point(416, 356);
            acceptButton.Name = "acceptButton";
            acceptButton.Size = new Size(75, 23);
            acceptButton.TabIndex = 2;
            acceptButton.Text = "Accept";
            acceptButton.Click += new EventHandler(AcceptButton_Click);
            // 
            // declineButton
            // 
            declineButton.Location = new Point(497, 356);
            declineButton.Name = "declineButton";
            declineButton.Size = new Size(75, 23);
            declineButton.TabIndex = 3;
            declineButton.Text = "Decline";
            declineButton.Click += new EventHandler(DeclineButton_Click);
            // 
            // LicenseView
            // 
            ClientSize = new Size(584, 391);
            Controls.Add(licenseEnTextBox);
            Controls.Add(licenseDeTextBox);
            Controls.Add(acceptButton);
            Controls.Add(declineButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "LicenseView";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DIP-Switch Tool - License";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
