using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public unsafe class DialogTests
{
  [Fact]
  public void StartConnectsAndShowsSettingsAndMeasurements()
  {
    Dialog.Attach();
    var texts = Dialog.Run(form =>
    {
      Assert.Equal("Connected. Serial number: 00A1-B2C3.  Firmware version: 1.04", form.Text("serialNumberLabel"));
      Assert.Equal("Disconnect", form.Text("connectButton"));
      Assert.Equal("200 kHz", form.Text("ispFrequency"));
      Assert.Equal(4480, form.Find<NumericUpDown>("targetVccMinimum").Value);
      Assert.Equal(512, form.Find<NumericUpDown>("targetVccMaximumRange").Value);
      Assert.Equal("CD (input)", form.Text("lineAIdentity"));
      Assert.Equal("(None)", form.Text("lineBIdentity"));
      Assert.Equal("F", form.Text("hardwareVersion"));
      Assert.Equal("A", form.Text("softwareVersionMinor"));
      Assert.Equal("4800", form.Text("targetVccMeasuredMinimum"));
      Assert.Equal("128", form.Text("targetVccMeasuredRange"));
      Assert.Equal("None.", form.Text("programmingError"));
      Assert.True(form.Find<Button>("okButton").Enabled);
      Assert.False(form.Find<Button>("applyButton").Enabled);
    });
    Assert.Empty(texts);
  }

  [Fact]
  public void StartWithoutProgrammerShowsTheErrorAndNotConnected()
  {
    Environment.SetEnvironmentVariable("PROGRAMMER_STANDIN", null);
    var texts = Dialog.Run(form =>
    {
      Assert.Equal("Not connected.", form.Text("serialNumberLabel"));
      Assert.Equal("Connect", form.Text("connectButton"));
      foreach (string name in new[] { "targetVccBox", "avrispGroupBox", "userialGroupBox", "ispFrequencyBox", "okButton", "applyButton", "startBootloaderButton" })
        Assert.False(form.Find<Control>(name).Enabled, name);
    });
    Assert.Contains("No programmer was found", Assert.Single(texts));
  }

  [Fact]
  public void ConnectButtonTogglesTheConnection()
  {
    Dialog.Attach();
    Dialog.Run(form =>
    {
      form.Press("connectButton");
      Assert.Equal("Not connected.", form.Text("serialNumberLabel"));
      Assert.Equal("Connect", form.Text("connectButton"));
      form.Press("connectButton");
      Assert.StartsWith("Connected.", form.Text("serialNumberLabel"));
    });
  }

  [Theory]
  [InlineData(20, "4.0 kHz")]
  [InlineData(100, "1.5 kHz")]
  public void UnlistedSckDurationShowsTheNearestListedFrequency(int stored, string shown)
  {
    Dialog.Attach("ispFrequencyType " + stored);
    Dialog.Run(form => Assert.Equal(shown, form.Text("ispFrequency")));
  }

  [Fact]
  public void RefreshReadsTheMeasurementsAgain()
  {
    string path = Dialog.Attach();
    Dialog.Run(form =>
    {
      File.AppendAllText(path, "targetVccMeasuredMinimum 160\ntargetVccMeasuredMaximum 150\nprogrammingError 0x42\n");
      form.Press("measurementsRefreshButton");
      Assert.Equal("N/A", form.Text("targetVccMeasuredMinimum"));
      Assert.Equal("N/A", form.Text("targetVccMeasuredRange"));
      Assert.Equal("Error code 0x42", form.Text("programmingError"));
    });
  }

  [Fact]
  public void ApplyWritesTheEditedSettingsAndGreysItself()
  {
    string path = Dialog.Attach();
    var texts = Dialog.Run(form =>
    {
      form.Find<NumericUpDown>("targetVccMinimum").Value = 3200;
      form.Find<ComboBox>("ispFrequency").SelectedValue = (byte)38;
      form.Find<ComboBox>("lineAIdentity").SelectedValue = (byte)7;
      Assert.True(form.Find<Button>("applyButton").Enabled);
      File.AppendAllText(path, "targetVccMeasuredMinimum 100\n");
      form.Press("applyButton");
      Assert.False(form.Find<Button>("applyButton").Enabled);
      Assert.Equal("3200", form.Text("targetVccMeasuredMinimum"));
    });
    Assert.Empty(texts);
    Assert.Equal(100, Dialog.Value(path, "targetVccMinimum"));
    Assert.Equal(38, Dialog.Value(path, "ispFrequencyType"));
    Assert.Equal(7, Dialog.Value(path, "lineAIdentity"));
    Assert.Equal(16, Dialog.Value(path, "targetVccMaximumRange"));
  }

  [Fact]
  public void OkWritesAndClosesAndCancelWritesNothing()
  {
    string path = Dialog.Attach();
    Dialog.Run(form =>
    {
      form.Find<ComboBox>("lineBIdentity").SelectedValue = (byte)134;
      form.Press("cancelButton");
      Assert.True(form.IsDisposed);
    });
    Assert.Equal(0, Dialog.Value(path, "lineBIdentity"));
    Dialog.Run(form =>
    {
      form.Find<ComboBox>("lineBIdentity").SelectedValue = (byte)134;
      form.Press("okButton");
      Assert.True(form.IsDisposed);
    });
    Assert.Equal(134, Dialog.Value(path, "lineBIdentity"));
    Assert.True(Module1.gcpProgrammer == null);
  }

  [Fact]
  public void OutputLineWarnsAndOldFirmwareAsksBeforeSaving()
  {
    string path = Dialog.Attach("firmwareVersionMinor 3");
    var texts = Dialog.Run(form =>
    {
      Label warning = form.Find<Label>("lineIdentityOutputWarning");
      Assert.False(warning.Visible);
      form.Find<ComboBox>("lineBIdentity").SelectedValue = (byte)4;
      Assert.True(warning.Visible);
      form.Press("applyButton");
      Assert.Equal(0, Dialog.Value(path, "lineBIdentity"));
      form.Find<ComboBox>("lineBIdentity").SelectedValue = (byte)4;
      form.Press("applyButton");
    }, DialogResult.No, DialogResult.Yes);
    Assert.Equal(2, texts.Count);
    Assert.Contains("upgrading your programmer's firmare to version 1.04", texts[0]);
    Assert.Equal(4, Dialog.Value(path, "lineBIdentity"));
  }

  [Fact]
  public void StartBootloaderAsksThenRestartsTheProgrammerAndDisconnects()
  {
    Dialog.Attach();
    var texts = Dialog.Run(form =>
    {
      form.Press("startBootloaderButton");
      Assert.StartsWith("Connected.", form.Text("serialNumberLabel"));
      form.Press("startBootloaderButton");
      Assert.Equal("Not connected.", form.Text("serialNumberLabel"));
      form.Press("connectButton");
      Assert.Equal("Not connected.", form.Text("serialNumberLabel"));
    }, DialogResult.No, DialogResult.Yes);
    Assert.Equal(3, texts.Count);
    Assert.Contains("restart the programmer in bootloader mode", texts[1]);
    Assert.Contains("No programmer was found", texts[2]);
  }

  [Fact]
  public void FailedReadAndWriteShowTheirErrorsAndAWriteDisconnects()
  {
    string path = Dialog.Attach();
    var texts = Dialog.Run(form =>
    {
      File.Delete(path);
      form.Press("measurementsRefreshButton");
      Assert.StartsWith("Connected.", form.Text("serialNumberLabel"));
      form.Find<NumericUpDown>("hardwareVersion").Value = 1;
      form.Press("applyButton");
      Assert.Equal("Not connected.", form.Text("serialNumberLabel"));
    });
    Assert.Equal(2, texts.Count);
    Assert.StartsWith("There was an error reading information from the programmer: Unable to read setting 0", texts[0]);
    Assert.StartsWith("There was an error writing information to the programmer: Unable to write setting 0", texts[1]);
  }
}
