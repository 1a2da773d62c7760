/*
 * Reads and sets a card reader's Wiegand output format over a serial port, from one Windows Forms
 * main window. On load it restores the UI culture from an INI file, localizes the controls, lists
 * the serial ports, probes them for a reader and shows the format it reports. A timer then repeats
 * the port refresh, link check and format query. Each exchange opens the shared static SerialPort,
 * writes a fixed frame, reads a 4-byte reply whose first byte must be 0xAA and whose third byte is
 * the format code, and closes the port again. bConnectionStatus, currentWiegand and the combo
 * selection are shared by all handlers and together decide whether Apply is enabled.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Globalization;
using System.Resources;


namespace WiegandSetting
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Public and static, so one port object serves the whole process. SerialPort refuses a
        /// PortName change while open, which is why every handler closes it before switching ports.
        /// </summary>
        public static SerialPort comport = new SerialPort();
        /// <summary>
        /// Port names from the last InitComMenu run. Item i of MenuCOM matches entry i, and
        /// RefreshCOMmenu compares against it position by position to detect changes.
        /// </summary>
        public static String[] COMportList;
        /// <summary>
        /// Written by CheckConnection, QueryWiegand and GetWiegandResult. It is one of the three
        /// conditions of the Apply rule.
        /// </summary>
        private bool bConnectionStatus;

        /// <summary>
        /// Resolves keys for the thread's CurrentUICulture at each call, so switching language
        /// means setting the culture and reading the keys again.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        /// <summary>
        /// Replaced in frmMain_Load by one pointing at Config.ini in the per-user application data
        /// folder.
        /// </summary>
        clsIniFile ini = new clsIniFile("");
        /// <summary>
        /// Visibility flags for the language menu items, in the order of the tsmi array in
        /// frmMain_Load. The two arrays must stay the same length and order.
        /// </summary>
        Boolean[] bLanguageEnabled = new Boolean[]{true, //cn
                                                          true, //cn2
                                                          false,//cs
                                                          false,//nl
                                                          true, //en
                                                          false,//et
                                                          false,//fa
                                                          false,//fi
                                                          false,//fr
                                                          false,//jp
                                                          false,//he
                                                          false,//it
                                                          false,//el
                                                          false,//ko
                                                          false,//pt
                                                          false,//ru
                                                          false,//sl
                                                          false,//es
                                                          false,//sv
                                                          false,//tr
                                                          false,//en-US
                                                          false,//pl
                                                          false,//hu
                                                          false,//sr
                                                          false,//ar
                                                          false,//fr-CH
                                                          false,//id
                                                           };

        /// <summary>
        /// Fixed set frames, one per cbbWiegand entry, written unchanged by btnApply_Click. Index 5
        /// sends TxW56R and index 6 sends TxW64R.
        /// </summary>
        Byte[] TxW26 = new byte[4] { 0x55, 0x55, 0x1A, 0xC4 };
        Byte[] TxW32 = new byte[4] { 0x55, 0x55, 0x20, 0xCA };
        Byte[] TxW34 = new byte[4] { 0x55, 0x55, 0x22, 0xCC };
        Byte[] TxW40 = new byte[4] { 0x55, 0x55, 0x28, 0xD2 };
        Byte[] TxW32R = new byte[4] { 0x55, 0x55, 0x84, 0x2E };
        Byte[] TxW56R = new byte[4] { 0x55, 0x55, 0x38, 0xE2 };
        Byte[] TxW64R = new byte[4] { 0x55, 0x55, 0x40, 0xEA };
        /// <summary>
        /// Query frame used by QueryWiegand and GetInitialValue. CheckConnection declares its own
        /// five-byte local TxChk, which hides this field inside that method.
        /// </summary>
        Byte[] TxChk = new byte[4] { 0x55, 0x55, 0x00, 0xAA };
        /// <summary>
        /// Reused for every 4-byte reply. Each read loop fills all four bytes before any of them is
        /// checked.
        /// </summary>
        Byte[] RxData = new byte[4];

        /// <summary>
        /// True only while frmMain_Load runs. It makes cbbCOMPort_SelectedIndexChanged ignore
        /// events and lets GetWiegandResult move the combo to the reported format.
        /// </summary>
        Boolean bInit = true;
        /// <summary>
        /// Localized display text of the format the reader last reported, compared with
        /// cbbWiegand.Text by the Apply rule. Empty means unknown or offline. Because it holds
        /// display text, it only matches the combo again after a query following a language change.
        /// </summary>
        String currentWiegand = "";

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Set before any probing, so selection changes made during start-up are not treated as
            // user actions.
            bInit = true;
            // The folder is ApplicationData\CompanyName\ProductName. It is created if missing so
            // the INI file can be written on first run.
            String folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.CompanyName +"\\"+ Application.ProductName;
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            ini = new clsIniFile(folder + "\\Config.ini");

            // Must match bLanguageEnabled element by element. A hidden item disappears from the
            // menu even when the designer left it enabled, as for MenuFR.
            ToolStripMenuItem[] tsmi = new ToolStripMenuItem[] {MenuCN, MenuCN2,MenuCZ,MenuDU,MenuEN,MenuES,  MenuFS,  MenuFN,  MenuFR,  MenuJP,  MenuHB, 
                                                                 MenuIT, MenuGR,   MenuKR,   MenuPT,    MenuRU,  MenuSL,MenuSP, MenuSW, MenuTK,  
                                                                MenuUS,MenuPL,MenuHG,MenuSB,MenuAR,MenuFRs, MenuID}; 
            for (int i = 0; i < tsmi.Length; i++)
                tsmi[i].Visible = bLanguageEnabled[i];

            // The culture must be set before SetLanguage reads any string.
            LoadLanguageconfig();

            // Also fills cbbWiegand. GetInitialValue sets SelectedIndex on that combo, so the
            // items must exist first.
            SetLanguage();
            // 9600 baud, 8 data bits, no parity, one stop bit. The 500 ms ReadTimeout makes Read
            // on a silent device throw, and the probing code treats that as no answer.
            comport.BaudRate = 9600;
            comport.DataBits = 8;
            comport.Parity = Parity.None;
            comport.StopBits = StopBits.One;
            comport.ReadTimeout = 500;
            // InitComMenu chooses a port first. A successful GetInitialValue may then switch to
            // the port that answered.
            InitComMenu();
            if (GetInitialValue() != 0)
            {
                // With no ports at all, firmware update is disabled. RefreshCOMmenu enables it
                // again on a later tick once a port appears.
                if (COMportList.Length == 0)
                {
                    MenuUpFW.Enabled = false;
                }
                // cant connect
                btnApply.Enabled = false;
                bConnectionStatus = false;
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                toolStripStatusLabel1.Text = resources.GetString("msgOffline");
                toolStripStatusLabel2.Text = "";
            }
            else
            {
                // Success path: GetInitialValue already selected the reported format, so Apply
                // stays disabled until the user picks another one.
                cbbWiegand.Text = currentWiegand;
                toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                bConnectionStatus = true;
                toolStripStatusLabel1.Text = resources.GetString("msgOnline");
                toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + currentWiegand;
            }
            bInit = false;
            // Started only after setup. With the designer's 5000 ms interval, the first tick comes
            // five seconds after load.
            timer1.Enabled = true;
        }

        private void InitComMenu()
        {
            // update Combox Port and Menu Port
            COMportList = SerialPort.GetPortNames();

            // Handlers are attached by index i. This works because the menu is empty at this
            // point, both at load and after RefreshCOMmenu clears it.
            for (int i = 0; i < COMportList.Length; i++)
            {
                MenuCOM.DropDownItems.Add(COMportList[i]);
                MenuCOM.DropDownItems[i].Click += new System.EventHandler(this.COMmenu_Click);
            }
            Boolean bConnectionFound = false;
            // Ports are probed in order and the first one CheckConnection accepts gets the check
            // mark. Every probe also rewrites the status bar, so the last probe's result stays
            // visible.
            for (int i = 0; i < COMportList.Length; i++)
            {
                comport.PortName = COMportList[i];
                if (CheckConnection())
                {
                    ((ToolStripMenuItem)(MenuCOM.DropDownItems[i])).Checked = true;
                    bConnectionFound = true;
                    break;
                }
            }
            // Falls back to the first port when none answers. With zero ports, PortName keeps its
            // previous value.
            if (!bConnectionFound && COMportList.Length > 0)
            {
                ((ToolStripMenuItem)(MenuCOM.DropDownItems[0])).Checked = true;
                comport.PortName = COMportList[0];
            }
        }

        /// <summary>
        /// Closes the port first, because Open on an open port throws. It then sends the query
        /// frame and lets GetWiegandResult(false) read and show the reply.
        /// </summary>
        private void QueryWiegand()
        {
            if (comport != null && comport.IsOpen)
                comport.Close();
            try
            {
                comport.Open();
                if (comport.IsOpen)
                {
                    comport.Write(TxChk, 0, 4);
                }
                GetWiegandResult(false);

                if (comport.IsOpen)
                    comport.Close();
            }
            catch
            {
                toolStripStatusLabel2.Text = "";
                currentWiegand = "";
                bConnectionStatus = false;
            }
        }

        /// <summary>
        /// Reads the reply through CheckWiegand. With bSet it checks the reply against the format
        /// chosen in the combo; without bSet it records the format the reader reports.
        /// </summary>
        private void GetWiegandResult(Boolean bSet)
        {
            String str = "";
            Byte replyCode = 0;
            Byte selectedCode = 0;
            #region set selectedCode
            // Turns the combo index into the expected reply code and label, for example index 3
            // gives 34 and the W34 text. Index -1 leaves 0 and an empty string.
            if (cbbWiegand.SelectedIndex == 0)
            {
                selectedCode = 26;
                str = resources.GetString("W26");
            }
            if (cbbWiegand.SelectedIndex == 1)
            {
                selectedCode = 32;
                str = resources.GetString("W32");
            }
            if (cbbWiegand.SelectedIndex == 2)
            {
                selectedCode = 132;
                str = resources.GetString("W32R");
            }
            if (cbbWiegand.SelectedIndex == 3)
            {
                selectedCode = 34;
                str = resources.GetString("W34");
            }
            if (cbbWiegand.SelectedIndex == 4)
            {
                selectedCode = 40;
                str = resources.GetString("W40");
            }
            if (cbbWiegand.SelectedIndex == 5)
            {
                selectedCode = 56;
                str = resources.GetString("W56");
            }
            if (cbbWiegand.SelectedIndex == 6)
            {
                selectedCode = 64;
                str = resources.GetString("W64");
            }
            #endregion
            // CheckWiegand returns 255 when the read fails, 0 when the first byte is not 0xAA, and
            // otherwise the third byte.
            replyCode = CheckWiegand();
            if (bSet)
            {
                #region badge out format setting
                // Example: with index 4 selected and a reply of 40, currentWiegand becomes the W40
                // text and a success message names it.
                if (replyCode == selectedCode)
                {
                    // rigth
                    currentWiegand = str;
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + str;
                    MessageBox.Show(String.Format(resources.GetString("msgSetSuccess"), str), resources.GetString("msgOut"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // 255 means the read threw, typically a timeout with no reply.
                    if (replyCode == 255)
                    {
                        // wrong
                        toolStripStatusLabel2.Text = "";
                        currentWiegand = "";

                        MessageBox.Show(resources.GetString("msgCOMFail"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A reply of 0 also lands here and falls through to the default case
                        // below.
                        MessageBox.Show(resources.GetString("msgSetFail"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On a mismatch, the combo is moved back to the format the reader actually
                        // reports, so the UI does not show an unapplied choice. An unknown code
                        // leaves the selection as selected and clears the current format.
                        switch (replyCode)
                        {
                            case 26:
                                cbbWiegand.SelectedIndex = 0;
                                str = resources.GetString("W26");
                                break;
                            case 32:
                                cbbWiegand.SelectedIndex = 1;
                                str = resources.GetString("W32");
                                break;
                            case 132:
                                cbbWiegand.SelectedIndex = 2;
                                str = resources.GetString("W32R");
                                break;
                            case 34:
                                cbbWiegand.SelectedIndex = 3;
                                str = resources.GetString("W34");
                                break;
                            case 40:
                                cbbWiegand.SelectedIndex = 4;
                                str = resources.GetString("W40");
                                break;
                            case 56:
                                cbbWiegand.SelectedIndex = 5;
                                str = resources.GetString("W56");
                                break;
                            case 64:
                                cbbWiegand.SelectedIndex = 6;
                                str = resources.GetString("W64");
                                break;
                            default:
                                str = "";
                                break;
                        }
                        currentWiegand = str;
                    }
                }
                #endregion badge out format setting
            }
            else
            {
                #region current wiegand format
                // A reply without the 0xAA lead byte counts as no connection.
                if (replyCode == 0)
                {
                    toolStripStatusLabel2.Text = "";
                    currentWiegand = "";
                    bConnectionStatus = false;
                }
                else
                {
                    if (replyCode == 255)
                    {
                        // con fail
                        toolStripStatusLabel2.Text = "";
                        currentWiegand = "";
                        bConnectionStatus = false;
                    }
                    else
                    {
                        // Only while bInit is set does the combo follow the reader. Afterwards an
                        // unapplied choice by the user is kept and only currentWiegand changes, so
                        // Apply stays available for that choice.
                        switch (replyCode)
                        {
                            case 26:
                                if (bInit) cbbWiegand.SelectedIndex = 0;
                                str = resources.GetString("W26");
                                break;
                            case 32:
                                if (bInit) cbbWiegand.SelectedIndex = 1;
                                str = resources.GetString("W32");
                                break;
                            case 132:
                                if (bInit) cbbWiegand.SelectedIndex = 2;
                                str = resources.GetString("W32R");
                                break;
                            case 34:
                                if (bInit) cbbWiegand.SelectedIndex = 3;
                                str = resources.GetString("W34");
                                break;
                            case 40:
                                if (bInit) cbbWiegand.SelectedIndex = 4;
                                str = resources.GetString("W40");
                                break;
                            case 56:
                                if (bInit) cbbWiegand.SelectedIndex = 5;
                                str = resources.GetString("W56");
                                break;
                            case 64:
                                if (bInit) cbbWiegand.SelectedIndex = 6;
                                str = resources.GetString("W64");
                                break;
                            default:
                                str = "";
                                break;
                        }
                        currentWiegand = str;
                    }
                }
                // The status text is shown only for a known code. Codes 0 and 255 leave it cleared
                // above.
                if (currentWiegand != "")
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + str;
                // Apply rule, example: the reader reports W26 and the user picks W34, so Apply
                // turns on; picking W26 again turns it off.
                btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && bConnectionStatus && (cbbWiegand.Text != "");
                #endregion
            }
        }

        /// <summary>
        /// Probes every port with the query frame and takes the first one whose reply starts with
        /// 0xAA, checking it in the COM menu. Returns 0 on a hit and 1 if no port answers, including
        /// when there are no ports; the port InitComMenu chose then stays in use.
        /// </summary>
        private int GetInitialValue()
        {
            String[] portList = SerialPort.GetPortNames();
            // Saved so a failed search restores the port InitComMenu chose.
            String strPortName = comport.PortName;

            for (int i = 0; i < portList.Length; i++)
            {
                if (comport.IsOpen)
                    comport.Close();
                try
                {
                    comport.PortName = portList[i];
                    comport.Open();
                    // The port is added to cbbCOMPort as soon as it opens, so ports that open but
                    // do not answer are listed too.
                    cbbCOMPort.Items.Add(portList[i]);
                    comport.Write(TxChk, 0, 4);
                    // Gives the device 100 ms to answer before reading.
                    Thread.Sleep(100); //wait some time
                    // Read is repeated until four bytes have arrived. A timeout throws, and the
                    // catch moves on to the next port.
                    for (int iRead = 0; iRead < 4; )
                        iRead += comport.Read(RxData, iRead, 4 - iRead);
                    if (RxData[0] == 0xAA)
                    {
                        // Uses the same code-to-index mapping as GetWiegandResult. An unknown code
                        // leaves the selection as it was, and currentWiegand takes whatever text
                        // the combo shows.
                        if (RxData[2] == 26)
                        {
                            cbbWiegand.SelectedIndex = 0;
                        }
                        if (RxData[2] == 32)
                        {
                            cbbWiegand.SelectedIndex = 1;
                        }
                        if (RxData[2] == 132)
                        {
                            cbbWiegand.SelectedIndex = 2;
                        }
                        if (RxData[2] == 34)
                        {
                            cbbWiegand.SelectedIndex = 3;
                        }
                        if (RxData[2] == 40)
                        {
                            cbbWiegand.SelectedIndex = 4;
                        }
                        if (RxData[2] == 56)
                        {
                            cbbWiegand.SelectedIndex = 5;
                        }
                        if (RxData[2] == 64)
                        {
                            cbbWiegand.SelectedIndex = 6;
                        }
                        // Because the combo now equals currentWiegand, the Apply rule would also
                        // keep the button off.
                        currentWiegand = cbbWiegand.Text;

                        btnApply.Enabled = false;
                        cbbCOMPort.Text = portList[i];
                        // The check mark moves by matching item text, overriding InitComMenu's
                        // choice.
                        for (int j = 0; j < MenuCOM.DropDownItems.Count; j++)
                            ((ToolStripMenuItem)(MenuCOM.DropDownItems[j])).Checked = (MenuCOM.DropDownItems[j].Text == portList[i]);
                        comport.Close();
                        return 0;
                    }
                }
                catch
                {
                    if (comport.IsOpen)
                        comport.Close();
                }
            }
            if (comport.IsOpen)
                comport.Close();
            // Reached only when no port gave a reply starting with 0xAA.
            comport.PortName = strPortName;
            return 1;
        }

        /// <summary>
        /// Expects the port to be open and a frame to have just been written. It closes the port
        /// only on a valid reply; after a reply with another first byte, the caller closes it.
        /// </summary>
        private byte CheckWiegand()
        {
            try
            {
                Thread.Sleep(100);
                for (int iRead = 0; iRead < 4; )
                    iRead += comport.Read(RxData, iRead, 4 - iRead);
                if (RxData[0] == 0xAA)
                {
                    comport.Close();
                    return RxData[2];
                }
                else
                    return 0;
            }
            catch
            {
                if (comport.IsOpen)
                    comport.Close();
                return 255;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Guards the case where nothing is selected, which would send no frame.
            if (cbbWiegand.Text == "")
            {
                MessageBox.Show(resources.GetString("msgSelectWiegand"));
                return;
            }
            // Pauses the timer for the exchange. The message boxes in GetWiegandResult run a
            // message loop, and a tick there would close and reopen the shared port in the middle
            // of the exchange.
            timer1.Enabled = false;
            if (comport != null && comport.IsOpen)
                comport.Close();
            try
            {
                comport.BaudRate = 9600;
                comport.Open();
                if (comport.IsOpen)
                {
                    // One frame per combo index, in the same order as SetLanguage adds the items.
                    if (cbbWiegand.SelectedIndex == 0) //W26
                    {
                        comport.Write(TxW26, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 1) //W32
                    {
                        comport.Write(TxW32, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 2) //W32R
                    {
                        comport.Write(TxW32R, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 3) //W34
                    {
                        comport.Write(TxW34, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 4) //W40
                    {
                        comport.Write(TxW40, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 5) //W56
                    {
                        comport.Write(TxW56R, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 6) //W64
                    {
                        comport.Write(TxW64R, 0, 4);
                    }
                }
                // Reads the reader's answer to the set frame and shows success or failure.
                GetWiegandResult(true);
                if (currentWiegand != "")
                {
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + currentWiegand;
                    btnApply.Enabled = false;
                }
                if (comport.IsOpen)
                    comport.Close();
            }
            catch
            {
                // Reached when the port cannot be opened or written. The format is cleared, but
                // bConnectionStatus is left for the next CheckConnection to update.
                toolStripStatusLabel2.Text = "";
                currentWiegand = "";
                MessageBox.Show(resources.GetString("msgCOMFail"));
            }
            timer1.Enabled = true;
        }

        private void MenuUpFW_Click(object sender, EventArgs e)
        {
            // The timer stays off while the modal dialog is open, so no tick touches the port
            // meanwhile.
            timer1.Enabled = false;
            frmUpdateFirmware dlgupdatewindow = new frmUpdateFirmware();
            dlgupdatewindow.ShowDialog();
            try
            {
                // Sets the shared static port back to 9600 baud. Any exception from the setter is
                // ignored.
                comport.BaudRate = 9600;
            }
            catch { }
            timer1.Enabled = true;
        }

        private void MenuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void MenuAbout_Click(object sender, EventArgs e)
        {
            frmAbout aboutbox = new frmAbout();
            aboutbox.ShowDialog();
        }

        /// <summary>
        /// Switches to the clicked port. It closes the port first because PortName cannot change
        /// while open, moves the check mark, then refreshes link state, format and Apply.
        /// </summary>
        private void COMmenu_Click(object sender, EventArgs e)
        {
            if (comport.IsOpen)
                comport.Close();
            comport.PortName = ((ToolStripMenuItem)sender).Text;

            for (int i = 0; i < MenuCOM.DropDownItems.Count; i++)
            {
                if (MenuCOM.DropDownItems[i].Equals(sender))
                    ((ToolStripMenuItem)(MenuCOM.DropDownItems[i])).Checked = true;
                else
                    ((ToolStripMenuItem)(MenuCOM.DropDownItems[i])).Checked = false;
            }
            CheckConnection();
            QueryWiegand();
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && bConnectionStatus && (cbbWiegand.Text != "");

        }

        /// <summary>
        /// Recomputes Apply whenever the selection changes, including changes made by code, such as
        /// SetLanguage restoring the index.
        /// </summary>
        private void cbbWiegand_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && bConnectionStatus && (cbbWiegand.Text != "");
        }

        private void cbbCOMPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during start-up, because GetInitialValue fills and selects cbbCOMPort while
            // it is probing ports itself.
            if (!bInit)
            {
                if (comport != null && comport.IsOpen)
                    comport.Close();
                comport.PortName = cbbCOMPort.Text;
            }
        }

        /// <summary>
        /// Refreshing the port list first means the link check and format query run against a port
        /// that still exists.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshCOMmenu();
            CheckConnection();
            QueryWiegand();
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && bConnectionStatus && (cbbWiegand.Text != "");
        }

        /// <summary>
        /// Enables firmware update only while at least one port exists. It rebuilds the COM menu
        /// when the list differs in length or in any position, so a reordering also triggers a
        /// rebuild.
        /// </summary>
        private void RefreshCOMmenu()
        {
            String[] portList = SerialPort.GetPortNames();

            if (portList.Length > 0)
                MenuUpFW.Enabled = true;
            else
                MenuUpFW.Enabled = false;

            bool bEqual = true;
            if (portList.Length != COMportList.Length)
                bEqual = false;
            if (bEqual)
            {
                for (int i = 0; i < portList.Length; i++)
                    if (portList[i] != COMportList[i])
                    {
                        bEqual = false;
                        break;
                    }
            }
            if (!bEqual)
            {
                COMportList = portList;
                MenuCOM.DropDownItems.Clear();
                // InitComMenu probes the ports again and may select a different port.
                InitComMenu();
            }
        }

        /// <summary>
        /// Treats any bytes already waiting as a live link without sending anything. Otherwise it
        /// sends its own probe frame, waits 100 ms and accepts any byte at all as an answer.
        /// </summary>
        private Boolean CheckConnection()
        {
            Byte[] TxChk = new byte[5] { 0x55, 0x55, 0x02, 0x80, 0x2c };
            int delay = 100;
            try
            {
                if (!comport.IsOpen)
                    comport.Open();
                if (comport.BytesToRead > 0)
                {
                    // Connection OK
                    bConnectionStatus = true;
                    toolStripStatusLabel1.Text = resources.GetString("msgOnline");
                    toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                    // Clears the answer so it is not read as the start of a later 4-byte reply.
                    comport.DiscardInBuffer();
                    comport.Close();
                    return true;
                }
                else
                {
                    comport.Write(TxChk, 0, TxChk.Length);

                    Thread.Sleep(delay);
                    if (comport.BytesToRead > 0)
                    {
                        // Connection OK
                        bConnectionStatus = true;
                        toolStripStatusLabel1.Text = resources.GetString("msgOnline");
                        toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                        comport.DiscardInBuffer();
                        comport.Close();
                        return true;
                    }
                    comport.Close();
                }
            }
            catch
            {
                if (comport.IsOpen)
                    comport.Close();
            }
            // A silent port and a failure alike leave the link offline.
            bConnectionStatus = false;
            toolStripStatusLabel1.Text = resources.GetString("msgOffline");
            toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
            toolStripStatusLabel2.Text = "";
            return false;
        }

        /// <summary>
        /// Reads the text of each listed control and menu item from resources, keyed by its Name,
        /// in the current UI culture. It then rebuilds the format list in that language and
        /// restores the previous index, which may be -1.
        /// </summary>
        private void SetLanguage()
        {
            Control[] langControls = new Control[]{
                                                    this,label1,label2,label3,btnApply
                                                  };
            ToolStripMenuItem[] tsmi = new ToolStripMenuItem[]{
                                                               MenuFile,MenuExit,MenuOption,MenuCOM, MenuLanguage,MenuAbout,MenuUpFW
                                                              };
            foreach (Control lang in langControls)
            {
                lang.Text = resources.GetString(lang.Name);
            }
            foreach (ToolStripMenuItem lang in tsmi)
            {
                lang.Text = resources.GetString(lang.Name);
            }
            int iWiegand = cbbWiegand.SelectedIndex;
            cbbWiegand.Items.Clear();
            cbbWiegand.Items.Add(resources.GetString("W26"));
            cbbWiegand.Items.Add(resources.GetString("W32"));
            cbbWiegand.Items.Add(resources.GetString("W32R"));
            cbbWiegand.Items.Add(resources.GetString("W34"));
            cbbWiegand.Items.Add(resources.GetString("W40"));
            cbbWiegand.Items.Add(resources.GetString("W56"));
            cbbWiegand.Items.Add(resources.GetString("W64"));
            cbbWiegand.SelectedIndex = iWiegand;

        }
        /// <summary>
        /// Stores the current UI culture name. A failure writing the INI file is ignored.
        /// </summary>
        private void SaveLanguageConfig()
        {
            try
            {
                String currentCultureName = Thread.CurrentThread.CurrentUICulture.Name;
                ini.IniWriteValue("Settings", "Language", currentCultureName);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An empty stored value becomes "en" and is written back. An unknown culture name throws,
        /// is caught, and leaves the thread culture as it was.
        /// </summary>
        private void LoadLanguageconfig()
        {
            try
            {
                String culture = ini.IniReadValue("Settings", "Language");
                if (culture == "")
                {
                    culture = "en";
                    ini.IniWriteValue("Settings", "Language", "en");
                }
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);

            }
            catch { }
        }

        /// <summary>
        /// Matches the sender against tsmiLanguages and applies the culture at the same index in
        /// strLanguageintl. The two arrays hold 27 entries each and must stay aligned.
        /// </summary>
        private void MenuLanguages_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] tsmiLanguages = new ToolStripMenuItem[]{ MenuCN,MenuCN2,MenuCZ,MenuDU,MenuEN,MenuES,MenuFS,MenuFN,MenuFR,MenuJP,MenuHB,MenuIT,MenuGR,MenuKR,MenuPT,MenuRU,MenuSL,MenuSP,MenuSW,MenuTK,MenuUS,MenuPL,MenuHG,MenuSB
                                                                    ,MenuAR,MenuFRs,MenuID
                };
            String[] strLanguageintl = new String[] { "zh-CHS", "zh-CHT", "cs", "nl", "en", "et", "fa", "fi", "fr", "ja", "he", "it", "el", "ko", "pt", "ru", "sl", "es", "sv", "tr", "en-US", "pl", "hu", "sr", "ar", "fr-CH", "id" };
            for (int i = 0; i < tsmiLanguages.Length; i++)
                if (sender.Equals(tsmiLanguages[i]))
                {
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(strLanguageintl[i]);
                    // SetLanguage relabels the combo, so QueryWiegand must follow to give
                    // currentWiegand text in the new language; otherwise the Apply rule would
                    // compare texts from two languages.
                    SetLanguage();
                    CheckConnection();
                    QueryWiegand();
                    SaveLanguageConfig();
                    return;
                }

        }
    }
}
