/*
 * Builds a panel for digital outputs whose per-bit source is set through a field in device
 * registers. FirstShown must run once before any handler: it stores the register list and
 * configuration, adds one value control per bit, and selects bit 0, which loads that bit's current
 * source. Changing a source combo box or pressing To All writes the chosen source through
 * deviceConnector.Send, then rereads the register list. The doNotSendToDevice flag lets code
 * change combo boxes without writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalvoTro.HelperFunctions;
using Mcs.Usb;
using static TalvoTro.HelperFunctions.IFBDigital;
using static TalvoTro.HelperFunctions.IFBDigital.DigSourceSelection;

namespace TalvoTro.UserControls
{
  public partial class IFBDigitalGroupBox : UserControl
  {
    IFBDigital digitalConfiguration;
    List<IFBDigitalRegisterValue> digitalRegisterValueList;
    RegisterList registerList;
    /// <summary>
    /// Set before a programmatic selection so the next source combo box event skips the write; the
    /// handler clears it after each event.
    /// </summary>
    bool doNotSendToDevice;
    
    public IFBDigitalGroupBox()
    {
      InitializeComponent();
    }

    public void FirstShown(RegisterList registerList, FormatDelegate formatDelegate, IFBDigital digitalConfiguration, PreFromDelegate preFromDelegate)
    {
      this.registerList = registerList;
      this.digitalConfiguration = digitalConfiguration;

      groupBox.Text = digitalConfiguration.Title;
      btnToAll.Visible = digitalConfiguration.ShowToAllButton;
      // The designer instance is only a layout template whose position and size place the per-bit
      // controls.
      ifbDigitalRegisterValue.Visible = false;
      digitalRegisterValueList = new List<IFBDigitalRegisterValue>();

      for (int i = 0; i < digitalConfiguration.NumberBits; i++)
      {
        digitalConfiguration.GetRegister(i, true, out uint register, out int startpos, out int length, out int target);
        var d = new IFBDigitalRegisterValue(registerList, i, register, startpos, length, formatDelegate, preFromDelegate, target);
        var loc = ifbDigitalRegisterValue.Location;
        // Eight controls per row: bit 10 lands in column 2 of row 1.
        loc.X += (i % 8) * ifbDigitalRegisterValue.Width;
        loc.Y += (i / 8) * ifbDigitalRegisterValue.Height;
        d.Location = loc;
        digitalRegisterValueList.Add(d);
        groupBox.Controls.Add(d);
      }
      // Rows round up, so 12 bits give two rows; the extra 20 by 60 leaves room for the selectors
      // and margins.
      groupBox.Size = new Size(8 * ifbDigitalRegisterValue.Width, ((digitalConfiguration.NumberBits + 7) / 8 * ifbDigitalRegisterValue.Height)) + new Size(20, 60);
      Size = groupBox.Size + new Size(10, 10);

      labelBitNumber.Text = digitalConfiguration.BitNumberLabel;
      for (int i = 0; i < digitalConfiguration.NumberBits; i++)
        comboBoxTargetBitNumber.Items.Add(i.ToString());
      // Binding the data source raises SelectedIndexChanged on the source combo box; the flag
      // stops that write, and selecting bit 0 then loads the current source from the device.
      doNotSendToDevice = true;
      comboBoxSourceSelect.DataSource = digitalConfiguration.SourceEntryList;
      comboBoxTargetBitNumber.SelectedIndex = 0;
    }

    /// <summary>
    /// Shared by both source combo boxes; writes the current choice into the selected target bit
    /// unless the flag suppresses this one event.
    /// </summary>
    private void comboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!doNotSendToDevice)
      {
        UpdateDigitalBit(comboBoxTargetBitNumber.SelectedIndex);
        UpdateGUI();
      }
      doNotSendToDevice = false;
    }

    private void btnToAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < digitalConfiguration.NumberBits; i++)
        UpdateDigitalBit(i);
      UpdateGUI();
    }

    private void UpdateDigitalBit(int bitNumber)
    {
      digitalConfiguration.GetRegister(bitNumber, false, out uint register, out int startpos, out int length, out int target);
      registerList.deviceConnector.Send<CMcsUsbNet>(device =>
      {
        // Covers length bits from startpos: length 4 and startpos 8 give 0x0F00.
        uint mask = ((uint)(1L << length) - 1) << startpos;

        uint registerValue = 0;
        // With a target, the rest of the register comes from the target value instead of a device
        // read.
        if (target > -1)
          registerValue = (uint)target;
        else
          registerValue = device.ReadRegister(register);
        registerValue &= ~mask;

        // The field becomes the source's enum value ORed with the source bit, both clipped to the
        // mask: value 8 and bit 3 give 11.
        uint sourceSelect = (uint)(((DigSourceSelection)comboBoxSourceSelect.SelectedItem).getEnumValue << startpos) & mask;
        // A bit number beyond the chosen source's width (left from the previous source) is 0, as
        // UpdateGUI then shows it.
        int sourceBit = comboBoxSourceBitNumber.SelectedIndex < ((DigSourceSelection)comboBoxSourceSelect.SelectedItem).getSourceBits ? comboBoxSourceBitNumber.SelectedIndex : 0;
        sourceSelect |= ((uint)sourceBit << startpos) & mask;
        registerValue |= sourceSelect;

        device.WriteRegister(register, registerValue);
      });
    }

    /// <summary>
    /// Rebuilds the source bit list for the selected source, keeping the old index when it still
    /// fits and otherwise choosing 0, without writing.
    /// </summary>
    private void UpdateGUI()
    {
      registerList.ReadFromDevice();
      int numberOfSourceBits = ((IFBDigital.DigSourceSelection)comboBoxSourceSelect.SelectedItem).getSourceBits;
      int index = comboBoxSourceBitNumber.SelectedIndex;
      comboBoxSourceBitNumber.Items.Clear();
      for (int i = 0; i < numberOfSourceBits; i++)
        comboBoxSourceBitNumber.Items.Add(i);
      doNotSendToDevice = true;
      if (index < comboBoxSourceBitNumber.Items.Count)
        comboBoxSourceBitNumber.SelectedIndex = index;
      else
        comboBoxSourceBitNumber.SelectedIndex = 0;
    }

    /// <summary>
    /// Shows the chosen target bit's current source; the flag is set before each selection so
    /// neither change writes back.
    /// </summary>
    private void comboBoxTargetBitNumber_SelectedIndexChanged(object sender, EventArgs e)
    {
      int selectedTargetBit = comboBoxTargetBitNumber.SelectedIndex;
      var selectedSource = GetSourceInfoFromTargetGroupByBit(selectedTargetBit);
      doNotSendToDevice = true;
      comboBoxSourceSelect.SelectedIndex = selectedSource.getEnumKey;
      doNotSendToDevice = true;
      comboBoxSourceBitNumber.SelectedIndex = selectedSource.getSourceBit;
    }

    private class SelectedDigSource
    {
      public SelectedDigSource(string sourceName, int sourceBit, int enumKey)
      {
        SourceName = sourceName;
        SourceBit = sourceBit;
        EnumKey = enumKey;
      }
      public String SourceName { get; private set; }
      public int SourceBit { get; private set; }
      public int EnumKey { get; private set; }
      public String getSourceName => SourceName;
      public int getSourceBit => SourceBit;
      public int getEnumKey => EnumKey;
      public override string ToString()
      {
        return SourceName;
      }
    }

    private SelectedDigSource GetSourceInfoFromTargetGroupByBit(int selectedTargetBit)
    {
      digitalConfiguration.GetRegister(selectedTargetBit, true, out uint register, out int startpos, out int length, out int target);
      uint sourceSelection = 0;
      registerList.deviceConnector.Send<CMcsUsbNet>(device =>
      {
        // With a target, the target value is written first, then the field is read back.
        if (target > -1)
          device.WriteRegister(register, (uint)target);
        uint mask = ((uint)(1L << length) - 1) << startpos;
        sourceSelection = (device.ReadRegister(register) & mask) >> startpos;
      });
      // Finds the last entry from index 1 whose enum value does not exceed the field, relying on
      // entries sorted by rising value; with values 0, 8 and 16, a field of 11 stops at index 2
      // and steps back to 1.
      int index = 1;
      while (true)
      {
        if (((DigSourceSelection)comboBoxSourceSelect.Items[index]).getEnumValue > sourceSelection)
        {
          index--;
          break;
        }
        else if (comboBoxSourceSelect.Items.Count - 1 == index)
          break;
        index++;
      }

      int numberOfSourceBits = ((DigSourceSelection)comboBoxSourceSelect.Items[index]).getSourceBits;
      comboBoxSourceBitNumber.Items.Clear();
      for (int i = 0; i < numberOfSourceBits; i++)
        comboBoxSourceBitNumber.Items.Add(i);

      // The bit within the source is the offset from the entry's value: 11 minus 8 gives 3.
      int bitNumber = (int)sourceSelection - ((DigSourceSelection)comboBoxSourceSelect.Items[index]).getEnumValue;
      return new SelectedDigSource(((DigSourceSelection)comboBoxSourceSelect.Items[index]).getSourceName, bitNumber, index);
    }
  }
}
