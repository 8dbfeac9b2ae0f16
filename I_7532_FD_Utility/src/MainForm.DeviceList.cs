/*
 * Finds attached I-7532-FD modules through the I7532FD library, lists them in a combo box, and
 * maps each entry back to its slot in the PID/BID arrays so the chosen module can be opened by
 * product and board ID. The device handle in CANFD_DEVID is held only briefly: refresh, a change
 * of selection and the info read each close any open handle and clear SelectedDeviceOpen before
 * going on. Form text comes from Language.xml in the application path, keyed by control name and
 * then by language code. Tabs past the first stay locked while StartToConfigDevice is negative.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Reflection;

using I7532FD_Net;

namespace I_7532_FD_Utility
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Filled by CANFD_ListDevice with the product ID of each found device; the index into this
        /// array, not the combo index, is what SelectedDevice holds.
        /// </summary>
        ushort[] CANFD_PID = new ushort[8];
        uint[] CANFD_BID = new uint[8];
        // Device-list index (into CANFD_PID/CANFD_BID) of each module list entry.
        byte[] ModuleListIndex = new byte[8];
        /// <summary>
        /// -1 means no device is selected; a negative StartToConfigDevice also keeps every tab but
        /// the first from being selected.
        /// </summary>
        short SelectedDevice = -1, StartToConfigDevice = -1;
        public string strFormLanguage = "EN";
        public int CANRule_SelRowIndex = -1;

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        /// <summary>
        /// Looks up a child of the root named after each control, then that element's child named
        /// after the language code, and copies its text. A missing element throws inside the try,
        /// so the loop stops and the remaining controls keep their current text. A missing or
        /// unreadable file throws from Load, which is outside the try.
        /// </summary>
        private void ChangeLanguage(string strLanguage)
        {
            string XmlPath;
            Control[] arControl = {  tabPageBasic,  tabPageCAN, 
										tabPageFilter, tabPageMap, tabPageMerge, tabPageSplit, tabPageStatus, tabPageSTD, tabPageEXT,
										btnRefresh, btnGetDeviceInfo, btnGetDeviceConfig, btnConfigDevice, btnLoadConfigFromFile, btnSaveConfigToFile,
										grpModuleName, grpDeviceInfo, grpConfiguration, lblFWVer, lblRSW, lblCANControl_P1, lblCANControl_P2,
										lblCANSpec_P1, lblCANSpec_P2, lblArbitration_P1, lblArbitration_P2, lblDataPhase_P1, lblDataPhase_P2,
										grpForwingRule, btnForwardSetting, btnCANConfirm, lblCANFilterPort, 
										grpRejRF, chkRejectSTD, chkRejectEXT, grpAccStdCANID, grpAccExtCANID, lblStdIDFrom, lblStdIDTo, lblExtIDFrom, lblExtIDTo,
										btnAddSTDID, btnAddEXTID, btnDelSTDID, btnDelEXTID, btnClearSTDID, btnClearEXTID, btnCANFilterConfirm,
										lblCANPort_Map, chkCANEnable_Map, btnCANAdd_Map, btnCANDelete_Map, btnCANModify_Map, btnCANClear_Map, btnCANConfirm_Map,
										lblCANPort_Merge, chkCANEnable_Merge, btnCANAdd_Merge, btnCANDelete_Merge, btnCANModify_Merge, btnCANClear_Merge, btnCANConfirm_Merge,
										lblCANPort_Split, chkCANEnable_Split, btnCANAdd_Split, btnCANDelete_Split, btnCANModify_Split, btnCANClear_Split, btnCANConfirm_Split, btnCANStatusClear
								 };
            ToolStripMenuItem[] arToolSrip = { tspFile, tspHelp, tspAbout, tspLanguage, tspExit };

            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched.
            xdoc.XmlResolver = null;
            XmlPath = App.app.Path + "Language.xml";
            xdoc.Load(XmlPath);
            try
            {
                for (int i = 0; i < arControl.Length; i++)
                {
                    arControl[i].Text = xdoc.DocumentElement[arControl[i].Name][strLanguage].InnerText;
                }

                for (int i = 0; i < arToolSrip.Length; i++)
                {
                    arToolSrip[i].Text = xdoc.DocumentElement[arToolSrip[i].Name][strLanguage].InnerText;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the language code in Language_Init and saves the file, so MainForm_Load applies
        /// that language at the next start. If the root is not named Language, SelectSingleNode
        /// returns null and the next line throws.
        /// </summary>
        private void LanguageInit(string strLanguage)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            XmlElement xRoot = null;
            string XmlPath = App.app.Path + "Language.xml";

            xDoc.Load(XmlPath);
            xRoot = (XmlElement)xDoc.DocumentElement.SelectSingleNode("/Language");
            xRoot.GetElementsByTagName("Language_Init").Item(0).InnerText = strLanguage;
            xDoc.Save(XmlPath);
        }

        public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void tspAbout_Click(object sender, EventArgs e)
		{
			frmAboutBox = new AboutBox();
			frmAboutBox.Owner = this;
			frmAboutBox.ShowDialog();
		}
		
		private void MainFormCtl_Enable()
		{
			btnGetDeviceInfo.Enabled = true;
			btnGetDeviceConfig.Enabled = true;
			btnLoadConfigFromFile.Enabled = true;
		}

		private void MainFormCtl_Disable()
		{
			txtFWVer.Text = "-";
			txtRSW.Text = "-";
			btnGetDeviceInfo.Enabled = false;
			btnGetDeviceConfig.Enabled = false;
			btnConfigDevice.Enabled = false;
			btnSaveConfigToFile.Enabled = false;
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			this.Text = string.Format("{0} v{1}", AssemblyProduct, AssemblyVersion);

			// The choice saved by LanguageInit is used from the start.
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(App.app.Path + "Language.xml");
			// Read as a direct child of the root; an absent element makes this line throw.
			strFormLanguage = xDoc.DocumentElement["Language_Init"].InnerText;
			ChangeLanguage(strFormLanguage);

			// Scanning must come before listing so that ListDevice reports the current set of
			// devices.
			I7532FD.CANFD_ScanDevice();

			CANFD_COUNT = I7532FD.CANFD_ListDevice(CANFD_PID, CANFD_BID);
			cboModuleName.Items.Clear();

			for (byte i = 0; i < CANFD_COUNT; i++)
			{
				// Only entries whose PID equals I_7532_FD are listed, so combo and device indexes
				// can differ. Example: devices [other, I-7532-FD] give one combo entry 0, and
				// ModuleListIndex[0] = 1.
				switch (CANFD_PID[i])
				{
					case I_7532_FD:
						{
							// The board ID is shown in hex: BID 0x1A2B gives "I-7532-FD (1A2B)".
							string strDeviceName = string.Format("{0} ({1:X})", "I-7532-FD", CANFD_BID[i]);
							ModuleListIndex[cboModuleName.Items.Add(strDeviceName)] = i;
						}
						break;
				}
			}

			if (cboModuleName.Items.Count > 0)
			{
				// Setting the index raises SelectedIndexChanged, which sets SelectedDevice.
				cboModuleName.SelectedIndex = 0;
				MainFormCtl_Enable();
			}
			else
			{
				SelectedDevice = -1;
				StartToConfigDevice = -1;
			}
		}

        /// <summary>
        /// Owner-drawn tab header: the selected tab is blue, bold and underlined, the others black
        /// and bold. Every GDI object made here is disposed before returning.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tab = (TabControl)sender;
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Blue);
            Font f;
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            SolidBrush brush;

            if (tab.SelectedIndex == e.Index)
            {
                brush = new SolidBrush(Color.Blue);
                f = new Font("Arial", 11, FontStyle.Bold | FontStyle.Underline);
            }
            else
            {
                brush = new SolidBrush(Color.Black);
                f = new Font("Arial", 11, FontStyle.Bold);
            }

            g.DrawRectangle(p, tab.GetTabRect(e.Index));
            g.DrawString(tab.TabPages[e.Index].Text, f, brush, tab.GetTabRect(e.Index), sf);
            p.Dispose();
            f.Dispose();
            brush.Dispose();
            sf.Dispose();
        }

		private void btnForwardSetting_Click(object sender, EventArgs e)
		{
			frmAdvForward = new AdvForward();
			frmAdvForward.Owner = this;
			frmAdvForward.ShowDialog();
		}

		private void cboModuleName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Turns the combo index into a device index, or -1 when nothing is selected.
			short NewDevice = (short)((cboModuleName.SelectedIndex < 0) ? -1 : ModuleListIndex[cboModuleName.SelectedIndex]);
			if (SelectedDeviceOpen)
			{
				// The handle is closed only when the selection moves to a different device;
				// reselecting the same one leaves it open.
				if (SelectedDevice != NewDevice)
				{
					I7532FD.CANFD_CloseDevice(CANFD_DEVID);
					SelectedDeviceOpen = false;
					SelectedDevice = -1;
				}
			}

			SelectedDevice = NewDevice;
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// Disabled during the rescan so a second click cannot start another while this one is
			// running.
			btnRefresh.Enabled = false;

			// Any open handle is closed first because the rescan rebuilds the device arrays it was
			// opened from.
			if (SelectedDeviceOpen)
			{
				I7532FD.CANFD_CloseDevice(CANFD_DEVID);
				SelectedDeviceOpen = false;
			}
			I7532FD.CANFD_ScanDevice();
			CANFD_COUNT = I7532FD.CANFD_ListDevice(CANFD_PID, CANFD_BID);
			cboModuleName.Items.Clear();

			for (byte i = 0; i < CANFD_COUNT; i++)
			{
				switch (CANFD_PID[i])
				{
					case I_7532_FD:
						{
							string strDeviceName = string.Format("{0} ({1:X})","I-7532-FD", CANFD_BID[i]);
							ModuleListIndex[cboModuleName.Items.Add(strDeviceName)] = i;
						}
						break;
				}
			}

			if (cboModuleName.Items.Count > 0)
			{
				cboModuleName.SelectedIndex = 0;
				MainFormCtl_Enable();
			}
			else
			{
				SelectedDevice = -1;
				StartToConfigDevice = -1;
				// Unlike the load path, an empty scan here also resets the info fields and
				// disables the device buttons.
				MainFormCtl_Disable();
			}
			
			btnRefresh.Enabled = true;
		}

		/// <summary>
		/// Opens the selected device, reads two values, then closes it again. A return of 0 means
		/// success; if opening fails, the info fields keep their previous text.
		/// </summary>
		private void btnGetDeviceInfo_Click(object sender, EventArgs e)
		{
			if (SelectedDevice > -1)
			{
				int nRet;
				UInt16 nSwVer = 0;
				ushort PID = CANFD_PID[SelectedDevice];
				uint BID = CANFD_BID[SelectedDevice];

				if (SelectedDeviceOpen)
				{
					I7532FD.CANFD_CloseDevice(CANFD_DEVID);
					SelectedDeviceOpen = false;
				}

				nRet = I7532FD.CANFD_OpenDevice(out CANFD_DEVID, PID, BID);

				if (nRet == 0)
				{
					SelectedDeviceOpen = true;

					nRet = I7532FD.CANFD_GetFwVer(CANFD_DEVID, out nSwVer);
					if (nRet == 0)
					{
						// The value is split into whole hundreds and a two-digit remainder: 105
						// gives "v1.05", 1234 gives "v12.34".
						txtFWVer.Text = string.Format("v{0}.{1:00}", nSwVer / 100, nSwVer % 100);
					}
					else
					{
						txtFWVer.Text = "-";
					}

					// Waits 200 ms between the two reads on the device.
					Thread.Sleep(200);

					nRet = I7532FD.CANFD_GetRSWValue(CANFD_DEVID, out nSwVer);
					if (nRet == 0)
					{
						// Shows the four nibbles, high to low, in hex: 0x12AF gives "1-2-A-F".
						txtRSW.Text = string.Format("{0:X}-{1:X}-{2:X}-{3:X}", (nSwVer >> 12) & 0x0F, (nSwVer >> 8) & 0x0F, (nSwVer >> 4) & 0x0F, (nSwVer) & 0x0F);
					}
					else
					{
						txtRSW.Text = "-";
					}

					I7532FD.CANFD_CloseDevice(CANFD_DEVID);
					SelectedDeviceOpen = false;
				}
			}
		}

		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Cancelling the event keeps the first tab in view while no device has been set up for
			// configuration.
			if (StartToConfigDevice < 0)
			{
				if (e.TabPageIndex != 0)
				{
					e.Cancel = true;
				}
			}
		}
	}
}
