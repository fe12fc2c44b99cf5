/*
 * Shows and edits the settings of a connected programmer, which live in an unmanaged Programmer
 * struct reached through the shared pointer Module1.gcpProgrammer. A null pointer means not
 * connected, and every handler checks it before touching the device. Data moves in two steps each
 * way: copyFromProgrammerToMemory fills the struct from the device, and copyFromProgrammerToForm
 * fills the controls from the struct. On the way back, copyFromFormToProgrammer writes the
 * controls into the struct, then copyFromMemoryToProgrammer sends it to the device. Edits only
 * enable Apply; nothing reaches the device until OK or Apply.
 */
using System;
using System.Windows.Forms;

namespace configurator
{
  public partial class Form1 : Form
  {
    public Form1()
    {
      InitializeComponent();

      // Each combo box's SelectedValue is the bound item's ValueMember (sckDuration or id), which
      // copyFromFormToProgrammer later converts to a byte.
      ispFrequency.DataSource = IspFrequency.supportedFrequencies();
      ispFrequency.DisplayMember = "name";
      ispFrequency.ValueMember = "sckDuration";

      // lineIdentities is called separately for each box rather than passing one object to both,
      // because two boxes bound to the same list share one position in the form's binding context
      // and would change selection together.
      lineAIdentity.DataSource = LineIdentity.lineIdentities();
      lineAIdentity.DisplayMember = "name";
      lineAIdentity.ValueMember = "id";

      lineBIdentity.DataSource = LineIdentity.lineIdentities();
      lineBIdentity.DisplayMember = "name";
      lineBIdentity.ValueMember = "id";
    }

    /// <summary>
    /// At load, whatever the shared pointer already holds is shown; the connection attempt waits
    /// until Shown.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      copyFromProgrammerToForm();
    }

    private unsafe void Form1_Shown(object sender, EventArgs e)
    {
      connect();
      copyFromProgrammerToForm();
    }

    private unsafe void copyFromProgrammerToForm()
    {
      Programmer *p = Module1.gcpProgrammer;
      if (p != null)
        serialNumberLabel.Text =
          "Connected. Serial number: " + Module1.getSerialNumber(p) + ".  Firmware version: " + Module1.getFirmwareVersionString(p);
      else
        serialNumberLabel.Text = "Not connected.";


      // Every group is enabled or disabled by the same null test, so a disconnected form cannot be
      // edited.
      targetVccBox.Enabled = (p != null);
      avrispGroupBox.Enabled = (p != null);
      userialGroupBox.Enabled = (p != null);
      ispFrequencyBox.Enabled = (p != null);

      okButton.Enabled = (p != null);
      startBootloaderButton.Enabled = (p != null);

      connectButton.Text = p != null ? "Disconnect" : "Connect";

      if (p == null)
      {
        // just means that extra stuff will be disabled
        applyButton.Enabled = false;
      }
      else
      {
        // Device values are counts of 32 mV, so a stored 100 shows as 3200. The largest byte, 255,
        // gives 8160, the control's Maximum. Assigning these controls raises ValueChanged, which
        // enables Apply, so Apply is disabled only after all the assignments.
        targetVccMinimum.Value = p->targetVccMinimum * 32;
        targetVccMaximumRange.Value = p->targetVccMaximumRange * 32;
        copyMeasurementsFromProgrammerToForm();

        // The stored frequency type is mapped to a standard sckDuration so that it matches a
        // ValueMember in the list.
        ispFrequency.SelectedValue = IspFrequency.convertToStandardSckDuration(p->ispFrequencyType);
        lineAIdentity.SelectedValue = p->lineAIdentity;
        lineBIdentity.SelectedValue = p->lineBIdentity;

        hardwareVersion.Value = p->hardwareVersion;
        softwareVersionMajor.Value = p->softwareVersionMajor;
        softwareVersionMinor.Value = p->softwareVersionMinor;

        // Disable apply button
        applyButton.Enabled = false;

        okButton.Focus(); // so user's mouse scroll wheel doesn't change a value randomly
      }
    }

    private unsafe void copyFromFormToProgrammer()
    {
      Programmer *p = Module1.gcpProgrammer;
      p->ispFrequencyType = Convert.ToByte(ispFrequency.SelectedValue);
      // The division truncates to whole 32 mV steps: a typed 3210 gives 100.3125, stored as 100,
      // which reads back as 3200.
      p->targetVccMinimum = (byte)(targetVccMinimum.Value / 32);
      p->targetVccMaximumRange = (byte)(targetVccMaximumRange.Value / 32);
      p->lineAIdentity = Convert.ToByte(lineAIdentity.SelectedValue);
      p->lineBIdentity = Convert.ToByte(lineBIdentity.SelectedValue);
      p->hardwareVersion = (byte)hardwareVersion.Value;
      p->softwareVersionMajor = (byte)softwareVersionMajor.Value;
      p->softwareVersionMinor = (byte)softwareVersionMinor.Value;
    }

