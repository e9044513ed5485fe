/*
 * Shows one bit's register field as a label with the bit index beside a read-only text box that
 * the register list fills.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalvoTro.UserControls
{
  public partial class IFBDigitalRegisterValue : UserControl
  {
    public string ValueText
    {
      get
      {
        return tbRegisterValue.Text;
      }
      set
      {
        tbRegisterValue.Text = value;
      }
    }

    public IFBDigitalRegisterValue()
    {
      InitializeComponent();
    }

    public IFBDigitalRegisterValue(RegisterList registerList, int label, uint register, int startpos, int length, FormatDelegate formatDelegate, PreFromDelegate preFromDelegate, int target)
      :base()
    {
      InitializeComponent();

      labelRegisterLabel.Text = label.ToString();
      // With a target, the pre-read delegate and the register and target pair are passed on;
      // otherwise that delegate is null.
      registerList.AddTextBox(tbRegisterValue, register, startpos, length, formatDelegate, null, null, true, target > -1 ? preFromDelegate : null, new List<uint>() { register, (uint)target });
    }
  }
}
