using System.Windows.Forms;

namespace ACT20MExample
{
    partial class Act20pUi
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.deviceImage = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.emptyPanel = new System.Windows.Forms.Panel();
            this.PanelInput = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOutput = new System.Windows.Forms.FlowLayoutPanel();
            this.moduleImage = new System.Windows.Forms.PictureBox();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceImage)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleImage)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.bottomPanel.Controls.Add(this.deviceImage);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 211);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(834, 394);
            this.bottomPanel.TabIndex = 31;
            // 
            // deviceImage
            // 
            this.deviceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.deviceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceImage.Location = new System.Drawing.Point(0, 0);
            this.deviceImage.Margin = new System.Windows.Forms.Padding(0);
            this.deviceImage.Name = "deviceImage";
            this.deviceImage.Size = new System.Drawing.Size(834, 394);
            this.deviceImage.TabIndex = 27;
            this.deviceImage.TabStop = false;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.Controls.Add(this.bottomPanel);
            this.mainPanel.Controls.Add(this.tableLayoutPanel1);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(834, 605);
            this.mainPanel.TabIndex = 32;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 307F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Controls.Add(this.emptyPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PanelInput, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelOutput, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.moduleImage, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(834, 206);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // emptyPanel
            // 
            this.emptyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emptyPanel.Location = new System.Drawing.Point(3, 3);
            this.emptyPanel.Name = "emptyPanel";
            this.emptyPanel.Size = new System.Drawing.Size(100, 200);
            this.emptyPanel.TabIndex = 31;
            // 
            // PanelInput
            // 
            this.PanelInput.AutoScroll = true;
            this.PanelInput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelInput.Location = new System.Drawing.Point(106, 0);
            this.PanelInput.Margin = new System.Windows.Forms.Padding(0);
            this.PanelInput.Name = "PanelInput";
            this.PanelInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PanelInput.Size = new System.Drawing.Size(190, 200);
            this.PanelInput.TabIndex = 29;
            this.PanelInput.WrapContents = false;
            // 
            // panelOutput
            // 
            this.panelOutput.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.panelOutput.AutoScroll = true;
            this.panelOutput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelOutput.Location = new System.Drawing.Point(641, 3);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelOutput.Size = new System.Drawing.Size(190, 200);
            this.panelOutput.TabIndex = 30;
            this.panelOutput.WrapContents = false;
            // 
            // moduleImage
            // 
            this.moduleImage.Anchor = ((AnchorStyles)((AnchorStyles.None)));
            this.moduleImage.BackColor = System.Drawing.Color.Transparent;
            this.moduleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.moduleImage.Location = new System.Drawing.Point(316, 29);
            this.moduleImage.Margin = new System.Windows.Forms.Padding(0);
            this.moduleImage.Name = "moduleImage";
            this.moduleImage.Size = new System.Drawing.Size(307, 147);
            this.moduleImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.moduleImage.TabIndex = 14;
            this.moduleImage.TabStop = false;
            // 
            // Act20pUi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(834, 605);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(834, 605);
            this.MinimumSize = new System.Drawing.Size(834, 605);
            this.Name = "Act20pUi";
            this.Text = "Form1";
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deviceImage)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Vom Windows Form-Designer generierter Code
    }
}
