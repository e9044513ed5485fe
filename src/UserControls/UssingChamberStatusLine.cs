using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;


namespace TalvoTro.UserControls
{
    /// <summary>
    /// User Control for Ussing Chamber Status
    /// </summary>
    public partial class UssingChamberStatusLine : UserControl
    {
        /// <summary>
        /// Constructor if control is not connected to RegisterList
        /// </summary>
        public UssingChamberStatusLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor if control is  connected to RegisterList
        /// </summary>
        /// <param name="registerList">RegisterList to connect to</param>
        /// <param name="chamber">Chamber number</param>
        public UssingChamberStatusLine(RegisterList registerList, int chamber)
        {
            InitializeComponent();

            // Each chamber has its own register per block, at a base address plus the chamber
            // number, so chamber 2 reads 530. The value shows as binary, with arguments 0 and 14.
            registerList.AddTextBox(tbLvdsPattern, (uint)(528 + chamber), 0, 14, FormatFunction.Binary);
            // One register serves all chambers, so the chamber number selects the bit, and the
            // field is one bit wide.
            registerList.AddTextBox(tbLinkFound, 768u, chamber, 1);
            registerList.AddTextBox(tbLvdsPos, (UInt32)(776 + chamber), FormatFunction.Decimal);
            // This is the only writable field. The button writes back the decimal value parsed
            // from the box.
            registerList.AddTextBox(tbLvdsInPos, (UInt32)(512 + chamber), FormatFunction.Decimal, btSetLvdsInPos, ParseFunction.Decimal);
            registerList.AddTextBox(tbFrameCounter, (UInt32)(784 + chamber));
        }
    }
}
