/*
 * Shows the device's storage block free list: three free-list registers are bound to text boxes
 * through RegisterList, and a grid of 2048 small buttons stands for the memory blocks. The grid is
 * coloured by walking a linked list of blocks. Each step writes a block index to the link
 * register, then reads that block's next (and on Show Links, previous) link. Every register
 * address is the constant offset plus GetBaseAddress(). FirstShown must run before any grid
 * action, because ClearArray and ShowList use the buttons that Initialize_ButtonArray creates
 * there.
 */
using System;
using System.Windows.Forms;

using TalvoTro.DeviceControls;
using TalvoTro.DataStructures;
using Mcs.Usb;

namespace TalvoTro.DeviceControls
{
	public partial class StgBlockList : UserControl, IDeviceControlBase
	{
        #region variables
        /// <summary>
        /// Its FirstShown and SelectedEvent events drive the one-time register setup and each later
        /// register read.
        /// </summary>
        DeviceControlBase deviceControlBase;
        public DeviceControlBase DeviceControl
        {
            get
            {
                return deviceControlBase;
            }
        }
        /// <summary>
        /// Gets GetBaseAddress as a method rather than a fixed address.
        /// </summary>
        private readonly RegisterList registerList;


        //- TextBox to Register Mapping
        private const uint MemoryBlocks = 2048;
        private const uint FirstFreeReg = 0xF18;
        private const uint LastFreeReg = 0xF19;
        private const uint FreeBlocksReg = 0xF1A;
        /// <summary>
        /// Writing a block index here selects the block whose links BlockLinkNext and
        /// BlockLinkPrevious then report.
        /// </summary>
        private const uint BlockLinkReg = 0xF14;
        private const uint BlockLinkNext = 0xF15;
        private const uint BlockLinkPrevious = 0xF16;
        /// <summary>
        /// Filled in Initialize_ButtonArray; entries are null until FirstShown runs.
        /// </summary>
        readonly Button[] buttonArray = new Button[MemoryBlocks];
        #endregion

        public StgBlockList(DeviceControlBaseCollection deviceControlBaseCollection)
		{
			InitializeComponent();

			deviceControlBase = new DeviceControlBase(this, deviceControlBaseCollection, "StgBlockList", new string[] { "STG Control" });
			deviceControlBase.FirstShown += FirstShown;
			deviceControlBase.SelectedEvent += SelectedEvent;

			registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, GetBaseAddress);
		}

