namespace ACT20MExample
{
    internal partial class Act20mUi
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Act20mUi));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxFahrenheit = new System.Windows.Forms.CheckBox();
            this.PanelInput = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.mCBInput = new System.Windows.Forms.ComboBox();
            this.labelSpecial1 = new System.Windows.Forms.Label();
            this.boxSpecial1 = new System.Windows.Forms.ComboBox();
            this.labelSpecial3 = new System.Windows.Forms.Label();
            this.boxSpecial3 = new System.Windows.Forms.ComboBox();
            this.labelTemerature1 = new System.Windows.Forms.Label();
            this.comboBoxTemperature1 = new System.Windows.Forms.ComboBox();
            this.labelTemperature2 = new System.Windows.Forms.Label();
            this.comboBoxTemperature2 = new System.Windows.Forms.ComboBox();
            this.mBlock = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.mOutCh1 = new System.Windows.Forms.Label();
            this.mCBOutputCh1 = new System.Windows.Forms.ComboBox();
            this.mLOutCh2 = new System.Windows.Forms.Label();
            this.mCBOutputCh2 = new System.Windows.Forms.ComboBox();
            this.labelSpecial2 = new System.Windows.Forms.Label();
            this.boxSpecial2 = new System.Windows.Forms.ComboBox();
            this.labelSpecial4 = new System.Windows.Forms.Label();
            this.boxSpecial4 = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mInputSensor = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.mOutputSensor = new System.Windows.Forms.PictureBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mPin20 = new System.Windows.Forms.PictureBox();
            this.mPin19 = new System.Windows.Forms.PictureBox();
            this.mPin18 = new System.Windows.Forms.PictureBox();
            this.mPin17 = new System.Windows.Forms.PictureBox();
            this.mPin16 = new System.Windows.Forms.PictureBox();
            this.mPin15 = new System.Windows.Forms.PictureBox();
            this.mPin14 = new System.Windows.Forms.PictureBox();
            this.mPin13 = new System.Windows.Forms.PictureBox();
            this.mPin12 = new System.Windows.Forms.PictureBox();
            this.mPin11 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mPin10 = new System.Windows.Forms.PictureBox();
            this.mPin9 = new System.Windows.Forms.PictureBox();
            this.mPin8 = new System.Windows.Forms.PictureBox();
            this.mPin7 = new System.Windows.Forms.PictureBox();
            this.mPin6 = new System.Windows.Forms.PictureBox();
            this.mPin5 = new System.Windows.Forms.PictureBox();
            this.mPin4 = new System.Windows.Forms.PictureBox();
            this.mPin3 = new System.Windows.Forms.PictureBox();
            this.mPin2 = new System.Windows.Forms.PictureBox();
            this.mPin1 = new System.Windows.Forms.PictureBox();
            this.mModuleImage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PanelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBlock)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mInputSensor)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOutputSensor)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPin20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mModuleImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.PanelInput, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mBlock, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(834, 206);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxFahrenheit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(157, 200);
            this.panel2.TabIndex = 31;
            // 
            // checkBoxFahrenheit
            // 
            this.checkBoxFahrenheit.AutoSize = true;
            this.checkBoxFahrenheit.Location = new System.Drawing.Point(115, 176);
            this.checkBoxFahrenheit.Name = "checkBoxFahrenheit";
            this.checkBoxFahrenheit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxFahrenheit.Size = new System.Drawing.Size(36, 17);
            this.checkBoxFahrenheit.TabIndex = 33;
            this.checkBoxFahrenheit.Text = "°F";
            this.checkBoxFahrenheit.UseVisualStyleBackColor = true;
            this.checkBoxFahrenheit.Visible = false;
            this.checkBoxFahrenheit.CheckedChanged += new System.EventHandler(this.checkBoxFahrenheit_CheckedChanged);
            // 
            // PanelInput
            // 
            this.PanelInput.AutoScroll = true;
            this.PanelInput.Controls.Add(this.label1);
            this.PanelInput.Controls.Add(this.mCBInput);
            this.PanelInput.Controls.Add(this.labelSpecial1);
            this.PanelInput.Controls.Add(this.boxSpecial1);
            this.PanelInput.Controls.Add(this.labelSpecial3);
            this.PanelInput.Controls.Add(this.boxSpecial3);
            this.PanelInput.Controls.Add(this.labelTemerature1);
            this.PanelInput.Controls.Add(this.comboBoxTemperature1);
            this.PanelInput.Controls.Add(this.labelTemperature2);
            this.PanelInput.Controls.Add(this.comboBoxTemperature2);
            this.PanelInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelInput.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelInput.Location = new System.Drawing.Point(166, 3);
            this.PanelInput.Name = "PanelInput";
            this.PanelInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PanelInput.Size = new System.Drawing.Size(170, 200);
            this.PanelInput.TabIndex = 29;
            this.PanelInput.Visible = false;
            this.PanelInput.WrapContents = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(33, 0);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Input";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mCBInput
            // 
            this.mCBInput.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.mCBInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCBInput.FormattingEnabled = true;
            this.mCBInput.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V",
            "0...20 mA Loop",
            "4...20 mA Loop"});
            this.mCBInput.Location = new System.Drawing.Point(32, 18);
            this.mCBInput.Name = "mCBInput";
            this.mCBInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCBInput.Size = new System.Drawing.Size(101, 21);
            this.mCBInput.TabIndex = 11;
            this.mCBInput.SelectedIndexChanged += new System.EventHandler(this.IndexChanged);
            // 
            // labelSpecial1
            // 
            this.labelSpecial1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSpecial1.BackColor = System.Drawing.Color.Transparent;
            this.labelSpecial1.Location = new System.Drawing.Point(33, 42);
            this.labelSpecial1.Name = "labelSpecial1";
            this.labelSpecial1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelSpecial1.Size = new System.Drawing.Size(100, 15);
            this.labelSpecial1.TabIndex = 15;
            this.labelSpecial1.Text = "Input";
            this.labelSpecial1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelSpecial1.Visible = false;
            // 
            // boxSpecial1
            // 
            this.boxSpecial1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boxSpecial1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxSpecial1.FormattingEnabled = true;
            this.boxSpecial1.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V",
            "0...20 mA Loop",
            "4...20 mA Loop"});
            this.boxSpecial1.Location = new System.Drawing.Point(32, 60);
            this.boxSpecial1.Name = "boxSpecial1";
            this.boxSpecial1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boxSpecial1.Size = new System.Drawing.Size(101, 21);
            this.boxSpecial1.TabIndex = 14;
            this.boxSpecial1.Visible = false;
            this.boxSpecial1.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChangedDefault);
            // 
            // labelSpecial3
            // 
            this.labelSpecial3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelSpecial3.BackColor = System.Drawing.Color.Transparent;
            this.labelSpecial3.Location = new System.Drawing.Point(33, 84);
            this.labelSpecial3.Name = "labelSpecial3";
            this.labelSpecial3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelSpecial3.Size = new System.Drawing.Size(100, 15);
            this.labelSpecial3.TabIndex = 19;
            this.labelSpecial3.Text = "Input";
            this.labelSpecial3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelSpecial3.Visible = false;
            // 
            // boxSpecial3
            // 
            this.boxSpecial3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.boxSpecial3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxSpecial3.FormattingEnabled = true;
            this.boxSpecial3.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V",
            "0...20 mA Loop",
            "4...20 mA Loop"});
            this.boxSpecial3.Location = new System.Drawing.Point(32, 102);
            this.boxSpecial3.Name = "boxSpecial3";
            this.boxSpecial3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boxSpecial3.Size = new System.Drawing.Size(101, 21);
            this.boxSpecial3.TabIndex = 18;
            this.boxSpecial3.Visible = false;
            this.boxSpecial3.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChangedDefault);
            // 
            // labelTemerature1
            // 
            this.labelTemerature1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTemerature1.BackColor = System.Drawing.Color.Transparent;
            this.labelTemerature1.Location = new System.Drawing.Point(33, 126);
            this.labelTemerature1.Name = "labelTemerature1";
            this.labelTemerature1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelTemerature1.Size = new System.Drawing.Size(100, 15);
            this.labelTemerature1.TabIndex = 30;
            this.labelTemerature1.Text = "Start Temperature";
            this.labelTemerature1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTemerature1.Visible = false;
            // 
            // comboBoxTemperature1
            // 
            this.comboBoxTemperature1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxTemperature1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTemperature1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature1.FormattingEnabled = true;
            this.comboBoxTemperature1.Location = new System.Drawing.Point(3, 144);
            this.comboBoxTemperature1.Name = "comboBoxTemperature1";
            this.comboBoxTemperature1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxTemperature1.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTemperature1.TabIndex = 29;
            this.comboBoxTemperature1.Visible = false;
            this.comboBoxTemperature1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.temperatureBoxDraw);
            this.comboBoxTemperature1.SelectedIndexChanged += new System.EventHandler(this.temperatureBoxItemChanged);
            // 
            // labelTemperature2
            // 
            this.labelTemperature2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTemperature2.BackColor = System.Drawing.Color.Transparent;
            this.labelTemperature2.Location = new System.Drawing.Point(33, 168);
            this.labelTemperature2.Name = "labelTemperature2";
            this.labelTemperature2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelTemperature2.Size = new System.Drawing.Size(100, 15);
            this.labelTemperature2.TabIndex = 32;
            this.labelTemperature2.Text = "End Temperature";
            this.labelTemperature2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTemperature2.Visible = false;
            // 
            // comboBoxTemperature2
            // 
            this.comboBoxTemperature2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxTemperature2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxTemperature2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature2.FormattingEnabled = true;
            this.comboBoxTemperature2.Location = new System.Drawing.Point(3, 186);
            this.comboBoxTemperature2.Name = "comboBoxTemperature2";
            this.comboBoxTemperature2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxTemperature2.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTemperature2.TabIndex = 31;
            this.comboBoxTemperature2.Visible = false;
            this.comboBoxTemperature2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.temperatureBoxDraw);
            this.comboBoxTemperature2.SelectedIndexChanged += new System.EventHandler(this.temperatureBoxItemChanged);
            // 
            // mBlock
            // 
            this.mBlock.BackColor = System.Drawing.Color.Transparent;
            this.mBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mBlock.Image = global::ACT20MExample.Properties.Resources.one_channel_iu;
            this.mBlock.Location = new System.Drawing.Point(421, 0);
            this.mBlock.Margin = new System.Windows.Forms.Padding(0);
            this.mBlock.Name = "mBlock";
            this.mBlock.Size = new System.Drawing.Size(155, 206);
            this.mBlock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mBlock.TabIndex = 14;
            this.mBlock.TabStop = false;
            this.mBlock.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.mOutCh1);
            this.flowLayoutPanel2.Controls.Add(this.mCBOutputCh1);
            this.flowLayoutPanel2.Controls.Add(this.mLOutCh2);
            this.flowLayoutPanel2.Controls.Add(this.mCBOutputCh2);
            this.flowLayoutPanel2.Controls.Add(this.labelSpecial2);
            this.flowLayoutPanel2.Controls.Add(this.boxSpecial2);
            this.flowLayoutPanel2.Controls.Add(this.labelSpecial4);
            this.flowLayoutPanel2.Controls.Add(this.boxSpecial4);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(661, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(170, 200);
            this.flowLayoutPanel2.TabIndex = 30;
            // 
            // mOutCh1
            // 
            this.mOutCh1.BackColor = System.Drawing.Color.Transparent;
            this.mOutCh1.Location = new System.Drawing.Point(3, 0);
            this.mOutCh1.Name = "mOutCh1";
            this.mOutCh1.Size = new System.Drawing.Size(85, 15);
            this.mOutCh1.TabIndex = 12;
            this.mOutCh1.Text = "Output";
            this.mOutCh1.Visible = false;
            // 
            // mCBOutputCh1
            // 
            this.mCBOutputCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCBOutputCh1.FormattingEnabled = true;
            this.mCBOutputCh1.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V"});
            this.mCBOutputCh1.Location = new System.Drawing.Point(3, 18);
            this.mCBOutputCh1.Name = "mCBOutputCh1";
            this.mCBOutputCh1.Size = new System.Drawing.Size(101, 21);
            this.mCBOutputCh1.TabIndex = 15;
            this.mCBOutputCh1.Visible = false;
            this.mCBOutputCh1.SelectedIndexChanged += new System.EventHandler(this.IndexChangedOutput);
            // 
            // mLOutCh2
            // 
            this.mLOutCh2.BackColor = System.Drawing.Color.Transparent;
            this.mLOutCh2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mLOutCh2.Location = new System.Drawing.Point(3, 42);
            this.mLOutCh2.Name = "mLOutCh2";
            this.mLOutCh2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mLOutCh2.Size = new System.Drawing.Size(85, 15);
            this.mLOutCh2.TabIndex = 27;
            this.mLOutCh2.Text = "Output Ch2";
            this.mLOutCh2.Visible = false;
            // 
            // mCBOutputCh2
            // 
            this.mCBOutputCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCBOutputCh2.FormattingEnabled = true;
            this.mCBOutputCh2.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V"});
            this.mCBOutputCh2.Location = new System.Drawing.Point(3, 60);
            this.mCBOutputCh2.Name = "mCBOutputCh2";
            this.mCBOutputCh2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mCBOutputCh2.Size = new System.Drawing.Size(101, 21);
            this.mCBOutputCh2.TabIndex = 28;
            this.mCBOutputCh2.Visible = false;
            this.mCBOutputCh2.SelectedIndexChanged += new System.EventHandler(this.IndexChangedCh2);
            // 
            // labelSpecial2
            // 
            this.labelSpecial2.BackColor = System.Drawing.Color.Transparent;
            this.labelSpecial2.Location = new System.Drawing.Point(3, 84);
            this.labelSpecial2.Name = "labelSpecial2";
            this.labelSpecial2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelSpecial2.Size = new System.Drawing.Size(100, 15);
            this.labelSpecial2.TabIndex = 17;
            this.labelSpecial2.Text = "Input";
            this.labelSpecial2.Visible = false;
            // 
            // boxSpecial2
            // 
            this.boxSpecial2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxSpecial2.FormattingEnabled = true;
            this.boxSpecial2.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V",
            "0...20 mA Loop",
            "4...20 mA Loop"});
            this.boxSpecial2.Location = new System.Drawing.Point(3, 102);
            this.boxSpecial2.Name = "boxSpecial2";
            this.boxSpecial2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boxSpecial2.Size = new System.Drawing.Size(101, 21);
            this.boxSpecial2.TabIndex = 16;
            this.boxSpecial2.Visible = false;
            this.boxSpecial2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChangedDefault);
            // 
            // labelSpecial4
            // 
            this.labelSpecial4.BackColor = System.Drawing.Color.Transparent;
            this.labelSpecial4.Location = new System.Drawing.Point(3, 126);
            this.labelSpecial4.Name = "labelSpecial4";
            this.labelSpecial4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelSpecial4.Size = new System.Drawing.Size(100, 15);
            this.labelSpecial4.TabIndex = 21;
            this.labelSpecial4.Text = "Input";
            this.labelSpecial4.Visible = false;
            // 
            // boxSpecial4
            // 
            this.boxSpecial4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxSpecial4.FormattingEnabled = true;
            this.boxSpecial4.Items.AddRange(new object[] {
            "0...20 mA",
            "4...20 mA",
            "0...10 V",
            "2...10 V",
            "0...5 V",
            "1...5 V",
            "0...20 mA Loop",
            "4...20 mA Loop"});
            this.boxSpecial4.Location = new System.Drawing.Point(3, 144);
            this.boxSpecial4.Name = "boxSpecial4";
            this.boxSpecial4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boxSpecial4.Size = new System.Drawing.Size(101, 21);
            this.boxSpecial4.TabIndex = 20;
            this.boxSpecial4.Visible = false;
            this.boxSpecial4.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChangedDefault);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.mInputSensor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(339, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(82, 206);
            this.panel3.TabIndex = 32;
            // 
            // mInputSensor
            // 
            this.mInputSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mInputSensor.Location = new System.Drawing.Point(0, 0);
            this.mInputSensor.Margin = new System.Windows.Forms.Padding(0);
            this.mInputSensor.Name = "mInputSensor";
            this.mInputSensor.Size = new System.Drawing.Size(82, 206);
            this.mInputSensor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mInputSensor.TabIndex = 0;
            this.mInputSensor.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.mOutputSensor);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(576, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(82, 206);
            this.panel4.TabIndex = 33;
            // 
            // mOutputSensor
            // 
            this.mOutputSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mOutputSensor.Location = new System.Drawing.Point(0, 0);
            this.mOutputSensor.Margin = new System.Windows.Forms.Padding(0);
            this.mOutputSensor.Name = "mOutputSensor";
            this.mOutputSensor.Size = new System.Drawing.Size(82, 206);
            this.mOutputSensor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.mOutputSensor.TabIndex = 1;
            this.mOutputSensor.TabStop = false;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainPanel.Controls.Add(this.tableLayoutPanel1);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(834, 605);
            this.mainPanel.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.mPin20);
            this.panel1.Controls.Add(this.mPin19);
            this.panel1.Controls.Add(this.mPin18);
            this.panel1.Controls.Add(this.mPin17);
            this.panel1.Controls.Add(this.mPin16);
            this.panel1.Controls.Add(this.mPin15);
            this.panel1.Controls.Add(this.mPin14);
            this.panel1.Controls.Add(this.mPin13);
            this.panel1.Controls.Add(this.mPin12);
            this.panel1.Controls.Add(this.mPin11);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.mPin10);
            this.panel1.Controls.Add(this.mPin9);
            this.panel1.Controls.Add(this.mPin8);
            this.panel1.Controls.Add(this.mPin7);
            this.panel1.Controls.Add(this.mPin6);
            this.panel1.Controls.Add(this.mPin5);
            this.panel1.Controls.Add(this.mPin4);
            this.panel1.Controls.Add(this.mPin3);
            this.panel1.Controls.Add(this.mPin2);
            this.panel1.Controls.Add(this.mPin1);
            this.panel1.Controls.Add(this.mModuleImage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 211);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 394);
            this.panel1.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 262);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "S2";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(46, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "S1";
            this.label5.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 223);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "ON";
            this.label4.Visible = false;
            // 
            // mPin20
            // 
            this.mPin20.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin20.Location = new System.Drawing.Point(695, 26);
            this.mPin20.Name = "mPin20";
            this.mPin20.Size = new System.Drawing.Size(9, 41);
            this.mPin20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin20.TabIndex = 39;
            this.mPin20.TabStop = false;
            this.mPin20.Visible = false;
            // 
            // mPin19
            // 
            this.mPin19.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin19.Location = new System.Drawing.Point(680, 26);
            this.mPin19.Name = "mPin19";
            this.mPin19.Size = new System.Drawing.Size(9, 41);
            this.mPin19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin19.TabIndex = 38;
            this.mPin19.TabStop = false;
            this.mPin19.Visible = false;
            // 
            // mPin18
            // 
            this.mPin18.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin18.Location = new System.Drawing.Point(665, 26);
            this.mPin18.Name = "mPin18";
            this.mPin18.Size = new System.Drawing.Size(9, 41);
            this.mPin18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin18.TabIndex = 37;
            this.mPin18.TabStop = false;
            this.mPin18.Visible = false;
            // 
            // mPin17
            // 
            this.mPin17.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin17.Location = new System.Drawing.Point(650, 26);
            this.mPin17.Name = "mPin17";
            this.mPin17.Size = new System.Drawing.Size(9, 41);
            this.mPin17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin17.TabIndex = 36;
            this.mPin17.TabStop = false;
            this.mPin17.Visible = false;
            // 
            // mPin16
            // 
            this.mPin16.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin16.Location = new System.Drawing.Point(635, 26);
            this.mPin16.Name = "mPin16";
            this.mPin16.Size = new System.Drawing.Size(9, 41);
            this.mPin16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin16.TabIndex = 35;
            this.mPin16.TabStop = false;
            this.mPin16.Visible = false;
            // 
            // mPin15
            // 
            this.mPin15.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin15.Location = new System.Drawing.Point(620, 26);
            this.mPin15.Name = "mPin15";
            this.mPin15.Size = new System.Drawing.Size(9, 41);
            this.mPin15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin15.TabIndex = 34;
            this.mPin15.TabStop = false;
            this.mPin15.Visible = false;
            // 
            // mPin14
            // 
            this.mPin14.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin14.Location = new System.Drawing.Point(605, 26);
            this.mPin14.Name = "mPin14";
            this.mPin14.Size = new System.Drawing.Size(9, 41);
            this.mPin14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin14.TabIndex = 33;
            this.mPin14.TabStop = false;
            this.mPin14.Visible = false;
            // 
            // mPin13
            // 
            this.mPin13.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin13.Location = new System.Drawing.Point(590, 26);
            this.mPin13.Name = "mPin13";
            this.mPin13.Size = new System.Drawing.Size(9, 41);
            this.mPin13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin13.TabIndex = 32;
            this.mPin13.TabStop = false;
            this.mPin13.Visible = false;
            // 
            // mPin12
            // 
            this.mPin12.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin12.Location = new System.Drawing.Point(575, 26);
            this.mPin12.Name = "mPin12";
            this.mPin12.Size = new System.Drawing.Size(9, 41);
            this.mPin12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin12.TabIndex = 31;
            this.mPin12.TabStop = false;
            this.mPin12.Visible = false;
            // 
            // mPin11
            // 
            this.mPin11.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin11.Location = new System.Drawing.Point(29, 302);
            this.mPin11.Name = "mPin11";
            this.mPin11.Size = new System.Drawing.Size(9, 41);
            this.mPin11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin11.TabIndex = 30;
            this.mPin11.TabStop = false;
            this.mPin11.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "ON";
            this.label3.Visible = false;
            // 
            // mPin10
            // 
            this.mPin10.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin10.Location = new System.Drawing.Point(266, 160);
            this.mPin10.Name = "mPin10";
            this.mPin10.Size = new System.Drawing.Size(9, 41);
            this.mPin10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin10.TabIndex = 26;
            this.mPin10.TabStop = false;
            this.mPin10.Visible = false;
            // 
            // mPin9
            // 
            this.mPin9.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin9.Location = new System.Drawing.Point(245, 160);
            this.mPin9.Name = "mPin9";
            this.mPin9.Size = new System.Drawing.Size(9, 41);
            this.mPin9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin9.TabIndex = 25;
            this.mPin9.TabStop = false;
            this.mPin9.Visible = false;
            // 
            // mPin8
            // 
            this.mPin8.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin8.Location = new System.Drawing.Point(224, 160);
            this.mPin8.Name = "mPin8";
            this.mPin8.Size = new System.Drawing.Size(9, 41);
            this.mPin8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin8.TabIndex = 24;
            this.mPin8.TabStop = false;
            this.mPin8.Visible = false;
            // 
            // mPin7
            // 
            this.mPin7.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin7.Location = new System.Drawing.Point(203, 160);
            this.mPin7.Name = "mPin7";
            this.mPin7.Size = new System.Drawing.Size(9, 41);
            this.mPin7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin7.TabIndex = 23;
            this.mPin7.TabStop = false;
            this.mPin7.Visible = false;
            // 
            // mPin6
            // 
            this.mPin6.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin6.Location = new System.Drawing.Point(182, 160);
            this.mPin6.Name = "mPin6";
            this.mPin6.Size = new System.Drawing.Size(9, 41);
            this.mPin6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin6.TabIndex = 22;
            this.mPin6.TabStop = false;
            this.mPin6.Visible = false;
            // 
            // mPin5
            // 
            this.mPin5.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin5.Location = new System.Drawing.Point(161, 160);
            this.mPin5.Name = "mPin5";
            this.mPin5.Size = new System.Drawing.Size(9, 41);
            this.mPin5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin5.TabIndex = 21;
            this.mPin5.TabStop = false;
            this.mPin5.Visible = false;
            // 
            // mPin4
            // 
            this.mPin4.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin4.Location = new System.Drawing.Point(139, 160);
            this.mPin4.Name = "mPin4";
            this.mPin4.Size = new System.Drawing.Size(9, 41);
            this.mPin4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin4.TabIndex = 20;
            this.mPin4.TabStop = false;
            this.mPin4.Visible = false;
            // 
            // mPin3
            // 
            this.mPin3.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin3.Location = new System.Drawing.Point(118, 160);
            this.mPin3.Name = "mPin3";
            this.mPin3.Size = new System.Drawing.Size(9, 41);
            this.mPin3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin3.TabIndex = 19;
            this.mPin3.TabStop = false;
            this.mPin3.Visible = false;
            // 
            // mPin2
            // 
            this.mPin2.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin2.Location = new System.Drawing.Point(29, 3);
            this.mPin2.Name = "mPin2";
            this.mPin2.Size = new System.Drawing.Size(9, 41);
            this.mPin2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin2.TabIndex = 18;
            this.mPin2.TabStop = false;
            this.mPin2.Visible = false;
            // 
            // mPin1
            // 
            this.mPin1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mPin1.Image = global::ACT20MExample.Properties.Resources.off;
            this.mPin1.Location = new System.Drawing.Point(70, 3);
            this.mPin1.Name = "mPin1";
            this.mPin1.Size = new System.Drawing.Size(10, 41);
            this.mPin1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mPin1.TabIndex = 17;
            this.mPin1.TabStop = false;
            this.mPin1.Visible = false;
            // 
            // mModuleImage
            // 
            this.mModuleImage.BackColor = System.Drawing.Color.Transparent;
            this.mModuleImage.BackgroundImage = global::ACT20MExample.Properties.Resources.rtci_co_olp;
            this.mModuleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mModuleImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mModuleImage.Location = new System.Drawing.Point(0, 0);
            this.mModuleImage.Margin = new System.Windows.Forms.Padding(0);
            this.mModuleImage.Name = "mModuleImage";
            this.mModuleImage.Size = new System.Drawing.Size(834, 394);
            this.mModuleImage.TabIndex = 27;
            this.mModuleImage.TabStop = false;
            this.mModuleImage.Visible = false;
            // 
            // Act20mUi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(767, 560);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(834, 605);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(834, 605);
            this.MinimumSize = new System.Drawing.Size(834, 605);
            this.Name = "Act20mUi";
            this.Text = "ACT20M DIP-Switch Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.PanelInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mBlock)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mInputSensor)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mOutputSensor)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPin20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mModuleImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxFahrenheit;
        private System.Windows.Forms.FlowLayoutPanel PanelInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mCBInput;
        private System.Windows.Forms.Label labelSpecial1;
        private System.Windows.Forms.ComboBox boxSpecial1;
        private System.Windows.Forms.Label labelSpecial3;
        private System.Windows.Forms.ComboBox boxSpecial3;
        private System.Windows.Forms.Label labelTemerature1;
        private System.Windows.Forms.ComboBox comboBoxTemperature1;
        private System.Windows.Forms.Label labelTemperature2;
        private System.Windows.Forms.ComboBox comboBoxTemperature2;
        private System.Windows.Forms.PictureBox mBlock;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label mOutCh1;
        private System.Windows.Forms.ComboBox mCBOutputCh1;
        private System.Windows.Forms.Label mLOutCh2;
        private System.Windows.Forms.ComboBox mCBOutputCh2;
        private System.Windows.Forms.Label labelSpecial2;
        private System.Windows.Forms.ComboBox boxSpecial2;
        private System.Windows.Forms.Label labelSpecial4;
        private System.Windows.Forms.ComboBox boxSpecial4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox mInputSensor;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox mOutputSensor;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox mPin20;
        private System.Windows.Forms.PictureBox mPin19;
        private System.Windows.Forms.PictureBox mPin18;
        private System.Windows.Forms.PictureBox mPin17;
        private System.Windows.Forms.PictureBox mPin16;
        private System.Windows.Forms.PictureBox mPin15;
        private System.Windows.Forms.PictureBox mPin14;
        private System.Windows.Forms.PictureBox mPin13;
        private System.Windows.Forms.PictureBox mPin12;
        private System.Windows.Forms.PictureBox mPin11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox mPin10;
        private System.Windows.Forms.PictureBox mPin9;
        private System.Windows.Forms.PictureBox mPin8;
        private System.Windows.Forms.PictureBox mPin7;
        private System.Windows.Forms.PictureBox mPin6;
        private System.Windows.Forms.PictureBox mPin5;
        private System.Windows.Forms.PictureBox mPin4;
        private System.Windows.Forms.PictureBox mPin3;
        private System.Windows.Forms.PictureBox mPin2;
        private System.Windows.Forms.PictureBox mPin1;
        private System.Windows.Forms.PictureBox mModuleImage;
    }
}
