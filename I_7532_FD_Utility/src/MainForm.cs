/*
 * Holds the state of the utility's main window: references to its designer-built controls, the
 * selected CAN FD device, parameter objects for the two CAN ports, the data tables behind the
 * filter and rule grids, per-port status bytes, and the open child dialogs. Dispose releases the
 * components container before letting the base Form clean up. All fields are per-instance and
 * start at their defaults, null, false or zero, except the two CANParam objects, which are created
 * with the form.
 */
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using I_7532_FD_Utility;

namespace I_7532_FD_Utility
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Declared as ushort, the same type as CANFD_DEVID, so the two can be compared directly
        /// without a cast.
        /// </summary>
        private const ushort I_7532_FD = 0x20E; //// the Device ID that uses CAN FD firmware for I-7532-FD
        /// <summary>
        /// Starts at zero until a device is chosen, so a zero value does not identify any selected
        /// device.
        /// </summary>
        private ushort CANFD_DEVID; //// the Device ID of the selected CAN FD device
        /// <summary>
        /// Being a byte, this count can hold 0 to 255; a larger total would wrap around rather than
        /// raise an error.
        /// </summary>
        private byte  CANFD_COUNT;  //// the total number of device controlled by driver used by CAN FD firmware

        /// <summary>
        /// The container that Dispose releases; when it is null, Dispose skips it and only the base
        /// Form cleanup runs.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageCAN;
        private TabPage tabPageFilter;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tspFile;
        private TabPage tabPageMap;
        private TabPage tabPageBasic;
        private TabPage tabPageMerge;
        private TabPage tabPageSplit;
        private GroupBox grpModuleName;
        private Button btnGetDeviceInfo;
        private Button btnRefresh;
        private ComboBox cboModuleName;
        private ToolStripMenuItem tspLanguage;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tspExit;
        private ToolStripMenuItem tspLanguage_EN;
        private ToolStripMenuItem tspLanguage_TC;
        private ToolStripMenuItem tspLanguage_SC;
        private ToolStripMenuItem tspHelp;
        private ToolStripMenuItem tspAbout;
        private GroupBox grpDeviceInfo;
        private Label lblFWVer;
        private TextBox txtFWVer;
        private GroupBox grpConfiguration;
        private Button btnSaveConfigToFile;
        private Button btnGetDeviceConfig;
        private Button btnConfigDevice;
        private Button btnLoadConfigFromFile;
        private GroupBox grpCAN1Setting;
        private ComboBox cboCAN1Spec;
        private ComboBox cboCAN1Controller;
        private Label lblCANSpec_P1;
        private Label lblCANControl_P1;
        private Label label15;
        private TextBox txtP1DataPhaseSP;
        private Label label16;
        private Label label14;
        private TextBox txtP1ArbitrationSP;
        private Label label13;
        private Label label8;
        private Label label7;
        private TextBox txtP1DataPhase;
        private TextBox txtP1Arbitration;
        private Label lblDataPhase_P1;
        private Label lblArbitration_P1;
        private GroupBox grpCAN2Setting;
        private Label label2;
        private TextBox txtP2DataPhaseSP;
        private Label label3;
        private Label label4;
        private TextBox txtP2ArbitrationSP;
        private Label label5;
        private Label label6;
        private Label label9;
        private TextBox txtP2DataPhase;
        private TextBox txtP2Arbitration;
        private Label lblDataPhase_P2;
        private Label lblArbitration_P2;
        private ComboBox cboCAN2Spec;
        private ComboBox cboCAN2Controller;
        private Label lblCANSpec_P2;
        private Label lblCANControl_P2;
        private GroupBox grpForwingRule;
        private Button btnForwardSetting;
        private Button btnClearSTDID;
        private Button btnDelSTDID;
        private TabControl tabctlCANIDlist;
        private TabPage tabPageSTD;
        private GroupBox grpAccStdCANID;
        private Button btnAddSTDID;
        private TextBox txtEndSTDID;
        private Label lblStdIDTo;
        private TextBox txtStartSTDID;
        private Label lblStdIDFrom;
        private DataGridView dgvSTDCANID;
        private TabPage tabPageEXT;
        private GroupBox grpAccExtCANID;
        private Button btnAddEXTID;
        private TextBox txtEndEXTID;
        private Label lblExtIDTo;
        private TextBox txtStartEXTID;
        private Label lblExtIDFrom;
        private DataGridView dgvEXTCANID;
        private GroupBox grpRejRF;
        private CheckBox chkRejectEXT;
        private CheckBox chkRejectSTD;
        private GroupBox grpCANFilter;
        private Button btnClearEXTID;
        private Button btnDelEXTID;
        private ComboBox cboCANFilterPort;
        private Label lblCANFilterPort;
        private ComboBox cboCANPort_Map;
        private Label lblCANPort_Map;
        private Button btnCANAdd_Map;
        private Button btnCANClear_Map;
        private Button btnCANDelete_Map;
        private CheckBox chkCANEnable_Map;
        private Button btnCANModify_Map;
        private Button btnCANFilterConfirm;
        private DataGridView dgvCANRule_Map;
        private Button btnCANConfirm_Map;
        private ComboBox cboCANPort_Merge;
        private Label lblCANPort_Merge;
        private Button btnCANConfirm_Merge;
        private DataGridView dgvCANRule_Merge;
        private Button btnCANModify_Merge;
        private Button btnCANAdd_Merge;
        private Button btnCANClear_Merge;
        private Button btnCANDelete_Merge;
        private CheckBox chkCANEnable_Merge;
        private Button btnCANConfirm_Split;
        private DataGridView dgvCANRule_Split;
        private Button btnCANModify_Split;
        private Button btnCANAdd_Split;
        private Button btnCANClear_Split;
        private Button btnCANDelete_Split;
        private CheckBox chkCANEnable_Split;
        private ComboBox cboCANPort_Split;
        private Label lblCANPort_Split;
        private Button btnDown_Map;
        private Button btnUp_Map;
        private Button btnDown_Merge;
        private Button btnUp_Merge;
        private Button btnDown_Split;
        private Button btnUp_Split;
        private Button btnCANConfirm;
        private TabPage tabPageStatus;
        /// <summary>
        /// Written with its full name because System.Threading is also imported and has its own
        /// Timer, so a bare Timer would be ambiguous and fail to compile.
        /// </summary>
        private System.Windows.Forms.Timer tmrCANStatus;
        private DataGridView dgvCANStatus;
        private Button btnCANStatusClear;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Label lblRSW;
        private TextBox txtRSW;

        /// <summary>
        /// Defaults to false, so the form treats no device as open until this is set.
        /// </summary>
        private bool SelectedDeviceOpen;
        /// <summary>
        /// Created when the form is constructed, so it is never null on first use unless something
        /// assigns null to this public field.
        /// </summary>
        public CANParam CAN1Param = new CANParam(); //// collect information from all controls in CAN1 configuration page
        public CANParam CAN2Param = new CANParam(); //// collect information from all controls in CAN2 configuration page

        /// <summary>
        /// These two filter tables are private and start as null, so they must be assigned before
        /// any code reads their rows.
        /// </summary>
        DataTable dt_CANFilter_STDDGV;
        DataTable dt_CANFilter_EXTDGV;
        /// <summary>
        /// The map, merge and split rule tables are public, unlike the filter tables, so code
        /// outside this form can reach them directly; each one also starts as null.
        /// </summary>
        public DataTable dt_CANMapRule;
        public DataTable dt_CANMergeRule;
        public DataTable dt_CANSplitRule;

        /// <summary>
        /// Four byte fields for port 1, mirrored by the four fields with the P2 suffix for port 2;
        /// all of them start at zero.
        /// </summary>
        private byte LEC_P1;
        private byte ErrST_P1;
        private byte TEC_P1;
        private byte REC_P1;
        private byte LEC_P2;
        private byte ErrST_P2;
        private byte TEC_P2;
        private byte REC_P2;
        /// <summary>
        /// Public byte, so code outside the form can both read and change it; it starts at zero.
        /// </summary>
        public byte CANRule_TrigButton;

        /// <summary>
        /// One reference per dialog type, each starting as null, so at most one instance of each
        /// dialog is held here at a time.
        /// </summary>
        private AboutBox     frmAboutBox     = null;
        private AdvForward   frmAdvForward   = null;
        private MapConfig    frmMapConfig    = null;
        private MergeConfig  frmMergeConfig  = null;
        private SplitConfig  frmSplitConfig  = null;

        /// <summary>
        /// When disposing is true, the managed components are released first; when it is false,
        /// they are left alone and only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check stops a NullReferenceException when no components container was ever
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the Form always releases its own resources
            // and child controls after the container.
            base.Dispose(disposing);
        }

    }
}