        private uint GetBaseAddress()
        {
            uint registerOffsetV2 = 0x5000;
            uint registerOffsetV3 = 0x9000;
            uint registerOffset = registerOffsetV3;
            // Product 0xC248 uses base 0x5000 and every other product uses 0x9000, so FirstFreeReg
            // is read at 0x5F18 or 0x9F18.
            if((int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC248)
            {
                registerOffset = registerOffsetV2;
            }

            return registerOffset;
        }

        //----------------------------------------------------
        // General Control Events
        //----------------------------------------------------
        void FirstShown()
        {
            // Binds the free-list registers for decimal display; ReadDevice fills these boxes on
            // selection and on Refresh.
            registerList.AddTextBox(tbFirstFree, FirstFreeReg, FormatFunction.Decimal, null, null, true);
            registerList.AddTextBox(tbLastFree, LastFreeReg, FormatFunction.Decimal, null, null, true);
            registerList.AddTextBox(tbFreeCount, FreeBlocksReg, FormatFunction.Decimal, null, null, true);


            Initialize_ButtonArray();
        }

        void SelectedEvent()
        {
            ReadDevice();
        }

        void ReadDevice()
        {
            registerList.ReadFromDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // uint.Parse throws on empty, negative or non-numeric text, and each handler here
            // parses this way.
            uint channel = uint.Parse(tbChannel.Text);
            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>(delegate (CStg200xDownloadNet stgDevice)
            {
                stgDevice.ClearChannelData(channel);
            });
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            uint channel = uint.Parse(tbChannel.Text);

            uint numberOfDataPoints = uint.Parse(tbDatapoints.Text);
            var amplitudeArray = new Int32[numberOfDataPoints];
            var durationArray = new UInt64[numberOfDataPoints];
            // Builds a test ramp: 10 points give amplitudes 0, 100, …, 900, each with duration
            // 1000.
            for (int i = 0; i < numberOfDataPoints; i++ )
            {
                amplitudeArray[i] = i * 100;
                durationArray[i] = 1000;
            }

            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>(
                delegate (CStg200xDownloadNet stgDevice)
                {
                    stgDevice.PrepareAndSendData(channel, amplitudeArray, durationArray, STG_DestinationEnumNet.si);
                }
            );
        }

        private void btnEmptyBlocks_Click(object sender, EventArgs e)
        {
            uint startBlock;

            // The button turns red only when the first-free register holds 2048 or more, so there
            // is no block to start a walk from.
            btnEmptyBlocks.BackColor = System.Drawing.Color.Transparent;
            ClearArray();

            DeviceControl.DeviceConnector.Send<CMcsUsbNet>(delegate (CMcsUsbNet device)
            {
                startBlock = device.ReadRegister(GetBaseAddress() + FirstFreeReg);
                if (startBlock < MemoryBlocks)
                    ShowList(startBlock);
                else
                    btnEmptyBlocks.BackColor = System.Drawing.Color.Red;
            });
        }

        private void btnShowBlock_Click(object sender, EventArgs e)
        {
            // As in btnEmptyBlocks_Click, this start value is range-checked before ShowList.
            uint blockStart = uint.Parse(tbShowBlockChannel.Text);

            ClearArray();
            if (blockStart < MemoryBlocks)
                ShowList(blockStart);
            else
                btnShowBlock.BackColor = System.Drawing.Color.Red;
        }


        private void btnShowLinks_Click(object sender, EventArgs e)
        {
            uint block = uint.Parse(tbShowLinkChannel.Text);

            DeviceControl.DeviceConnector.Send<CMcsUsbNet>(delegate (CMcsUsbNet device)
            {
                // The write must come first, because both reads report the links of the block last
                // written to BlockLinkReg.
                device.WriteRegister(GetBaseAddress() + BlockLinkReg, block);
                tbShowLinkNext.Text = device.ReadRegister(GetBaseAddress() + BlockLinkNext).ToString();
                tbShowLinkPrev.Text = device.ReadRegister(GetBaseAddress() + BlockLinkPrevious).ToString();
            });
        }

        private void Initialize_ButtonArray()
        {
            for(int j = 0; j < MemoryBlocks; j++)
            {
                buttonArray[j] = new Button();
                buttonArray[j].FlatStyle = FlatStyle.Flat;
                buttonArray[j].Size = new System.Drawing.Size(10, 10);
                // Lays out 64 buttons per row on a 12 px pitch, which gives 32 rows. Block 130 is
                // column 2, row 2, at (204, 84).
                buttonArray[j].Location = new System.Drawing.Point(180 + 12 * (j % 64), 60 + 12 * (j / 64));
                buttonArray[j].BackColor = System.Drawing.Color.AliceBlue;
                buttonArray[j].Margin = new System.Windows.Forms.Padding(0);
                buttonArray[j].Visible = true;

                this.Controls.Add(buttonArray[j]);
            }
        }

        private void ShowList(uint startBlock)
        {
            uint block = startBlock;
            uint count = 0;
            btnShowBlock.BackColor = System.Drawing.Color.Transparent;

            DeviceControl.DeviceConnector.Send<CMcsUsbNet>(delegate (CMcsUsbNet device)
            {
                // Marks each visited block red and follows its next link. A list 5 → 9 → 2048
                // marks blocks 5 and 9 and ends with count 2.
                do
                {
                    buttonArray[block].BackColor = System.Drawing.Color.Red;
                    device.WriteRegister(GetBaseAddress() + BlockLinkReg, block);
                    uint blockNext = device.ReadRegister(GetBaseAddress() + BlockLinkNext);
                    device.ReadRegister(GetBaseAddress() + BlockLinkNext);
                    block = blockNext;

                    count++;
                } while (block < MemoryBlocks && count <= MemoryBlocks);

                // Count only exceeds 2048 when the walk hit the step bound rather than an end
                // link.
                if (count > MemoryBlocks)
                    btnShowBlock.BackColor = System.Drawing.Color.Red;

                device.Disconnect();
            });
        }

        private void ClearArray()
        {
            for(int j = 0; j < MemoryBlocks; j++ )
            {
                // Resets every block to the unvisited colour before a new walk is drawn.
                buttonArray[j].BackColor = System.Drawing.Color.AliceBlue;
            }
        }
    }
}
