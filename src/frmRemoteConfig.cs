/*
 * Drives a dialog that configures a remote I/O module over a COM port, either as factory default
 * from a module ID the user picks or from a saved configuration file. Both paths fill the shared
 * io field and load the module's INI data. They then call Utility.SearchINITIO to confirm that the
 * attached module matches and that its INIT* line is closed, and hand io to OffLineIO and to
 * Utility.LoadIO with the module DLL under system\ioLib. The file path takes two steps:
 * btnByFile_Click stores the file name in the static configFile and its folder in
 * Document.remoteConfigPath and the registry, then shows the file's comments, and btnOK_Click
 * (Next) loads the DLL. Load and support errors go through EventCenter, whose exception messages
 * this form shows only while activated is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

namespace LANNOTRA
{
    public class frmRemoteConfig : Form
    {
        #region Class Var

        private string pathString;
        /// <summary>
        /// Subkey opened under HKEY_CURRENT_USER by btnByFile_Click, which writes the chosen folder
        /// to it as the value "Remote".
        /// </summary>
        private string keyPathString = @"SOFTWARE\Apps\Dcon_Utility";
        private RegistryKey programName;
        private RegistryKey start;

        private short readCnt;
        private short wT;
        private short miniAA;
        private short maxAA = 255;
        public string assemName = string.Empty;
        public string assemVer = string.Empty;
        public string protoVer = string.Empty;
        private string savePath = string.Empty;
        /// <summary>
        /// Static, so the file name picked in btnByFile_Click is shared by every instance of this
        /// form and is read again by ShowComment and btnOK_Click.
        /// </summary>
        private static string configFile = string.Empty;
        private CmdDebug cmdDebug;
        /// <summary>
        /// Module descriptor used by both paths. cboRemoteID_SelectedIndexChanged replaces it with
        /// a new CIO, and btnByFile_Click replaces it with what GetOfflineIOFromFile returns, so
        /// btnOK_Click works on whichever of the two ran last.
        /// </summary>
        private CIO io;

        private short port = 1;
        private short useTimeout = 500;
        private string recStr;
        private static string[] SlotStatusStr = new string[20];
        private static string[] CmdStatusStr = new string[6];
        /// <summary>
        /// Set on the Activated event and cleared by Exit. OnExceptionMessage shows nothing while
        /// it is false, so no message box appears before the form is shown or while it closes.
        /// </summary>
        private bool activated = false;
        #endregion

        #region Form Function
        public frmRemoteConfig()
        {
            // Name and version of the running assembly, listed later on the About tab by LoadVer.
            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyName asmName = asm.GetName();

            this.assemName = asmName.Name;
            this.assemVer = asmName.Version.ToString();

            recStr = string.Empty;
            io = new CIO();
            cmdDebug = new CmdDebug(string.Empty);
            // Both handlers are on static EventCenter events, so they are attached once per form
            // instance and removed in Dispose.
            EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(OnConfigEvent);
            EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(OnExceptionMessage);
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
           // Cleared before Close so that exceptions raised during closing produce no message box.
           activated = false;
           this.Close();
        }

        private void frmRemoteConfig_Load(object sender, EventArgs e)
        {
            // The saved port number both sets the port field and picks the default COM port entry
            // below.
            SearchComportOption spOption = Utility.sOption;
            port = spOption.portNumber;
            useTimeout = 500;

            cboProtocol.Items.Add(Var.protocolStr[0]);
            cboProtocol.Items.Add(Var.protocolStr[1]);
            cboProtocol.Items.Add(Var.protocolStr[2]);
            io.netAddress = 1;
            int i = 0;
            int defPort = -1;
            // The saved number becomes entry text, for example 3 gives "COM3", to compare against
            // each port name from IOAPI.GetPortList.
            string portName = "COM" + spOption.portNumber.ToString();
            List<string> totalPortList = IOAPI.GetPortList();
            foreach (string port in totalPortList)
            {
                cboComport.Items.Add(port);
                if (port == portName)
                {
                    defPort = i;
                }
                i++;
            }
            // The match is on the exact text "COM" plus the saved number. If it is not in the
            // list, the first port is used, if there is one.
            if (defPort == -1 && totalPortList.Count > 0)
            {
                cboComport.SelectedIndex = 0;
            }
            else
            {
                // defPort is the matched index here. With an empty port list it stays -1, which
                // leaves the combo with no selection.
                cboComport.SelectedIndex = defPort;
            }

            // Adds eight entries, from index 10 down to 3, so entry 0 (selected below) is
            // Var.BaudRateSelection[10].
            for (int j = 10; j >= 3; j--)
            {
                cboBaudrate.Items.Add(Var.BaudRateSelection[j].ToString());
            }
            cboChecksum.Items.Add(Var.checksumStr[0]);
            cboChecksum.Items.Add(Var.checksumStr[1]);

            for (int j = 0; j < Var.parityS.Length; j++)
            {
                // Each parity entry reads "<parityS>-<parityString>" for the same index.
                cboParity.Items.Add(Var.parityS[j] + "-" + Var.parityString[j]);
            }
            for (int j = 0; j < 256; j++)
            {
                // Addresses 0 to 255 show as decimal followed by two-digit hex; for example 26
                // gives "26[1A]".
                cboAddress.Items.Add(string.Format("{0}[{1:X2}]", j, j));
            }

            // Index 1 is address 1, matching io.netAddress set above.
            cboAddress.SelectedIndex = 1;
            cboProtocol.SelectedIndex = 0;
            cboBaudrate.SelectedIndex = 0;
            cboChecksum.SelectedIndex = 0;
            cboParity.SelectedIndex = 0;
            LoadVer();
            // Checking rdo7K fires rdo7K_CheckedChanged, which replaces cboRemoteID's designer
            // list with the 7K module list.
            rdo7K.Checked = true;
        }

        private void OnExceptionMessage(string exceptionSource, string msg)
        {
            if (activated)
            {
                // exceptionSource becomes the box text and msg its caption.
                MessageBox.Show(exceptionSource, msg);
            }
        }

        private void OnConfigEvent(int grade, string title, string message)
        {
            
        }

        private void frmRemoteConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void frmRemoteConfig_Activated(object sender, EventArgs e)
        {
            activated = true;
        }
        #endregion

        #region Button Event
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Index 0 of cboRemoteID is the "Select I/O" placeholder, which the selection handler
            // ignores because it only acts on an index above 0.
            lbSelIO.Visible = true;
            cboRemoteID.Visible = true;
            cboRemoteID.SelectedIndex = 0;
            rdo7K.Visible = true;
            rdo87K.Visible = true;
            rdoOthers.Visible = true;
        
        }

        /// <summary>
        /// Factory-default path: builds a fresh CIO with fixed serial settings, checks the module
        /// on the chosen port, reads its offline I/O commands, then loads its UI DLL. Every failure
        /// hides the selector controls and returns.
        /// </summary>
        private void cboRemoteID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboRemoteID.SelectedIndex > 0)
            {
                io = new CIO();
                // Fixed link settings for this path: COM interface, 500 ms timeout, parity 0, 8
                // data bits, 1 stop bit.
                io.useInterface = (int)Var.InterfaceType.COM;
                io.useTimeout = 500;
                io.useParity = 0;
                io.useDataBit = 8;
                io.useStopBit = 1;
                io.FF = 0;
                io.useProtocol = 0;
                io.slotLocate = 0;
                io.module.configFirmware = string.Empty;
                io.module.ID = cboRemoteID.Text;
                if (Utility.Debug)
                {
                    io.ifDebug = 1;
                }
                else
                {
                    io.ifDebug = 0;
                }
                io.isRemote = true;
                io.isOffline = true;
                // Takes the text after "COM", so "COM12" gives port 12.
                io.usePort = Convert.ToInt16(cboComport.Text.Substring(3));
                io.netAddress = 1;
                // IDs starting with "7", "t" or "T", or containing "LC" or "SC", get baud index 6,
                // and all others get 10. For example "7015" gives 6 and "87016" gives 10.
                if (io.module.ID.Substring(0, 1) == "7" || io.module.ID.Substring(0, 1).ToLower() == "t" ||
                    io.module.ID.IndexOf("LC") >= 0 || io.module.ID.IndexOf("SC") >= 0)
                {
                    io.useBaudrate = 6;
                }
                else
                {
                    io.useBaudrate = 10;
                }

                // Passed by ref, so the INI loader can fill in or replace io before moduleType is
                // set.
                Document.LoadModuleINI(io.module.ID, ref io);
                // Only IDs starting with "80" or "81" get moduleType 0. For example "87018Z" gets
                // -1.
                if (io.module.ID.Substring(0, 2) == "80" || io.module.ID.Substring(0, 2) == "81" )
                {
                    io.module.moduleType = 0;
                }
                else
                {
                    io.module.moduleType = -1;
                }
                int getState = 0;
                string getRemoteID = string.Empty;
                // Returns whether INIT* is closed, and reports the ID of the module that answered
                // and a state code through the ref arguments.
                bool isjumpperClose = Utility.SearchINITIO(io, ref getRemoteID, ref getState);
                // Set again after the search so the later steps always run with isOffline true.
                io.isOffline = true;
                string Msg = string.Empty;
                // State 0 with a different ID means another module answered, for example 7017R
                // when 7015 was picked.
                if (getState == 0 && getRemoteID != cboRemoteID.Text)
                {
                    Msg = "Searched Module found " + getRemoteID + " is not the same as Configure ID " + io.module.ID + "\n";
                    Msg = Msg + "\n";
                    Msg = Msg + "Please select the correct module ID\n";
                    Msg = Msg + "And try again.";
                    MessageBox.Show(Msg);
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    rdoOthers.Visible = false;
                    return;
                }
                // States -1 and -2 each get their own message. Any other state with INIT* open
                // just hides the controls and returns.
                if (!isjumpperClose)
                {
                     
                    if (getState == -1)
                    {
                        Msg = "Module Address is not 0,\n";
                        Msg = Msg + "Module INIT* switch is not at Init side,\n";
                        Msg = Msg + "or INIT* is not connected to GND, \n";
                        Msg = Msg + "Please set INIT* switch to Init side or connected to GND\n";
                        Msg = Msg + "And reset the power.";
                        MessageBox.Show(Msg, "Error Operation");
                    }
                    else if (getState == -2)
                    {
                        Msg = "Module INIT* switch is not at Init side,\n";
                        Msg = Msg + "or INIT* is not connected to GND, \n";
                        Msg = Msg + "Please set INIT* switch to Init side or connected to GND\n";
                        Msg = Msg + "And reset the power.";
                        MessageBox.Show(Msg, "Error Operation");
                    }
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    rdoOthers.Visible = false;
                    return;
                }

                try
                {
                    // Reset to an empty list so the count check below only sees commands produced
                    // by this GetOffLineIO call.
                    OffLineIO.AutoConfigCmd[0] = new List<string>();
                    io.remoteProtocol = io.supportedProtocol;
                    OffLineIO.GetOffLineIO(io);
                }
                catch (Exception error)
                {
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    EventCenter.Raise(error.Message, "Select IO Not Support For " + cboRemoteID.Text);
                    // Clearing the selection raises this handler again with index -1, which the
                    // index check at the top ignores.
                    cboRemoteID.SelectedIndex = -1;
                    return;
                }
                // An empty command list means no offline configuration exists for this module ID.
                if (io == null || OffLineIO.AutoConfigCmd[0].Count == 0)
                {
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    rdoOthers.Visible = false;
                    EventCenter.Raise("Select IO", "Not Support For " + cboRemoteID.Text);
                    return;
                }
               
                try
                {
                    io.netAddress = 1;
                    // DLL path is the app folder plus "\system\ioLib\<moduleDLL>.dll". The
                    // selector controls are hidden only after LoadIO returns.
                    Utility.LoadIO(FileUtil.GetAppPath() + "\\system\\ioLib\\" + io.module.moduleDLL + ".dll", io, true);
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    rdoOthers.Visible = false;
                }
                catch (Exception error)
                {
                    lbSelIO.Visible = false;
                    cboRemoteID.Visible = false;
                    rdo7K.Visible = false;
                    rdo87K.Visible = false;
                    rdoOthers.Visible = false;
                    EventCenter.Raise(error.Message, "Load " + io.module.ID + " UI Failed ");
                }
            }
        }
        /// <summary>
        /// File path, step one: records the chosen file, checks the module on the port against the
        /// ID stored in the file, and shows the file's comments. Loading waits for btnOK_Click.
        /// </summary>
        private void btnByFile_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh dialog is made on each click, so it starts without the designer's file
                // name and filter. Only InitialDirectory is set.
                opDlg = new OpenFileDialog();
                opDlg.InitialDirectory = Document.remoteConfigPath;
                string strDirPath = Document.remoteConfigPath;
                if (opDlg.ShowDialog() == DialogResult.OK)
                {
                    string filePath = opDlg.FileName;
                    string[] pathParts;
                    // Splits on both separators. For "C:\cfg\a.txt" the last part "a.txt" becomes
                    // configFile and the rest is rejoined as "C:\cfg\".
                    pathParts = filePath.Split('\\', '/');

                    configFile = pathParts[pathParts.Length - 1];
                    strDirPath = string.Empty;
                    for (int i = 0; i < pathParts.Length - 1; i++)
                    {
                        strDirPath = (strDirPath + pathParts[i] + "\\");
                    }
                    Document.remoteConfigPath = strDirPath + "\\";
                    this.start = Microsoft.Win32.Registry.CurrentUser;
                    // CreateSubKey opens the subkey, or creates it if absent. The key is closed
                    // right after the single write.
                    this.programName = this.start.CreateSubKey(this.keyPathString);
                    this.programName.SetValue("Remote", Document.remoteConfigPath);
                    this.programName.Close();
                    io.usePort = Convert.ToInt16(cboComport.Text.Substring(3));
                    string getRemoteID = string.Empty;
                    // Returns the io to use and, through getRemoteID, the module ID recorded in
                    // the file.
                    io = OffLineIO.GetOfflineIOFromFile(io, Document.remoteConfigPath, configFile, ref getRemoteID);
                    if (Utility.Debug)
                    {
                        io.ifDebug = 1;
                    }
                    else
                    {
                        io.ifDebug = 0;
                    }

                    Document.LoadModuleINI(io.module.ID, ref io);
                    if (io.module.ID.Substring(0, 2) == "80" || io.module.ID.Substring(0, 2) == "81")
                    {
                        io.module.moduleType = 0;
                    }
                    else
                    {
                        io.module.moduleType = -1;
                    }
                    int getState = 0;
                    string getSearchedID = string.Empty;
                    bool isjumpperClose = Utility.SearchINITIO(io, ref getSearchedID, ref getState);
                    io.isOffline = true;
                    string Msg = string.Empty;
                    // Compared with the file's ID, not with cboRemoteID, since this path never
                    // uses the combo.
                    if (getState == 0 && getSearchedID != getRemoteID)
                    {
                        Msg = "Searched Module found " + getSearchedID + " is not the same as Configure ID " + getRemoteID + "\n";
                        Msg = Msg + "\n";
                        Msg = Msg + "Please select the correct module ID\n";
                        Msg = Msg + "And try again.";
                        MessageBox.Show(Msg);
                        return;
                    }
                    if (!isjumpperClose)
                    {
                        // Only state 0 gets a message here. Any other state with INIT* open
                        // returns silently.
                        if (getState == 0)
                        {
                            Msg = "Module INIT* switch is not at Init side,\n";
                            Msg = Msg + "or INIT* is not connected to GND, \n";
                            Msg = Msg + "Please set INIT* switch to Init side or connected to GND\n";
                            Msg = Msg + "And reset the power.";
                            MessageBox.Show(Msg);
                        }
                        return;
                    }

                    // Reached only after both checks pass. The user then confirms with Next
                    // (btnOK_Click) or Cancel.
                    ShowComment(true);
                }
            }
            catch (Exception error)
            {
                // Any failure in this flow is raised through EventCenter, which shows it once activated.
                EventCenter.Raise(error.Message, "Load File Error");
            }
        }

        /// <summary>
        /// Shows or hides the comment panel. On show, it resets OffLineIO.INIComment and fills the
        /// text box with each comment line read from the chosen file, ending each with CRLF.
        /// </summary>
        public void ShowComment(bool s)
        {
            lbComments.Visible = s;
            txtComment.Visible = s;
            btnOK.Visible = s;
            btnCancel.Visible = s;
            if (s)
            {
                txtComment.Text = "";
                OffLineIO.INIComment = new List<string>();
                List<string> tempComment = OffLineIO.LoadRemoteComment(Document.remoteConfigPath, configFile);
                if (tempComment.Count > 0)
                {
                    foreach (string l in tempComment)
                    {
                        txtComment.Text += l + "\r\n";

                    }
                }
            }
        }

        private void LoadVer()
        {
            // Adds one line per assembly in the form "<name>.dll Version :<version>": IOModule's,
            // Utility's and this form's.
            lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
            lstAbout.Items.Add( Utility.assemName + ".dll Version :" + Utility.assemVer);
            lstAbout.Items.Add(this.assemName + ".dll Version :" + this.assemVer);
        }
        #endregion

      

        /// <summary>
        /// File path, step two: hides the comment panel, remembers the file and folder in
        /// OffLineIO.oldFile and oldPath, marks io as remote and loads its UI DLL.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ShowComment(false);
            if (io == null)
            {
                MessageBox.Show("Invalid Configuration file " + configFile, "Load File Error");
                return;
            }
            try
            {
                OffLineIO.oldFile = configFile;
                OffLineIO.oldPath = Document.remoteConfigPath;
                FileInfo fInfo = new FileInfo(Document.remoteConfigPath + configFile);
                io.isRemote = true;

                Utility.LoadIO(FileUtil.GetAppPath() + "\\system\\ioLib\\" + io.module.moduleDLL + ".dll", io, true);
            }
            catch (Exception error)
            {
                EventCenter.Raise(error.Message, "Load " + io.module.ID + " UI Failed ");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ShowComment(false);
        }

        /// <summary>
        /// Clicking the tab page hides the comment panel, the same as Cancel.
        /// </summary>
        private void tbAutoConfig_Click(object sender, EventArgs e)
        {
            ShowComment(false);
        }

        /// <summary>
        /// Each family button rebuilds cboRemoteID with the placeholder at index 0. Clearing the
        /// items clears the selection, which the selection handler ignores.
        /// </summary>
        private void rdo7K_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7K.Checked)
            {
                cboRemoteID.Items.Clear();
                cboRemoteID.Items.Add("Select I/O");
                List<string> getIO = IOList.Load7KList();
                foreach (string str in getIO)
                {
                    cboRemoteID.Items.Add(str);

                }
            }

        }

        private void rdo87K_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo87K.Checked)
            {
                cboRemoteID.Items.Clear();
                cboRemoteID.Items.Add("Select I/O");
                List<string> getIO = IOList.Load87KList();
                foreach (string str in getIO)
                {
                    cboRemoteID.Items.Add(str);

                }

            }
        }

        private void rdoOthers_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOthers.Checked)
            {
                cboRemoteID.Items.Clear();
                cboRemoteID.Items.Add("Select I/O");
                // "Others" combines the tM list with the general list.
                List<string> getIO = IOList.LoadtMList();
                foreach (string str in getIO)
                {
                    cboRemoteID.Items.Add(str);
                }
                getIO = IOList.LoadOthers();
                foreach (string str in getIO)
                {
                    // Entries beginning with "Z" or "2" from the general list are left out.
                    if (str.Substring(0, 1) != "Z" && str.Substring(0, 1) != "2")
                    {
                        cboRemoteID.Items.Add(str);
                    }
                }
            }
        }

        #region Windows Form Designe Element 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabAutoConfig;
        private System.Windows.Forms.TabPage tbAutoConfig;
        private System.Windows.Forms.TabPage tbAbout;
        private System.Windows.Forms.ListBox lstAbout;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Built by the designer, but btnByFile_Click assigns a new dialog to it on every click.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog opDlg;
        private System.Windows.Forms.Button btnByFile;
        private System.Windows.Forms.Button btnConfig;
        /// <summary>
        /// Index 0 is always a placeholder; the module IDs start at index 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRemoteID;
        private System.Windows.Forms.Label lbSelIO;
        private System.Windows.Forms.ComboBox cboComport;
        private System.Windows.Forms.Label lbComport;
        private System.Windows.Forms.SaveFileDialog saveDlg;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Label lbProtocol;
        private System.Windows.Forms.ComboBox cboProtocol;
        private System.Windows.Forms.Label lbParity;
        private System.Windows.Forms.ComboBox cboAddress;
        private System.Windows.Forms.Label lbBaudrate;
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.ComboBox cboChecksum;
        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.ComboBox cboBaudrate;
        private System.Windows.Forms.Label lbChecksum;
        private System.Windows.Forms.Label lbComments;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rdo87K;
        private System.Windows.Forms.RadioButton rdo7K;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.RadioButton rdoOthers;

        /// <summary>
        /// EventCenter's events are static, so the handlers are removed here. Otherwise the static
        /// events would keep this form reachable and keep calling it after disposal. Removal works
        /// with a new delegate because delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(OnConfigEvent);
            EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(OnExceptionMessage);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The protocol, parity, checksum, address and baud controls are placed on
        /// the form itself and start hidden; frmRemoteConfig_Load fills their lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabAutoConfig = new System.Windows.Forms.TabControl();
            this.tbAutoConfig = new System.Windows.Forms.TabPage();
            this.rdoOthers = new System.Windows.Forms.RadioButton();
            this.lbNote = new System.Windows.Forms.Label();
            this.rdo87K = new System.Windows.Forms.RadioButton();
            this.rdo7K = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbComments = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnByFile = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.cboRemoteID = new System.Windows.Forms.ComboBox();
            this.lbSelIO = new System.Windows.Forms.Label();
            this.cboComport = new System.Windows.Forms.ComboBox();
            this.lbComport = new System.Windows.Forms.Label();
            this.tbAbout = new System.Windows.Forms.TabPage();
            this.lstAbout = new System.Windows.Forms.ListBox();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.opDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.lbProtocol = new System.Windows.Forms.Label();
            this.cboProtocol = new System.Windows.Forms.ComboBox();
            this.lbParity = new System.Windows.Forms.Label();
            this.cboAddress = new System.Windows.Forms.ComboBox();
            this.lbBaudrate = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.cboChecksum = new System.Windows.Forms.ComboBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.cboBaudrate = new System.Windows.Forms.ComboBox();
            this.lbChecksum = new System.Windows.Forms.Label();
            this.tabAutoConfig.SuspendLayout();
            this.tbAutoConfig.SuspendLayout();
            this.tbAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabAutoConfig
            // 
            this.tabAutoConfig.Controls.Add(this.tbAutoConfig);
            this.tabAutoConfig.Controls.Add(this.tbAbout);
            this.tabAutoConfig.Location = new System.Drawing.Point(3, 3);
            this.tabAutoConfig.Name = "tabAutoConfig";
            this.tabAutoConfig.SelectedIndex = 0;
            this.tabAutoConfig.Size = new System.Drawing.Size(620, 333);
            this.tabAutoConfig.TabIndex = 67;
            // 
            // tbAutoConfig
            // 
            this.tbAutoConfig.Controls.Add(this.rdoOthers);
            this.tbAutoConfig.Controls.Add(this.lbNote);
            this.tbAutoConfig.Controls.Add(this.rdo87K);
            this.tbAutoConfig.Controls.Add(this.rdo7K);
            this.tbAutoConfig.Controls.Add(this.btnCancel);
            this.tbAutoConfig.Controls.Add(this.btnOK);
            this.tbAutoConfig.Controls.Add(this.lbComments);
            this.tbAutoConfig.Controls.Add(this.txtComment);
            this.tbAutoConfig.Controls.Add(this.btnByFile);
            this.tbAutoConfig.Controls.Add(this.btnConfig);
            this.tbAutoConfig.Controls.Add(this.cboRemoteID);
            this.tbAutoConfig.Controls.Add(this.lbSelIO);
            this.tbAutoConfig.Controls.Add(this.cboComport);
            this.tbAutoConfig.Controls.Add(this.lbComport);
            this.tbAutoConfig.Location = new System.Drawing.Point(4, 25);
            this.tbAutoConfig.Name = "tbAutoConfig";
            this.tbAutoConfig.Size = new System.Drawing.Size(612, 304);
            this.tbAutoConfig.Text = "Auto Configuration";
            this.tbAutoConfig.Click += new System.EventHandler(this.tbAutoConfig_Click);
            // 
            // rdoOthers
            // 
            this.rdoOthers.Checked = true;
            this.rdoOthers.Location = new System.Drawing.Point(520, 44);
            this.rdoOthers.Name = "rdoOthers";
            this.rdoOthers.Size = new System.Drawing.Size(76, 19);
            this.rdoOthers.TabIndex = 134;
            this.rdoOthers.Text = "Others";
            this.rdoOthers.Visible = false;
            this.rdoOthers.CheckedChanged += new System.EventHandler(this.rdoOthers_CheckedChanged);
            // 
            // lbNote
            // 
            this.lbNote.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lbNote.Location = new System.Drawing.Point(233, 5);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(363, 19);
            this.lbNote.Text = "Please make sure the INIT* is connected to GND ";
            // 
            // rdo87K
            // 
            this.rdo87K.Checked = true;
            this.rdo87K.Location = new System.Drawing.Point(462, 44);
            this.rdo87K.Name = "rdo87K";
            this.rdo87K.Size = new System.Drawing.Size(63, 19);
            this.rdo87K.TabIndex = 130;
            this.rdo87K.Text = "87K";
            this.rdo87K.Visible = false;
            this.rdo87K.CheckedChanged += new System.EventHandler(this.rdo87K_CheckedChanged);
            // 
            // rdo7K
            // 
            this.rdo7K.Location = new System.Drawing.Point(414, 44);
            this.rdo7K.Name = "rdo7K";
            this.rdo7K.Size = new System.Drawing.Size(42, 19);
            this.rdo7K.TabIndex = 129;
            this.rdo7K.TabStop = false;
            this.rdo7K.Text = "7K";
            this.rdo7K.Visible = false;
            this.rdo7K.CheckedChanged += new System.EventHandler(this.rdo7K_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(123, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 34);
            this.btnCancel.TabIndex = 125;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(3, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 34);
            this.btnOK.TabIndex = 124;
            this.btnOK.Text = "Next";
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbComments
            // 
            this.lbComments.Font = new System.Drawing.Font("Tahoma", 11f, System.Drawing.FontStyle.Bold);
            this.lbComments.Location = new System.Drawing.Point(3, 102);
            this.lbComments.Name = "lbComments";
            this.lbComments.Size = new System.Drawing.Size(310, 17);
            this.lbComments.Text = "Check comments of the configuration";
            this.lbComments.Visible = false;
            // 
            // txtComment
            // 
            this.txtComment.AcceptsReturn = true;
            this.txtComment.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtComment.Location = new System.Drawing.Point(3, 122);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(606, 122);
            this.txtComment.TabIndex = 123;
            this.txtComment.Visible = false;
            // 
            // btnByFile
            // 
            this.btnByFile.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnByFile.Location = new System.Drawing.Point(8, 69);
            this.btnByFile.Name = "btnByFile";
            this.btnByFile.Size = new System.Drawing.Size(272, 30);
            this.btnByFile.TabIndex = 81;
            this.btnByFile.Text = "Configure I/O by File";
            this.btnByFile.Click += new System.EventHandler(this.btnByFile_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnConfig.Location = new System.Drawing.Point(8, 33);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(272, 30);
            this.btnConfig.TabIndex = 79;
            this.btnConfig.Text = "Configure as Factory Default";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // cboRemoteID
            // 
            this.cboRemoteID.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboRemoteID.Items.Add("Select I/O ");
            this.cboRemoteID.Items.Add("7005");
            this.cboRemoteID.Items.Add("7015");
            this.cboRemoteID.Items.Add("7015P");
            this.cboRemoteID.Items.Add("87018Z");
            this.cboRemoteID.Items.Add("7017R");
            this.cboRemoteID.Items.Add("87028U");
            this.cboRemoteID.Items.Add("7016");
            this.cboRemoteID.Items.Add("87016");
            this.cboRemoteID.Items.Add("7011");
            this.cboRemoteID.Items.Add("7012");
            this.cboRemoteID.Items.Add("7013");
            this.cboRemoteID.Items.Add("7014");
            this.cboRemoteID.Items.Add("7014D");
            this.cboRemoteID.Items.Add("7033");
            this.cboRemoteID.Items.Add("7060D");
            this.cboRemoteID.Location = new System.Drawing.Point(296, 37);
            this.cboRemoteID.Name = "cboRemoteID";
            this.cboRemoteID.Size = new System.Drawing.Size(104, 26);
            this.cboRemoteID.TabIndex = 78;
            this.cboRemoteID.Visible = false;
            this.cboRemoteID.SelectedIndexChanged += new System.EventHandler(this.cboRemoteID_SelectedIndexChanged);
            // 
            // lbSelIO
            // 
            this.lbSelIO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbSelIO.Location = new System.Drawing.Point(301, 10);
            this.lbSelIO.Name = "lbSelIO";
            this.lbSelIO.Size = new System.Drawing.Size(104, 19);
            this.lbSelIO.Visible = false;
            // 
            // cboComport
            // 
            this.cboComport.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboComport.Location = new System.Drawing.Point(107, 3);
            this.cboComport.Name = "cboComport";
            this.cboComport.Size = new System.Drawing.Size(120, 26);
            this.cboComport.TabIndex = 76;
            // 
            // lbComport
            // 
            this.lbComport.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbComport.Location = new System.Drawing.Point(12, 3);
            this.lbComport.Name = "lbComport";
            this.lbComport.Size = new System.Drawing.Size(86, 19);
            this.lbComport.Text = "COM Port";
            // 
            // tbAbout
            // 
            this.tbAbout.Controls.Add(this.lstAbout);
            this.tbAbout.Location = new System.Drawing.Point(4, 25);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Size = new System.Drawing.Size(612, 304);
            this.tbAbout.Text = "About";
            // 
            // lstAbout
            // 
            this.lstAbout.Location = new System.Drawing.Point(3, 15);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.Size = new System.Drawing.Size(605, 258);
            this.lstAbout.TabIndex = 1;
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 378);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(625, 24);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnExit.Location = new System.Drawing.Point(7, 342);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(104, 34);
            this.btnExit.TabIndex = 66;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // opDlg
            // 
            this.opDlg.FileName = "Cmd_Config";
            this.opDlg.Filter = "*.txt;*.csv|*.txt;*.csv";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnSaveAs.Location = new System.Drawing.Point(202, 97);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(210, 30);
            this.btnSaveAs.TabIndex = 100;
            this.btnSaveAs.Text = "Save As";
            this.btnSaveAs.Visible = false;
            // 
            // lbProtocol
            // 
            this.lbProtocol.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbProtocol.Location = new System.Drawing.Point(202, 138);
            this.lbProtocol.Name = "lbProtocol";
            this.lbProtocol.Size = new System.Drawing.Size(77, 19);
            this.lbProtocol.Text = "Protocol";
            this.lbProtocol.Visible = false;
            // 
            // cboProtocol
            // 
            this.cboProtocol.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboProtocol.Location = new System.Drawing.Point(291, 138);
            this.cboProtocol.Name = "cboProtocol";
            this.cboProtocol.Size = new System.Drawing.Size(103, 26);
            this.cboProtocol.TabIndex = 95;
            this.cboProtocol.Visible = false;
            // 
            // lbParity
            // 
            this.lbParity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbParity.Location = new System.Drawing.Point(202, 168);
            this.lbParity.Name = "lbParity";
            this.lbParity.Size = new System.Drawing.Size(67, 19);
            this.lbParity.Text = "Parity";
            this.lbParity.Visible = false;
            // 
            // cboAddress
            // 
            this.cboAddress.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboAddress.Location = new System.Drawing.Point(291, 231);
            this.cboAddress.Name = "cboAddress";
            this.cboAddress.Size = new System.Drawing.Size(104, 26);
            this.cboAddress.TabIndex = 99;
            this.cboAddress.Visible = false;
            // 
            // lbBaudrate
            // 
            this.lbBaudrate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbBaudrate.Location = new System.Drawing.Point(202, 262);
            this.lbBaudrate.Name = "lbBaudrate";
            this.lbBaudrate.Size = new System.Drawing.Size(84, 19);
            this.lbBaudrate.Text = "Baudrate";
            this.lbBaudrate.Visible = false;
            // 
            // cboParity
            // 
            this.cboParity.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboParity.Location = new System.Drawing.Point(292, 170);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(103, 26);
            this.cboParity.TabIndex = 96;
            this.cboParity.Visible = false;
            // 
            // cboChecksum
            // 
            this.cboChecksum.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboChecksum.Location = new System.Drawing.Point(291, 200);
            this.cboChecksum.Name = "cboChecksum";
            this.cboChecksum.Size = new System.Drawing.Size(104, 26);
            this.cboChecksum.TabIndex = 97;
            this.cboChecksum.Visible = false;
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbAddress.Location = new System.Drawing.Point(200, 231);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(74, 19);
            this.lbAddress.Text = "Address";
            this.lbAddress.Visible = false;
            // 
            // cboBaudrate
            // 
            this.cboBaudrate.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular);
            this.cboBaudrate.Location = new System.Drawing.Point(292, 262);
            this.cboBaudrate.Name = "cboBaudrate";
            this.cboBaudrate.Size = new System.Drawing.Size(103, 26);
            this.cboBaudrate.TabIndex = 98;
            this.cboBaudrate.Visible = false;
            // 
            // lbChecksum
            // 
            this.lbChecksum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbChecksum.Location = new System.Drawing.Point(196, 200);
            this.lbChecksum.Name = "lbChecksum";
            this.lbChecksum.Size = new System.Drawing.Size(91, 19);
            this.lbChecksum.Text = "Checksum";
            this.lbChecksum.Visible = false;
            // 
            // frmRemoteConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(625, 402);
            this.Controls.Add(this.tabAutoConfig);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.lbProtocol);
            this.Controls.Add(this.cboProtocol);
            this.Controls.Add(this.lbParity);
            this.Controls.Add(this.cboAddress);
            this.Controls.Add(this.lbBaudrate);
            this.Controls.Add(this.cboParity);
            this.Controls.Add(this.cboChecksum);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.cboBaudrate);
            this.Controls.Add(this.lbChecksum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRemoteConfig";
            this.Text = "Remote I/O Configuration";
            this.Load += new System.EventHandler(this.frmRemoteConfig_Load);
            this.Activated += new System.EventHandler(this.frmRemoteConfig_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRemoteConfig_Closing);
            this.tabAutoConfig.ResumeLayout(false);
            this.tbAutoConfig.ResumeLayout(false);
            this.tbAbout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion

    }
}
