/*
 * Shows frmMain against Readers on serial device paths. It checks how the form picks a port at
 * start, polls through timer1_Tick, follows the COM menu, shows About and exits. Status label 1
 * tells online or offline and status label 2 the reader's current format, and Apply stays disabled
 * until another format is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartFindsTheReaderAndShowsItsFormat()
        {
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "34");
            frmMain form = null;
            try
            {
                form = Ui.Show();
                Assert.Equal(Ui.Res("msgOnline"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                // At start the form reads the reader's format into the status bar and the format
                // box.
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 34", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                Assert.Equal("Wiegand 34", Ui.Get<ComboBox>(form, "cbbWiegand").Text);
                // A format equal to the reader's leaves Apply disabled.
                Assert.False(Ui.Get<Button>(form, "btnApply").Enabled);
            }
            finally
            {
                // form stays null when Ui.Show fails, so only a shown form is closed.
                if (form != null)
                    Ui.Close(form);
                reader.Stop();
            }
        }

        [Fact]
        public void StartPollsThePortTheMenuChecks()
        {
            // another device that answers the link probe, listed before the reader (newest first)
            Reader reader = new Reader("/dev/ttyUSB1", "--format", "40");
            // The checked port must be the reader's, not the echoing device's.
            Reader echo = new Reader("/dev/ttyUSB0", "--echo");
            frmMain form = Ui.Show();
            try
            {
                ToolStripMenuItem MenuCOM = Ui.Get<ToolStripMenuItem>(form, "MenuCOM");
                Assert.Equal(new[] { "/dev/ttyUSB1" }, MenuCOM.DropDownItems.Cast<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text));
                // Closing and restarting with only the echo device left tests the case with no
                // reader at start.
                Ui.Close(form);
                reader.Stop();

                // no reader at start: the checked port is polled, and the reader is found there
                form = Ui.Show();
                Assert.Equal(new[] { "/dev/ttyUSB0" }, Ui.Get<ToolStripMenuItem>(form, "MenuCOM").DropDownItems.Cast<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text));
                // The echo device is stopped before a reader is started on the same path.
                echo.Stop();
                reader = new Reader("/dev/ttyUSB0", "--format", "34");
                // One timer tick on the checked port finds the reader now put there.
                Ui.Call(form, "timer1_Tick");
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 34", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
                echo.Stop();
            }
        }

        [Fact]
        public void StartWithoutReaderShowsOffline()
        {
            // No Reader is created here, so no port answers.
            frmMain form = Ui.Show();
            try
            {
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
                // Offline shows the msgOffline text in red and keeps Apply disabled.
                Assert.Equal(Ui.Res("msgOffline"), status.Text);
                Assert.Equal(Color.Red, status.ForeColor);
                Assert.False(Ui.Get<Button>(form, "btnApply").Enabled);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void AboutShowsNameAndVersionAndOkCloses()
        {
            frmMain form = Ui.Show();
            try
            {
                String strLabels = "";
                Boolean bClosedByOk = false;
                // Each control's text is gathered before OK is clicked; OK must hide the dialog.
                Ui.Dialogs(form, () => Ui.Call(form, "MenuAbout_Click"), f =>
                {
                    foreach (Control c in f.Controls)
                        strLabels += c.Text + "\n";
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                    bClosedByOk = !f.Visible;
                });
                // as Application gives them when WiegandSetting.exe is the program
                Assembly program = typeof(frmMain).Assembly;
                // The product name is expected on its own label line.
                Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product + "\n", strLabels);
                // The version label ends with a space and the informational version.
                Assert.Contains(" " + program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion + "\n", strLabels);
                Assert.True(bClosedByOk);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void PollFollowsTheReaderAndItsPort()
        {
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "34");
            frmMain form = Ui.Show();
            try
            {
                ToolStripMenuItem MenuCOM = Ui.Get<ToolStripMenuItem>(form, "MenuCOM");
                reader.Stop();
                // With the reader gone, one tick turns the form offline and drops its port from
                // the COM menu.
                Ui.Call(form, "timer1_Tick");
                Assert.Equal(Ui.Res("msgOffline"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.False(Ui.Get<Button>(form, "btnApply").Enabled);
                Assert.DoesNotContain("/dev/ttyUSB0", MenuCOM.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                reader = new Reader("/dev/ttyUSB0", "--format", "40");
                // When a reader returns on that port, the next tick relists it and shows its new
                // format.
                Ui.Call(form, "timer1_Tick");
                Assert.Equal(Ui.Res("msgOnline"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 40", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                Assert.Contains("/dev/ttyUSB0", MenuCOM.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
            }
        }

        [Fact]
        public void ComPortMenuSwitchesReader()
        {
            Reader reader0 = new Reader("/dev/ttyUSB0", "--format", "26");
            Reader reader1 = new Reader("/dev/ttyUSB1", "--format", "40");
            frmMain form = Ui.Show();
            try
            {
                Dictionary<String, String> formats = new Dictionary<String, String> { { "/dev/ttyUSB0", " Wiegand 26" }, { "/dev/ttyUSB1", " Wiegand 40" } };
                ToolStripMenuItem[] items = Ui.Get<ToolStripMenuItem>(form, "MenuCOM").DropDownItems.Cast<ToolStripMenuItem>().ToArray();
                // Whichever of the two ports is not checked at start is clicked, so the test holds
                // whichever port start picked.
                ToolStripMenuItem other = items.Single(i => formats.ContainsKey(i.Text) && !i.Checked);
                other.PerformClick();
                // Afterwards only the clicked item is checked and the status shows that port's
                // format.
                Assert.Equal(new[] { other }, items.Where(i => i.Checked));
                Assert.Equal(Ui.Res("msgCurrent") + formats[other.Text], Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            }
            finally
            {
                Ui.Close(form);
                reader0.Stop();
                reader1.Stop();
            }
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            // as Program runs it; Application.Exit leaves its quit on this thread alone
            Boolean bClosed = false;
            // The form runs its own message loop on a separate thread, where MenuExit must end
            // Application.Run within 30 seconds and leave the form disposed.
            Thread thread = new Thread(() =>
            {
                frmMain form = new frmMain();
                form.Shown += (s, e) => Ui.Get<ToolStripMenuItem>(form, "MenuExit").PerformClick();
                Application.Run(form);
                // IsDisposed is read after Run returns, on the form's own thread.
                bClosed = form.IsDisposed;
            });
            // A background thread does not keep the test process alive if the form never closes.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(30000));
            Assert.True(bClosed);
        }
    }
}
