namespace configurator
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();

        if (Module1.gcpProgrammer != null)
        {
          Module1.WinUsb_Free(Module1.gcpProgrammer->programmer);
          Module1.delete(Module1.gcpProgrammer);
          Module1.gcpProgrammer = null;
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.avrispGroupBox = new System.Windows.Forms.GroupBox();
      this.softwareVersionMajor = new System.Windows.Forms.NumericUpDown();
      this.softwareVersionLabel = new System.Windows.Forms.Label();
      this.softwareVersionMinor = new System.Windows.Forms.NumericUpDown();
      this.hardwareVersionLabel = new System.Windows.Forms.Label();
      this.hardwareVersion = new System.Windows.Forms.NumericUpDown();
      this.targetVccMinimumUnitsLabel = new System.Windows.Forms.Label();
      this.targetVccMaximumRangeUnitsLabel = new System.Windows.Forms.Label();
      this.targetVccMaximumRangeLabel = new System.Windows.Forms.Label();
      this.targetVccMinimumLabel = new System.Windows.Forms.Label();
      this.targetVccMaximumRange = new System.Windows.Forms.NumericUpDown();
      this.targetVccMinimum = new System.Windows.Forms.NumericUpDown();
      this.userialGroupBox = new System.Windows.Forms.GroupBox();
      this.lineIdentityOutputWarning = new System.Windows.Forms.Label();
      this.lineBIdentityLabel = new System.Windows.Forms.Label();
      this.lineBIdentity = new System.Windows.Forms.ComboBox();
      this.lineAIdentityLabel = new System.Windows.Forms.Label();
      this.lineAIdentity = new System.Windows.Forms.ComboBox();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.applyButton = new System.Windows.Forms.Button();
      this.connectButton = new System.Windows.Forms.Button();
      this.targetVccBox = new System.Windows.Forms.GroupBox();
      this.programmingError = new System.Windows.Forms.TextBox();
      this.programmingErrorLabel = new System.Windows.Forms.Label();
      this.measurementsRefreshButton = new System.Windows.Forms.Button();
      this.targetVccMeasuredRangeUnitsLabel = new System.Windows.Forms.Label();
      this.targetVccMeasuredMinimumUnitsLabel = new System.Windows.Forms.Label();
      this.targetVccMeasuredRangeLabel = new System.Windows.Forms.Label();
      this.targetVccMeasuredRange = new System.Windows.Forms.TextBox();
      this.targetVccMeasuredMinimumLabel = new System.Windows.Forms.Label();
      this.targetVccObservedLabel = new System.Windows.Forms.Label();
      this.targetVccMeasuredMinimum = new System.Windows.Forms.TextBox();
      this.startBootloaderButton = new System.Windows.Forms.Button();
      this.ispFrequency = new System.Windows.Forms.ComboBox();
      this.ispFrequencyBox = new System.Windows.Forms.GroupBox();
      this.ispFrequencyLabel = new System.Windows.Forms.Label();
      this.serialNumberLabel = new System.Windows.Forms.Label();
      this.avrispGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.softwareVersionMajor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.softwareVersionMinor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hardwareVersion)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetVccMaximumRange)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetVccMinimum)).BeginInit();
      this.userialGroupBox.SuspendLayout();
      this.targetVccBox.SuspendLayout();
      this.ispFrequencyBox.SuspendLayout();
      this.SuspendLayout();

      this.avrispGroupBox.Controls.Add(this.softwareVersionMajor);
      this.avrispGroupBox.Controls.Add(this.softwareVersionLabel);
      this.avrispGroupBox.Controls.Add(this.softwareVersionMinor);
      this.avrispGroupBox.Controls.Add(this.hardwareVersionLabel);
      this.avrispGroupBox.Controls.Add(this.hardwareVersion);
      this.avrispGroupBox.Enabled = false;
      this.avrispGroupBox.Location = new System.Drawing.Point(12, 111);
      this.avrispGroupBox.Name = "avrispGroupBox";
      this.avrispGroupBox.Size = new System.Drawing.Size(272, 95);
      this.avrispGroupBox.TabIndex = 20;
      this.avrispGroupBox.TabStop = false;
      this.avrispGroupBox.Text = "AVR ISP Emulation";

      this.softwareVersionMajor.Hexadecimal = true;
      this.softwareVersionMajor.Location = new System.Drawing.Point(116, 45);
      this.softwareVersionMajor.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.softwareVersionMajor.Name = "softwareVersionMajor";
      this.softwareVersionMajor.Size = new System.Drawing.Size(65, 20);
      this.softwareVersionMajor.TabIndex = 30;
      this.softwareVersionMajor.ValueChanged += new System.EventHandler(this.ValueChanged);

      this.softwareVersionLabel.AutoSize = true;
      this.softwareVersionLabel.Location = new System.Drawing.Point(6, 47);
      this.softwareVersionLabel.Name = "softwareVersionLabel";
      this.softwareVersionLabel.Size = new System.Drawing.Size(90, 13);
      this.softwareVersionLabel.TabIndex = 3;
      this.softwareVersionLabel.Text = "Software Version:";

      this.softwareVersionMinor.Hexadecimal = true;
      this.softwareVersionMinor.Location = new System.Drawing.Point(187, 45);
      this.softwareVersionMinor.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.softwareVersionMinor.Name = "softwareVersionMinor";
      this.softwareVersionMinor.Size = new System.Drawing.Size(65, 20);
      this.softwareVersionMinor.TabIndex = 40;
      this.softwareVersionMinor.ValueChanged += new System.EventHandler(this.ValueChanged);

      this.hardwareVersionLabel.AutoSize = true;
      this.hardwareVersionLabel.Location = new System.Drawing.Point(6, 21);
      this.hardwareVersionLabel.Name = "hardwareVersionLabel";
      this.hardwareVersionLabel.Size = new System.Drawing.Size(94, 13);
      this.hardwareVersionLabel.TabIndex = 1;
      this.hardwareVersionLabel.Text = "Hardware Version:";

      this.hardwareVersion.Hexadecimal = true;
      this.hardwareVersion.Location = new System.Drawing.Point(116, 19);
      this.hardwareVersion.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
      this.hardwareVersion.Name = "hardwareVersion";
      this.hardwareVersion.Size = new System.Drawing.Size(65, 20);
      this.hardwareVersion.TabIndex = 20;
      this.hardwareVersion.ValueChanged += new System.EventHandler(this.ValueChanged);

      this.targetVccMinimumUnitsLabel.AutoSize = true;
      this.targetVccMinimumUnitsLabel.Location = new System.Drawing.Point(216, 20);
      this.targetVccMinimumUnitsLabel.Name = "targetVccMinimumUnitsLabel";
      this.targetVccMinimumUnitsLabel.Size = new System.Drawing.Size(22, 13);
      this.targetVccMinimumUnitsLabel.TabIndex = 10;
      this.targetVccMinimumUnitsLabel.Text = "mV";

      this.targetVccMaximumRangeUnitsLabel.AutoSize = true;
      this.targetVccMaximumRangeUnitsLabel.Location = new System.Drawing.Point(216, 46);
      this.targetVccMaximumRangeUnitsLabel.Name = "targetVccMaximumRangeUnitsLabel";
      this.targetVccMaximumRangeUnitsLabel.Size = new System.Drawing.Size(22, 13);
      this.targetVccMaximumRangeUnitsLabel.TabIndex = 9;
      this.targetVccMaximumRangeUnitsLabel.Text = "mV";

      this.targetVccMaximumRangeLabel.AutoSize = true;
      this.targetVccMaximumRangeLabel.Location = new System.Drawing.Point(11, 46);
      this.targetVccMaximumRangeLabel.Name = "targetVccMaximumRangeLabel";
      this.targetVccMaximumRangeLabel.Size = new System.Drawing.Size(129, 13);
      this.targetVccMaximumRangeLabel.TabIndex = 8;
      this.targetVccMaximumRangeLabel.Text = "Maximum Range Allowed:";

      this.targetVccMinimumLabel.AutoSize = true;
      this.targetVccMinimumLabel.Location = new System.Drawing.Point(11, 22);
      this.targetVccMinimumLabel.Name = "targetVccMinimumLabel";
      this.targetVccMinimumLabel.Size = new System.Drawing.Size(91, 13);
      this.targetVccMinimumLabel.TabIndex = 7;
      this.targetVccMinimumLabel.Text = "Minimum Allowed:";
      this.targetVccMinimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

      this.targetVccMaximumRange.Increment = new decimal(new int[] { 32, 0, 0, 0 });
      this.targetVccMaximumRange.Location = new System.Drawing.Point(145, 44);
      this.targetVccMaximumRange.Maximum = new decimal(new int[] { 8160, 0, 0, 0 });
      this.targetVccMaximumRange.Name = "targetVccMaximumRange";
      this.targetVccMaximumRange.Size = new System.Drawing.Size(65, 20);
      this.targetVccMaximumRange.TabIndex = 10;
      this.targetVccMaximumRange.ValueChanged += new System.EventHandler(this.ValueChanged);

      this.targetVccMinimum.Increment = new decimal(new int[] { 32, 0, 0, 0 });
      this.targetVccMinimum.Location = new System.Drawing.Point(145, 18);
      this.targetVccMinimum.Maximum = new decimal(new int[] { 8160, 0, 0, 0 });
      this.targetVccMinimum.Name = "targetVccMinimum";
      this.targetVccMinimum.Size = new System.Drawing.Size(65, 20);
      this.targetVccMinimum.TabIndex = 0;
      this.targetVccMinimum.ValueChanged += new System.EventHandler(this.ValueChanged);

      this.userialGroupBox.Controls.Add(this.lineIdentityOutputWarning);
      this.userialGroupBox.Controls.Add(this.lineBIdentityLabel);
      this.userialGroupBox.Controls.Add(this.lineBIdentity);
      this.userialGroupBox.Controls.Add(this.lineAIdentityLabel);
      this.userialGroupBox.Controls.Add(this.lineAIdentity);
      this.userialGroupBox.Enabled = false;
      this.userialGroupBox.Location = new System.Drawing.Point(12, 212);
      this.userialGroupBox.Name = "userialGroupBox";
      this.userialGroupBox.Size = new System.Drawing.Size(272, 151);
      this.userialGroupBox.TabIndex = 30;
      this.userialGroupBox.TabStop = false;
      this.userialGroupBox.Text = "TTL Serial Port";

      this.lineIdentityOutputWarning.ForeColor = System.Drawing.Color.Red;
      this.lineIdentityOutputWarning.Location = new System.Drawing.Point(6, 91);
      this.lineIdentityOutputWarning.Name = "lineIdentityOutputWarning";
      this.lineIdentityOutputWarning.Size = new System.Drawing.Size(260, 47);
      this.lineIdentityOutputWarning.TabIndex = 8;
      this.lineIdentityOutputWarning.Text = "Warning: Setting a line to be an output can cause a short, which will damage the programmer and the circuit it is connected to.";
      this.lineIdentityOutputWarning.Visible = false;

      this.lineBIdentityLabel.AutoSize = true;
      this.lineBIdentityLabel.Location = new System.Drawing.Point(6, 51);
      this.lineBIdentityLabel.Name = "lineBIdentityLabel";
      this.lineBIdentityLabel.Size = new System.Drawing.Size(77, 13);
      this.lineBIdentityLabel.TabIndex = 7;
      this.lineBIdentityLabel.Text = "Line B Identity:";

      this.lineBIdentity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lineBIdentity.FormattingEnabled = true;
      this.lineBIdentity.Items.AddRange(new object[] {
            "Nothing",
            "CD (input)",
            "DSR (input)",
            "DTR (output)",
            "RI (input)",
            "RTS (output)"});
      this.lineBIdentity.Location = new System.Drawing.Point(116, 48);
      this.lineBIdentity.Name = "lineBIdentity";
      this.lineBIdentity.Size = new System.Drawing.Size(121, 21);
      this.lineBIdentity.TabIndex = 60;
      this.lineBIdentity.SelectedIndexChanged += new System.EventHandler(this.LineIdentityValueChanged);

      this.lineAIdentityLabel.AutoSize = true;
      this.lineAIdentityLabel.Location = new System.Drawing.Point(6, 25);
      this.lineAIdentityLabel.Name = "lineAIdentityLabel";
      this.lineAIdentityLabel.Size = new System.Drawing.Size(77, 13);
      this.lineAIdentityLabel.TabIndex = 5;
      this.lineAIdentityLabel.Text = "Line A Identity:";

      this.lineAIdentity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.lineAIdentity.FormattingEnabled = true;
      this.lineAIdentity.Location = new System.Drawing.Point(116, 22);
      this.lineAIdentity.Name = "lineAIdentity";
      this.lineAIdentity.Size = new System.Drawing.Size(121, 21);
      this.lineAIdentity.TabIndex = 50;
      this.lineAIdentity.SelectedIndexChanged += new System.EventHandler(this.LineIdentityValueChanged);

      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okButton.Enabled = false;
      this.okButton.Location = new System.Drawing.Point(351, 372);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(75, 23);
      this.okButton.TabIndex = 90;
      this.okButton.Text = "OK";
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);

      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(432, 372);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 23);
      this.cancelButton.TabIndex = 100;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

      this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.applyButton.Enabled = false;
      this.applyButton.Location = new System.Drawing.Point(512, 372);
      this.applyButton.Name = "applyButton";
      this.applyButton.Size = new System.Drawing.Size(75, 23);
      this.applyButton.TabIndex = 110;
      this.applyButton.Text = "Apply";
      this.applyButton.UseVisualStyleBackColor = true;
      this.applyButton.Click += new System.EventHandler(this.applyButton_Click);

      this.connectButton.Location = new System.Drawing.Point(12, 9);
      this.connectButton.Name = "connectButton";
      this.connectButton.Size = new System.Drawing.Size(75, 23);
      this.connectButton.TabIndex = 70;
      this.connectButton.Text = "Connect";
      this.connectButton.UseVisualStyleBackColor = true;
      this.connectButton.Click += new System.EventHandler(this.connectButton_Click);

      this.targetVccBox.Controls.Add(this.programmingError);
      this.targetVccBox.Controls.Add(this.programmingErrorLabel);
      this.targetVccBox.Controls.Add(this.measurementsRefreshButton);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredRangeUnitsLabel);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredMinimumUnitsLabel);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredRangeLabel);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredRange);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredMinimumLabel);
      this.targetVccBox.Controls.Add(this.targetVccObservedLabel);
      this.targetVccBox.Controls.Add(this.targetVccMeasuredMinimum);
      this.targetVccBox.Controls.Add(this.targetVccMinimumUnitsLabel);
      this.targetVccBox.Controls.Add(this.targetVccMinimum);
      this.targetVccBox.Controls.Add(this.targetVccMaximumRangeUnitsLabel);
      this.targetVccBox.Controls.Add(this.targetVccMaximumRange);
      this.targetVccBox.Controls.Add(this.targetVccMaximumRangeLabel);
      this.targetVccBox.Controls.Add(this.targetVccMinimumLabel);
      this.targetVccBox.Enabled = false;
      this.targetVccBox.Location = new System.Drawing.Point(290, 38);
      this.targetVccBox.Name = "targetVccBox";
      this.targetVccBox.Size = new System.Drawing.Size(299, 325);
      this.targetVccBox.TabIndex = 10;
      this.targetVccBox.TabStop = false;
      this.targetVccBox.Text = "Target VDD Monitor";

      this.programmingError.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.programmingError.ForeColor = System.Drawing.SystemColors.WindowText;
      this.programmingError.Location = new System.Drawing.Point(14, 187);
      this.programmingError.Multiline = true;
      this.programmingError.Name = "programmingError";
      this.programmingError.ReadOnly = true;
      this.programmingError.Size = new System.Drawing.Size(282, 73);
      this.programmingError.TabIndex = 114;
      this.programmingError.Text = "None.";

      this.programmingErrorLabel.AutoSize = true;
      this.programmingErrorLabel.Location = new System.Drawing.Point(11, 171);
      this.programmingErrorLabel.Name = "programmingErrorLabel";
      this.programmingErrorLabel.Size = new System.Drawing.Size(145, 13);
      this.programmingErrorLabel.TabIndex = 113;
      this.programmingErrorLabel.Text = "Error From Last Programming:";

      this.measurementsRefreshButton.Location = new System.Drawing.Point(219, 86);
      this.measurementsRefreshButton.Name = "measurementsRefreshButton";
      this.measurementsRefreshButton.Size = new System.Drawing.Size(64, 23);
      this.measurementsRefreshButton.TabIndex = 112;
      this.measurementsRefreshButton.Text = "Refresh";
      this.measurementsRefreshButton.UseVisualStyleBackColor = true;
      this.measurementsRefreshButton.Click += new System.EventHandler(this.measurementsRefreshButton_Click);

      this.targetVccMeasuredRangeUnitsLabel.AutoSize = true;
      this.targetVccMeasuredRangeUnitsLabel.Location = new System.Drawing.Point(216, 141);
      this.targetVccMeasuredRangeUnitsLabel.Name = "targetVccMeasuredRangeUnitsLabel";
      this.targetVccMeasuredRangeUnitsLabel.Size = new System.Drawing.Size(22, 13);
      this.targetVccMeasuredRangeUnitsLabel.TabIndex = 19;
      this.targetVccMeasuredRangeUnitsLabel.Text = "mV";

      this.targetVccMeasuredMinimumUnitsLabel.AutoSize = true;
      this.targetVccMeasuredMinimumUnitsLabel.Location = new System.Drawing.Point(216, 117);
      this.targetVccMeasuredMinimumUnitsLabel.Name = "targetVccMeasuredMinimumUnitsLabel";
      this.targetVccMeasuredMinimumUnitsLabel.Size = new System.Drawing.Size(22, 13);
      this.targetVccMeasuredMinimumUnitsLabel.TabIndex = 18;
      this.targetVccMeasuredMinimumUnitsLabel.Text = "mV";

      this.targetVccMeasuredRangeLabel.AutoSize = true;
      this.targetVccMeasuredRangeLabel.Location = new System.Drawing.Point(11, 141);
      this.targetVccMeasuredRangeLabel.Name = "targetVccMeasuredRangeLabel";
      this.targetVccMeasuredRangeLabel.Size = new System.Drawing.Size(42, 13);
      this.targetVccMeasuredRangeLabel.TabIndex = 16;
      this.targetVccMeasuredRangeLabel.Text = "Range:";

      this.targetVccMeasuredRange.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.targetVccMeasuredRange.Location = new System.Drawing.Point(145, 141);
      this.targetVccMeasuredRange.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
      this.targetVccMeasuredRange.Name = "targetVccMeasuredRange";
      this.targetVccMeasuredRange.ReadOnly = true;
      this.targetVccMeasuredRange.Size = new System.Drawing.Size(65, 13);
      this.targetVccMeasuredRange.TabIndex = 17;
      this.targetVccMeasuredRange.Text = "N/A";

      this.targetVccMeasuredMinimumLabel.AutoSize = true;
      this.targetVccMeasuredMinimumLabel.Location = new System.Drawing.Point(11, 117);
      this.targetVccMeasuredMinimumLabel.Name = "targetVccMeasuredMinimumLabel";
      this.targetVccMeasuredMinimumLabel.Size = new System.Drawing.Size(51, 13);
      this.targetVccMeasuredMinimumLabel.TabIndex = 14;
      this.targetVccMeasuredMinimumLabel.Text = "Minimum:";

      this.targetVccObservedLabel.AutoSize = true;
      this.targetVccObservedLabel.Location = new System.Drawing.Point(11, 91);
      this.targetVccObservedLabel.Name = "targetVccObservedLabel";
      this.targetVccObservedLabel.Size = new System.Drawing.Size(192, 13);
      this.targetVccObservedLabel.TabIndex = 13;
      this.targetVccObservedLabel.Text = "Measurements From Last Programming:";

      this.targetVccMeasuredMinimum.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.targetVccMeasuredMinimum.Location = new System.Drawing.Point(145, 117);
      this.targetVccMeasuredMinimum.Name = "targetVccMeasuredMinimum";
      this.targetVccMeasuredMinimum.ReadOnly = true;
      this.targetVccMeasuredMinimum.Size = new System.Drawing.Size(65, 13);
      this.targetVccMeasuredMinimum.TabIndex = 12;
      this.targetVccMeasuredMinimum.Text = "N/A";

      this.startBootloaderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.startBootloaderButton.Enabled = false;
      this.startBootloaderButton.Location = new System.Drawing.Point(12, 372);
      this.startBootloaderButton.Name = "startBootloaderButton";
      this.startBootloaderButton.Size = new System.Drawing.Size(94, 23);
      this.startBootloaderButton.TabIndex = 80;
      this.startBootloaderButton.Text = "Start Bootloader";
      this.startBootloaderButton.UseVisualStyleBackColor = true;
      this.startBootloaderButton.Click += new System.EventHandler(this.startBootloaderButton_Click);

      this.ispFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ispFrequency.FormattingEnabled = true;
      this.ispFrequency.Items.AddRange(new object[] {
            "Nothing",
            "CD (input)",
            "DSR (input)",
            "DTR (output)",
            "RI (input)",
            "RTS (output)"});
      this.ispFrequency.Location = new System.Drawing.Point(116, 21);
      this.ispFrequency.Name = "ispFrequency";
      this.ispFrequency.Size = new System.Drawing.Size(93, 21);
      this.ispFrequency.TabIndex = 61;
      this.ispFrequency.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);

      this.ispFrequencyBox.Controls.Add(this.ispFrequencyLabel);
      this.ispFrequencyBox.Controls.Add(this.ispFrequency);
      this.ispFrequencyBox.Location = new System.Drawing.Point(12, 38);
      this.ispFrequencyBox.Name = "ispFrequencyBox";
      this.ispFrequencyBox.Size = new System.Drawing.Size(272, 67);
      this.ispFrequencyBox.TabIndex = 111;
      this.ispFrequencyBox.TabStop = false;
      this.ispFrequencyBox.Text = "Programming";

      this.ispFrequencyLabel.AutoSize = true;
      this.ispFrequencyLabel.Location = new System.Drawing.Point(8, 24);
      this.ispFrequencyLabel.Name = "ispFrequencyLabel";
      this.ispFrequencyLabel.Size = new System.Drawing.Size(80, 13);
      this.ispFrequencyLabel.TabIndex = 20;
      this.ispFrequencyLabel.Text = "ISP Frequency:";

      this.serialNumberLabel.AutoSize = true;
      this.serialNumberLabel.Location = new System.Drawing.Point(93, 14);
      this.serialNumberLabel.Name = "serialNumberLabel";
      this.serialNumberLabel.Size = new System.Drawing.Size(134, 13);
      this.serialNumberLabel.TabIndex = 62;
      this.serialNumberLabel.Text = "Connected. Serial Number:";

      this.AcceptButton = this.okButton;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(599, 407);
      this.Controls.Add(this.serialNumberLabel);
      this.Controls.Add(this.ispFrequencyBox);
      this.Controls.Add(this.startBootloaderButton);
      this.Controls.Add(this.targetVccBox);
      this.Controls.Add(this.connectButton);
      this.Controls.Add(this.applyButton);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.userialGroupBox);
      this.Controls.Add(this.avrispGroupBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Form1";
      this.Text = "Pololu USB AVR Programmer Configuration Utility";
      this.Load += new System.EventHandler(this.Form1_Load);
      this.Shown += new System.EventHandler(this.Form1_Shown);
      this.avrispGroupBox.ResumeLayout(false);
      this.avrispGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.softwareVersionMajor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.softwareVersionMinor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hardwareVersion)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetVccMaximumRange)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.targetVccMinimum)).EndInit();
      this.userialGroupBox.ResumeLayout(false);
      this.userialGroupBox.PerformLayout();
      this.targetVccBox.ResumeLayout(false);
      this.targetVccBox.PerformLayout();
      this.ispFrequencyBox.ResumeLayout(false);
      this.ispFrequencyBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.GroupBox avrispGroupBox;
    private System.Windows.Forms.GroupBox userialGroupBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button applyButton;
    private System.Windows.Forms.NumericUpDown hardwareVersion;
    private System.Windows.Forms.Button connectButton;
    private System.Windows.Forms.Label hardwareVersionLabel;
    private System.Windows.Forms.NumericUpDown softwareVersionMajor;
    private System.Windows.Forms.Label softwareVersionLabel;
    private System.Windows.Forms.NumericUpDown softwareVersionMinor;
    private System.Windows.Forms.Label targetVccMaximumRangeLabel;
    private System.Windows.Forms.Label targetVccMinimumLabel;
    private System.Windows.Forms.NumericUpDown targetVccMaximumRange;
    private System.Windows.Forms.NumericUpDown targetVccMinimum;
    private System.Windows.Forms.Label targetVccMinimumUnitsLabel;
    private System.Windows.Forms.Label targetVccMaximumRangeUnitsLabel;
    private System.Windows.Forms.GroupBox targetVccBox;
    private System.Windows.Forms.TextBox targetVccMeasuredMinimum;
    private System.Windows.Forms.Label targetVccObservedLabel;
    private System.Windows.Forms.TextBox targetVccMeasuredRange;
    private System.Windows.Forms.Label targetVccMeasuredRangeLabel;
    private System.Windows.Forms.Label targetVccMeasuredMinimumLabel;
    private System.Windows.Forms.Label targetVccMeasuredRangeUnitsLabel;
    private System.Windows.Forms.Label targetVccMeasuredMinimumUnitsLabel;
    private System.Windows.Forms.ComboBox lineAIdentity;
    private System.Windows.Forms.Label lineBIdentityLabel;
    private System.Windows.Forms.ComboBox lineBIdentity;
    private System.Windows.Forms.Label lineAIdentityLabel;
    private System.Windows.Forms.Button startBootloaderButton;
    private System.Windows.Forms.Label lineIdentityOutputWarning;
    private System.Windows.Forms.ComboBox ispFrequency;
    private System.Windows.Forms.GroupBox ispFrequencyBox;
    private System.Windows.Forms.Label ispFrequencyLabel;
    private System.Windows.Forms.Button measurementsRefreshButton;
    private System.Windows.Forms.Label programmingErrorLabel;
    private System.Windows.Forms.TextBox programmingError;
    private System.Windows.Forms.Label serialNumberLabel;
  }
}
