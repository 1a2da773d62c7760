/*
 * Sends a firmware file to the reader over frmMain.comport, the serial port shared with the main
 * window. btnUpdate_Click reads the file and passes its bytes to SendFirmware, which returns a
 * resource key. The handler shows that key's message, with the information icon only for msgDone.
 * SendFirmware may leave the port at 115200 baud and leaves it closed, so later users must open it
 * again.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WiegandSetting
{
    /// <summary>
    /// Sends a firmware image to the reader's boot loader over frmMain.comport: the enter command at
    /// 9600 baud, then blocks of at most 64 bytes at 115200 baud, each answered 0xAA, then a 00 byte
    /// that ends the transfer.
    /// </summary>
    public partial class frmUpdateFirmware : Form
    {
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateFirmware));
        Byte[] TxBoot = new byte[4] { 0x55, 0x55, 0xF0, 0x9A };
        Byte[] RxData = new byte[4];

        public frmUpdateFirmware()
        {
            InitializeComponent();
            // Each control's Name doubles as its resource key; the form's own title uses the key
            // frmUpdateFirmware.
            foreach (Control lang in new Control[] { this, label1, btnBrowse, btnUpdate })
            {
                lang.Text = resources.GetString(lang.Name);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txtFile.Text = openFileDialog1.FileName;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (txtFile.Text == "")
            {
                MessageBox.Show(resources.GetString("msgSelectFile"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Byte[] image;
            try
            {
                image = File.ReadAllBytes(txtFile.Text);
            }
            catch
            {
                MessageBox.Show(resources.GetString("msgReadFail"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            String strResult = SendFirmware(image);
            MessageBox.Show(resources.GetString(strResult), this.Text, MessageBoxButtons.OK, strResult == "msgDone" ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns the key of the message that tells how the transfer ended. The port is left closed.
        /// </summary>
        private String SendFirmware(Byte[] image)
        {
            // There is one progress step per block of up to 64 bytes, rounded up: a 300-byte image
            // gives (300 + 63) / 64 = 5 steps.
            progressBar1.Maximum = (image.Length + 63) / 64;
            progressBar1.Value = 0;
            try
            {
                if (frmMain.comport.IsOpen)
                    frmMain.comport.Close();
                frmMain.comport.BaudRate = 9600;
                frmMain.comport.Open();
                frmMain.comport.Write(TxBoot, 0, 4);
                Thread.Sleep(100);
                // Read may return fewer bytes than asked, so the loop keeps reading until all 4
                // answer bytes are in.
                for (int iRead = 0; iRead < 4; )
                    iRead += frmMain.comport.Read(RxData, iRead, 4 - iRead);
                if (RxData[0] != 0xAA || RxData[2] != 0xF0)
                    return "msgNoAnswer";
                frmMain.comport.BaudRate = 115200;
                for (int offset = 0; offset < image.Length; offset += 64)
                {
                    int n = Math.Min(64, image.Length - offset);
                    Byte[] block = new Byte[n + 2];
                    // The check byte starts at 0xAA and adds each data byte, wrapping past 255;
                    // data bytes 0x01 and 0x02 give 0xAD.
                    Byte check = 0xAA;
                    // Each frame is a length byte n, the n data bytes, then the check byte; the
                    // last frame of a 300-byte image has n = 44.
                    block[0] = (Byte)n;
                    for (int i = 0; i < n; i++)
                    {
                        block[i + 1] = image[offset + i];
                        check += image[offset + i];
                    }
                    block[n + 1] = check;
                    frmMain.comport.Write(block, 0, block.Length);
                    if (frmMain.comport.ReadByte() != 0xAA)
                        return "msgRefused";
                    progressBar1.PerformStep();
                    progressBar1.Refresh();
                }
                // A single zero length byte closes the transfer, and it too must be answered 0xAA.
                frmMain.comport.Write(new Byte[] { 0 }, 0, 1);
                if (frmMain.comport.ReadByte() != 0xAA)
                    return "msgRefused";
                return "msgDone";
            }
            catch
            {
                // Any exception from opening, writing or reading is reported as msgNoAnswer.
                return "msgNoAnswer";
            }
            finally
            {
                if (frmMain.comport.IsOpen)
                    frmMain.comport.Close();
            }
        }
    }
}
