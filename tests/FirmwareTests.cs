/*
 * Runs the Update Firmware dialog from frmMain's menu against a Reader that keeps the received
 * image in a file. It checks the messages, the stored bytes and the progress bar, and that the
 * main window reconnects afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Opens Update Firmware from the main window, enters strFile and clicks Update.
        /// </summary>
        static List<String> Update(frmMain form, String strFile, Action<Form> after = null)
        {
            // The callback gets each dialog as it opens; the Update click is queued with
            // BeginInvoke so it runs from the dialog's own message loop, not inside the callback.
            return Ui.Dialogs(form, () => Ui.Get<ToolStripMenuItem>(form, "MenuUpFW").PerformClick(), f =>
            {
                Ui.Get<TextBox>(f, "txtFile").Text = strFile;
                f.BeginInvoke(new Action(() =>
                {
                    Ui.Get<Button>(f, "btnUpdate").PerformClick();
                    if (after != null)
                        after(f);
                }));
            });
        }

        [Fact]
        public void FirmwareReachesTheReader()
        {
            String strImage = Path.GetTempFileName();
            String strKept = Path.GetTempFileName();
            // 300 seeded random bytes make 5 blocks, 4 of 64 and one of 44, which the progress
            // assertions below expect.
            Byte[] image = new Byte[300];
            new Random(1).NextBytes(image);
            File.WriteAllBytes(strImage, image);
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "34", "--firmware", strKept);
            frmMain form = Ui.Show();
            try
            {
                ProgressBar progress = null;
                List<String> boxes = Update(form, strImage, f => progress = Ui.Get<ProgressBar>(f, "progressBar1"));
                // The first entry is the dialog itself, with nothing after the bar; the second is
                // the result box.
                Assert.Equal(new[] { "Update Firmware|", "Update Firmware|The firmware is updated." }, boxes);
                Assert.Equal(image, File.ReadAllBytes(strKept));
                Assert.Equal(5, progress.Maximum);
                Assert.Equal(5, progress.Value);

                // SendFirmware leaves the port closed, so the next poll must bring the main window
                // back online with the reader's format.
                Ui.Call(form, "timer1_Tick");
                Assert.Equal(Ui.Res("msgOnline"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 34", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
                File.Delete(strImage);
                File.Delete(strKept);
            }
        }

        [Fact]
        public void FirmwareUpdateReportsRefusalAndEmptyPath()
        {
            String strImage = Path.GetTempFileName();
            // 200 zero bytes give 4 blocks, 3 of 64 and one of 8, so block 2 is reached.
            File.WriteAllBytes(strImage, new Byte[200]);
            Reader reader = new Reader("/dev/ttyUSB0", "--refuse-block", "2", "--firmware", strImage + ".kept");
            frmMain form = Ui.Show();
            try
            {
                Assert.Equal(new[] { "Update Firmware|", "Update Firmware|The reader refused the firmware." }, Update(form, strImage));
                Assert.True(reader.Printed("firmware block 2 refused"));
                // A refused transfer leaves no stored image.
                Assert.False(File.Exists(strImage + ".kept"));

                // The empty path and the missing file are caught before the port is touched, so
                // the reader's output gains no lines.
                int iLines = reader.lines.Count;
                Assert.Equal(new[] { "Update Firmware|", "Update Firmware|Choose a firmware file first." }, Update(form, ""));
                Assert.Equal(new[] { "Update Firmware|", "Update Firmware|The firmware file can't be read." }, Update(form, strImage + ".missing"));
                Assert.Equal(iLines, reader.lines.Count);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
                File.Delete(strImage);
            }
        }
    }
}