    private unsafe void connectButton_Click(object sender, EventArgs e)
    {
      if (Module1.gcpProgrammer != null)
        disconnect();
      else
        connect();

      copyFromProgrammerToForm();
    }

    private unsafe void connect()
    {
      try
      {
        // If openProgrammer throws, the assignment never happens, so the pointer keeps its
        // previous value and no read is attempted.
        Module1.gcpProgrammer = Module1.openProgrammer();
      }
      catch (Exception ex)
      {
        errorMessage("There was an error connecting to the programmer: " + ex.Message);
        return;
      }

      // A failed read leaves the connection open. readVariablesFromDevice only reports the error.
      readVariablesFromDevice();
    }

    private unsafe void disconnect()
    {
      if (Module1.gcpProgrammer != null)
      {
        Programmer *p = Module1.gcpProgrammer;

        // Releases the WinUSB interface, then closes the device handle, then frees the struct.
        // Nulling the pointer last makes every later check see the disconnected state.
        Module1.WinUsb_Free(p->programmer);
        Module1.CloseHandle(p->programmerHandle);
        Module1.delete(p);
        Module1.gcpProgrammer = null;
      }
    }

    private unsafe void startBootloaderButton_Click(object sender, EventArgs e)
    {
      if(Module1.gcpProgrammer == null)
        return;

      DialogResult result = MessageBox.Show(
          "This action will restart the programmer in bootloader mode, " +
          "which is used for firmware updates.  " +
          "The programmer will disconnect and reappear to your system as a new device.  " +
          "Are you sure you want to proceed?",
          "Start Bootloader Confirmation", MessageBoxButtons.YesNo,
          MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

      if (result != System.Windows.Forms.DialogResult.Yes)
        return;

      try
      {
        // This call runs only after the user has explicitly answered Yes, because No is the
        // default button.
        Module1.rebootIntoBootloader(Module1.gcpProgrammer);
      }
      catch(Exception ex)
      {
        errorMessage("There was an error starting the bootloader. " + ex.Message +
          "\n\nMake sure the Pololu USB AVR Programmer is connected to the computer and try again." +
          "\n\nIf the problem persists, then the device's firmware may be corrupted." +
          "  There is another way to start the bootloader that will work even if the firmware is corrupted." +
          "  See the user's guide for this product at http://www.pololu.example/ for details."
         );
      }

      // Disconnects whether or not the reboot succeeded, since the device reappears as a new
      // device and the old handles are of no further use.
      disconnect();
      copyFromProgrammerToForm();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      okOrApplyButtonHandler(false);
    }

    private unsafe void applyButton_Click(object sender, EventArgs e)
    {
      okOrApplyButtonHandler(true);

      //okOrApplyButtonHandler recollects information from the form but doesn't touch
      // the measurements.
      // read the measurements from the programmer and update the form 
      if (Module1.gcpProgrammer != null)
        readVariablesFromDevice();
      copyFromProgrammerToForm();
    }

    private unsafe void okOrApplyButtonHandler(bool isApplyButton)
    {
      if (Module1.gcpProgrammer != null)
      {
        // The firmware check runs only when either line is set as an output.
        if ((lineA != null && lineA.output) || (lineB != null && lineB.output))
        {
          Programmer *p = Module1.gcpProgrammer;
          // A cached major version of 0xFF causes the version to be read again before it is
          // compared.
          if (p->firmwareVersionMajor == 0xFF)
            Module1.readFirmwareVersion(p);

          if (p->firmwareVersionMajor == 1)
          {
            if (p->firmwareVersionMinor == 0xFF)
              Module1.readFirmwareVersion(p);

            byte pVal = p->firmwareVersionMinor;
            // Only firmware 1.x with a minor version below 4 prompts, so 1.03 warns and 1.04 does
            // not. Declining returns before anything is written, and the form keeps its edits.
            if (pVal < 4)
            {
              if (!warningPrompt("You have chosen to use line A or B as an output.  Unfortunately, "+
                                 "your programmer's current firmware contains a bug that causes control signal "+
                                 "outputs to not function correctly.  We recommend clicking 'Cancel' "+
                                 "and upgrading your programmer's firmare to version 1.04 if you want "+
                                 "to use this feature.  Please see the Pololu USB AVR Programmer "+
                                 "User's Guide on Pololu.example for more information.\n\n"+
                                 "Do you want to ignore this warning and apply the settings anyway?"))
                return;
            }
          }
        }

        // The struct is overwritten before the write, so even if the write fails it already holds
        // the form's values.
        copyFromFormToProgrammer();
        
        try
        {
          // OK closes the form only after a successful write. Apply stays open and just clears its
          // enabled state.
          Module1.copyFromMemoryToProgrammer(Module1.gcpProgrammer);
          if (!isApplyButton)
            Close();
          else
            applyButton.Enabled = false;
        }
        catch (Exception ex)
        {
          errorMessage("There was an error writing information to the programmer: " +
            ex.Message);

          // After a write failure the connection is dropped and the form shows it. With OK the
          // dialog stays open so the user can reconnect.
          disconnect();
          copyFromProgrammerToForm();
        }
      }
    }

    private void ValueChanged(object sender, EventArgs e)
    {
      // Shared by every editable control, so any edit marks the form as having unsaved changes.
      applyButton.Enabled = true;
    }

    private void LineIdentityValueChanged(object sender, EventArgs e)
    {
      // If either is an output, warn the user about the potential for undesired behavior.
      // We expect that this situation will lead to short circuits that can damage the programmer
      // and any target that is connected.
      lineIdentityOutputWarning.Visible = ((lineA != null && lineA.output) || (lineB != null && lineB.output));

      // fall through to the regular event handler for any form update
      ValueChanged(sender, e);
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      // Doesn't save or override / obey config
      Close();
    }

    private LineIdentity lineA
    {
      // Returns null when no item is selected, which is why every caller checks for null before
      // reading output.
      get {  return (LineIdentity)lineAIdentity.SelectedItem; }
    }

    private LineIdentity lineB
    {
      get { return (LineIdentity)lineBIdentity.SelectedItem; }
    }

    private unsafe void measurementsRefreshButton_Click(object sender, EventArgs e)
    {
      // Unlike Apply, only the measurement fields are refreshed, so unsaved edits in the other
      // controls are kept.
      if (Module1.gcpProgrammer != null)
      {
        readVariablesFromDevice();
        copyMeasurementsFromProgrammerToForm();
      }
    }

    private unsafe void readVariablesFromDevice()
    {
      try
      {
        // Errors are reported and not rethrown, so callers go on to show whatever the struct
        // holds.
        Module1.copyFromProgrammerToMemory(Module1.gcpProgrammer);
      }
      catch (Exception ex)
      {
        errorMessage("There was an error reading information from the programmer: " +
          ex.Message +
          "\n\nTherefore the values displayed here do not all correctly reflect the current settings of your programmer." +
          "  But you may change them and click OK to save them all to the programmer.");
      }
    }

    private unsafe void copyMeasurementsFromProgrammerToForm()
    {
      Programmer *p = Module1.gcpProgrammer;

      // A minimum above the maximum is shown as N/A instead of a negative range. For example, min
      // 100 and max 103 show 3200 mV and a range of 96 mV.
      if (p != null && p->targetVccMeasuredMinimum <= p->targetVccMeasuredMaximum)
      {
        int minimum = p->targetVccMeasuredMinimum * 32;
        targetVccMeasuredMinimum.Text = minimum.ToString();

        int range = (p->targetVccMeasuredMaximum - p->targetVccMeasuredMinimum) * 32;
        targetVccMeasuredRange.Text = range.ToString();
      }
      else
      {
        targetVccMeasuredMinimum.Text = "N/A";
        targetVccMeasuredRange.Text = "N/A";
      }

      if (p != null)
      { 
        int errorCode = p->programmingError;
        switch (errorCode)
        {
          case 0: programmingError.Text = "None."; break;
          case 1: programmingError.Text = "Target VDD either went too low or had too much range, so programming was aborted.  Make sure that the target is powered on and its batteries are not too low (if applicable)."; break;
          case 2: programmingError.Text = "The SPI command for entering programming mode was sent, but the expected response from the target was not received.  Make sure that the ISP frequency setting is less than 1/4th of the target's clock frequency."; break;
          case 3: programmingError.Text = "The programmer received no programming commands from the computer for a time longer than the timeout period, so it left programming mode.  Make sure that the programming software does not wait too long between successive programming commands."; break;
          case 4: programmingError.Text = "The computer's USB controller deconfigured the progammer, so programming was aborted."; break;
          case 5: programmingError.Text = "The computer's USB controller put the programmer in suspend mode, so programming was aborted."; break;
          // Unlisted codes are shown in hex, so code 10 displays as "Error code 0xa".
          default: programmingError.Text = "Error code 0x" + errorCode.ToString("x"); break;
        }
      }
    }

    private void errorMessage(string message)
    {
      // The form's title is used as the caption for every message box.
      MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private bool warningPrompt(string message)
    {
      // No and Cancel both return false. Only Yes lets the caller continue.
      return (DialogResult.Yes == MessageBox.Show(message, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning));
    }
  }
}
