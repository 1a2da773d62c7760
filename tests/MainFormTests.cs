using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartFindsTheReaderAndShowsItsFormat()
        {
            Process reader = Reader.Start("/dev/ttyUSB0", "--format", "34");
            frmMain form = null;
            try
            {
                form = Ui.Show();
                Assert.Equal(Ui.Res("msgOnline"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 34", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                Assert.Equal("Wiegand 34", Ui.Get<ComboBox>(form, "cbbWiegand").Text);
                Assert.False(Ui.Get<Button>(form, "btnApply").Enabled);
            }
            finally
            {
                if (form != null)
                    Ui.Close(form);
                Reader.Stop(reader);
            }
        }

        [Fact]
        public void StartWithoutReaderShowsOffline()
        {
            frmMain form = Ui.Show();
            try
            {
                ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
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
                Ui.Dialogs(form, () => Ui.Call(form, "MenuAbout_Click"), f =>
                {
                    foreach (Control c in f.Controls)
                        strLabels += c.Text + "\n";
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                    bClosedByOk = !f.Visible;
                });
                // as Application gives them when WiegandSetting.exe is the program
                Assembly program = typeof(frmMain).Assembly;
                Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product + "\n", strLabels);
                Assert.Contains(" " + program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion + "\n", strLabels);
                Assert.True(bClosedByOk);
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
