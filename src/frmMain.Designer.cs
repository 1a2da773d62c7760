namespace WiegandSetting
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.cbbCOMPort = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCOM = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCN2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCZ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuES = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFS = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuJP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuIT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuKR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTK = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUS = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHG = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFRs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuID = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUpFW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbbWiegand = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "Select COM Port";
            // 
            // cbbCOMPort
            // 
            this.cbbCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCOMPort.Font = new System.Drawing.Font("宋体", 9F);
            this.cbbCOMPort.FormattingEnabled = true;
            this.cbbCOMPort.Location = new System.Drawing.Point(21, 67);
            this.cbbCOMPort.Name = "cbbCOMPort";
            this.cbbCOMPort.Size = new System.Drawing.Size(165, 20);
            this.cbbCOMPort.TabIndex = 12;
            this.cbbCOMPort.SelectedIndexChanged += new System.EventHandler(this.cbbCOMPort_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuOption,
            this.MenuUpFW,
            this.MenuAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(540, 24);
            this.menuStrip1.TabIndex = 21;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuExit});
            this.MenuFile.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(37, 20);
            this.MenuFile.Text = "File";
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Size = new System.Drawing.Size(92, 22);
            this.MenuExit.Text = "Exit";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // MenuOption
            // 
            this.MenuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCOM,
            this.MenuLanguage});
            this.MenuOption.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MenuOption.Name = "MenuOption";
            this.MenuOption.Size = new System.Drawing.Size(61, 20);
            this.MenuOption.Text = "Options";
            // 
            // MenuCOM
            // 
            this.MenuCOM.Name = "MenuCOM";
            this.MenuCOM.Size = new System.Drawing.Size(127, 22);
            this.MenuCOM.Text = "COM Port";
            // 
            // MenuLanguage
            // 
            this.MenuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCN2,
            this.MenuCN,
            this.MenuCZ,
            this.MenuDU,
            this.MenuEN,
            this.MenuES,
            this.MenuFS,
            this.MenuFN,
            this.MenuFR,
            this.MenuJP,
            this.MenuHB,
            this.MenuIT,
            this.MenuGR,
            this.MenuKR,
            this.MenuPT,
            this.MenuRU,
            this.MenuSL,
            this.MenuSP,
            this.MenuSW,
            this.MenuTK,
            this.MenuUS,
            this.MenuPL,
            this.MenuHG,
            this.MenuSB,
            this.MenuAR,
            this.MenuFRs,
            this.MenuID});
            this.MenuLanguage.Name = "MenuLanguage";
            this.MenuLanguage.Size = new System.Drawing.Size(127, 22);
            this.MenuLanguage.Text = "Language";
            // 
            // MenuCN2
            // 
            this.MenuCN2.Name = "MenuCN2";
            this.MenuCN2.Size = new System.Drawing.Size(217, 22);
            this.MenuCN2.Text = "繁體中文";
            this.MenuCN2.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuCN
            // 
            this.MenuCN.Name = "MenuCN";
            this.MenuCN.Size = new System.Drawing.Size(217, 22);
            this.MenuCN.Text = "简体中文";
            this.MenuCN.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuCZ
            // 
            this.MenuCZ.Enabled = false;
            this.MenuCZ.Name = "MenuCZ";
            this.MenuCZ.Size = new System.Drawing.Size(217, 22);
            this.MenuCZ.Text = "česky";
            this.MenuCZ.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuDU
            // 
            this.MenuDU.Enabled = false;
            this.MenuDU.Name = "MenuDU";
            this.MenuDU.Size = new System.Drawing.Size(217, 22);
            this.MenuDU.Text = "De Nederlandse";
            this.MenuDU.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuEN
            // 
            this.MenuEN.Name = "MenuEN";
            this.MenuEN.Size = new System.Drawing.Size(217, 22);
            this.MenuEN.Text = "English";
            this.MenuEN.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuES
            // 
            this.MenuES.Enabled = false;
            this.MenuES.Name = "MenuES";
            this.MenuES.Size = new System.Drawing.Size(217, 22);
            this.MenuES.Text = "eesti";
            this.MenuES.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuFS
            // 
            this.MenuFS.Enabled = false;
            this.MenuFS.Name = "MenuFS";
            this.MenuFS.Size = new System.Drawing.Size(217, 22);
            this.MenuFS.Text = "فارسی\u200E";
            this.MenuFS.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuFN
            // 
            this.MenuFN.Enabled = false;
            this.MenuFN.Name = "MenuFN";
            this.MenuFN.Size = new System.Drawing.Size(217, 22);
            this.MenuFN.Text = "suomen";
            this.MenuFN.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuFR
            // 
            this.MenuFR.Name = "MenuFR";
            this.MenuFR.Size = new System.Drawing.Size(217, 22);
            this.MenuFR.Text = "Français";
            this.MenuFR.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuJP
            // 
            this.MenuJP.Enabled = false;
            this.MenuJP.Name = "MenuJP";
            this.MenuJP.Size = new System.Drawing.Size(217, 22);
            this.MenuJP.Text = "日本語";
            this.MenuJP.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuHB
            // 
            this.MenuHB.Enabled = false;
            this.MenuHB.Name = "MenuHB";
            this.MenuHB.Size = new System.Drawing.Size(217, 22);
            this.MenuHB.Text = "עִבְרִית Ivrit";
            this.MenuHB.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuIT
            // 
            this.MenuIT.Enabled = false;
            this.MenuIT.Name = "MenuIT";
            this.MenuIT.Size = new System.Drawing.Size(217, 22);
            this.MenuIT.Text = "In Italiano";
            this.MenuIT.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuGR
            // 
            this.MenuGR.Enabled = false;
            this.MenuGR.Name = "MenuGR";
            this.MenuGR.Size = new System.Drawing.Size(217, 22);
            this.MenuGR.Text = "Ελληνική γλώσσα";
            this.MenuGR.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuKR
            // 
            this.MenuKR.Enabled = false;
            this.MenuKR.Name = "MenuKR";
            this.MenuKR.Size = new System.Drawing.Size(217, 22);
            this.MenuKR.Text = "조선어";
            this.MenuKR.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuPT
            // 
            this.MenuPT.Enabled = false;
            this.MenuPT.Name = "MenuPT";
            this.MenuPT.Size = new System.Drawing.Size(217, 22);
            this.MenuPT.Text = "Português";
            this.MenuPT.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuRU
            // 
            this.MenuRU.Enabled = false;
            this.MenuRU.Name = "MenuRU";
            this.MenuRU.Size = new System.Drawing.Size(217, 22);
            this.MenuRU.Text = "русский";
            this.MenuRU.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuSL
            // 
            this.MenuSL.Enabled = false;
            this.MenuSL.Name = "MenuSL";
            this.MenuSL.Size = new System.Drawing.Size(217, 22);
            this.MenuSL.Text = "slovenski jezik";
            this.MenuSL.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuSP
            // 
            this.MenuSP.Enabled = false;
            this.MenuSP.Name = "MenuSP";
            this.MenuSP.Size = new System.Drawing.Size(217, 22);
            this.MenuSP.Text = "El español";
            this.MenuSP.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuSW
            // 
            this.MenuSW.Enabled = false;
            this.MenuSW.Name = "MenuSW";
            this.MenuSW.Size = new System.Drawing.Size(217, 22);
            this.MenuSW.Text = "svenska";
            this.MenuSW.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuTK
            // 
            this.MenuTK.Enabled = false;
            this.MenuTK.Name = "MenuTK";
            this.MenuTK.Size = new System.Drawing.Size(217, 22);
            this.MenuTK.Text = "Türkçe";
            this.MenuTK.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuUS
            // 
            this.MenuUS.Enabled = false;
            this.MenuUS.Name = "MenuUS";
            this.MenuUS.Size = new System.Drawing.Size(217, 22);
            this.MenuUS.Text = "English(USA)";
            this.MenuUS.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuPL
            // 
            this.MenuPL.Enabled = false;
            this.MenuPL.Name = "MenuPL";
            this.MenuPL.Size = new System.Drawing.Size(217, 22);
            this.MenuPL.Text = "w języku polskim";
            this.MenuPL.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuHG
            // 
            this.MenuHG.Enabled = false;
            this.MenuHG.Name = "MenuHG";
            this.MenuHG.Size = new System.Drawing.Size(217, 22);
            this.MenuHG.Text = "magyar";
            this.MenuHG.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuSB
            // 
            this.MenuSB.Enabled = false;
            this.MenuSB.Name = "MenuSB";
            this.MenuSB.Size = new System.Drawing.Size(217, 22);
            this.MenuSB.Text = "Srpska Latinica";
            this.MenuSB.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuAR
            // 
            this.MenuAR.Enabled = false;
            this.MenuAR.Name = "MenuAR";
            this.MenuAR.Size = new System.Drawing.Size(217, 22);
            this.MenuAR.Text = "عربي";
            this.MenuAR.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuFRs
            // 
            this.MenuFRs.Enabled = false;
            this.MenuFRs.Name = "MenuFRs";
            this.MenuFRs.Size = new System.Drawing.Size(217, 22);
            this.MenuFRs.Text = "Français(la suisse)";
            this.MenuFRs.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuID
            // 
            this.MenuID.Enabled = false;
            this.MenuID.Name = "MenuID";
            this.MenuID.Size = new System.Drawing.Size(217, 22);
            this.MenuID.Text = "Ejaan Yang Disempurnakan";
            this.MenuID.Click += new System.EventHandler(this.MenuLanguages_Click);
            // 
            // MenuUpFW
            // 
            this.MenuUpFW.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MenuUpFW.Name = "MenuUpFW";
            this.MenuUpFW.Size = new System.Drawing.Size(109, 20);
            this.MenuUpFW.Text = "Update Firmware";
            this.MenuUpFW.Click += new System.EventHandler(this.MenuUpFW_Click);
            // 
            // MenuAbout
            // 
            this.MenuAbout.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MenuAbout.Name = "MenuAbout";
            this.MenuAbout.Size = new System.Drawing.Size(52, 20);
            this.MenuAbout.Text = "About";
            this.MenuAbout.Click += new System.EventHandler(this.MenuAbout_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 120);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(540, 22);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // cbbWiegand
            // 
            this.cbbWiegand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbWiegand.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbbWiegand.FormattingEnabled = true;
            this.cbbWiegand.Location = new System.Drawing.Point(27, 61);
            this.cbbWiegand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbWiegand.Name = "cbbWiegand";
            this.cbbWiegand.Size = new System.Drawing.Size(223, 23);
            this.cbbWiegand.TabIndex = 22;
            this.cbbWiegand.SelectedIndexChanged += new System.EventHandler(this.cbbWiegand_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnApply.Location = new System.Drawing.Point(291, 61);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(223, 24);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(24, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "Select Output Format";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label3.Location = new System.Drawing.Point(288, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "Click Apply";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 142);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cbbWiegand);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CS-HCT Hardware Configuration Tool for the DR-6255";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbbCOMPort;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem MenuExit;
        private System.Windows.Forms.ToolStripMenuItem MenuOption;
        private System.Windows.Forms.ToolStripMenuItem MenuUpFW;
        private System.Windows.Forms.ToolStripMenuItem MenuLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenuCN2;
        private System.Windows.Forms.ToolStripMenuItem MenuCN;
        private System.Windows.Forms.ToolStripMenuItem MenuCZ;
        private System.Windows.Forms.ToolStripMenuItem MenuDU;
        private System.Windows.Forms.ToolStripMenuItem MenuEN;
        private System.Windows.Forms.ToolStripMenuItem MenuES;
        private System.Windows.Forms.ToolStripMenuItem MenuFS;
        private System.Windows.Forms.ToolStripMenuItem MenuFN;
        private System.Windows.Forms.ToolStripMenuItem MenuFR;
        private System.Windows.Forms.ToolStripMenuItem MenuJP;
        private System.Windows.Forms.ToolStripMenuItem MenuHB;
        private System.Windows.Forms.ToolStripMenuItem MenuIT;
        private System.Windows.Forms.ToolStripMenuItem MenuGR;
        private System.Windows.Forms.ToolStripMenuItem MenuKR;
        private System.Windows.Forms.ToolStripMenuItem MenuPT;
        private System.Windows.Forms.ToolStripMenuItem MenuRU;
        private System.Windows.Forms.ToolStripMenuItem MenuSL;
        private System.Windows.Forms.ToolStripMenuItem MenuSP;
        private System.Windows.Forms.ToolStripMenuItem MenuSW;
        private System.Windows.Forms.ToolStripMenuItem MenuTK;
        private System.Windows.Forms.ToolStripMenuItem MenuUS;
        private System.Windows.Forms.ToolStripMenuItem MenuPL;
        private System.Windows.Forms.ToolStripMenuItem MenuHG;
        private System.Windows.Forms.ToolStripMenuItem MenuSB;
        private System.Windows.Forms.ToolStripMenuItem MenuAR;
        private System.Windows.Forms.ToolStripMenuItem MenuFRs;
        private System.Windows.Forms.ToolStripMenuItem MenuID;
        private System.Windows.Forms.ToolStripMenuItem MenuAbout;
        private System.Windows.Forms.ToolStripMenuItem MenuCOM;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ComboBox cbbWiegand;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    }
}
