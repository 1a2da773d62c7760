/*
 * Drives frmMain's Apply button against a Reader on a serial device path. It checks what the
 * reader printed, the message boxes shown and the form's state afterwards. Each Ui.Dialogs entry
 * compared here is a caption, a bar and the text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class ApplyTests
    {
        [Fact]
        public void ApplySetsTheChosenFormat()
        {
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "26");
            frmMain form = Ui.Show();
            try
            {
                ComboBox cbbWiegand = Ui.Get<ComboBox>(form, "cbbWiegand");
                Button btnApply = Ui.Get<Button>(form, "btnApply");
                // Choosing a format other than the reader's 26 is what enables Apply.
                cbbWiegand.SelectedIndex = 4;
                Assert.True(btnApply.Enabled);
                List<String> boxes = Ui.Dialogs(form, () => btnApply.PerformClick());
                Assert.True(reader.Printed("set 55 55 28 D2: format 40"));
                // Success is one box captioned msgOut naming the format read back.
                Assert.Equal(new[] { Ui.Res("msgOut") + "|" + String.Format(Ui.Res("msgSetSuccess"), "Wiegand 40") }, boxes);
                Assert.Equal(Ui.Res("msgCurrent") + " Wiegand 40", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                // After a successful apply the selection matches the reader again, so Apply is
                // disabled.
                Assert.False(btnApply.Enabled);

                // a reversed frame: index 2 sends 84 and reads back 132
                cbbWiegand.SelectedIndex = 2;
                boxes = Ui.Dialogs(form, () => btnApply.PerformClick());
                Assert.True(reader.Printed("set 55 55 84 2E: format 132"));
                // This format's display name comes from the W32R resource rather than a fixed
                // Wiegand label.
                Assert.Equal(new[] { Ui.Res("msgOut") + "|" + String.Format(Ui.Res("msgSetSuccess"), Ui.Res("W32R")) }, boxes);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
            }
        }

        [Fact]
        public void RefusedFormatMovesTheBoxBack()
        {
            // The reader accepts only the listed formats, so the request for index 4 leaves it at
            // 26.
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "26", "--accept", "26,34");
            frmMain form = Ui.Show();
            try
            {
                ComboBox cbbWiegand = Ui.Get<ComboBox>(form, "cbbWiegand");
                cbbWiegand.SelectedIndex = 4;
                List<String> boxes = Ui.Dialogs(form, () => Ui.Get<Button>(form, "btnApply").PerformClick());
                Assert.True(reader.Printed("set 55 55 28 D2: format 26"));
                Assert.Equal(new[] { Ui.Res("msgError") + "|" + Ui.Res("msgSetFail") }, boxes);
                // A refused format sets the box back to what the reader still has and disables
                // Apply.
                Assert.Equal("Wiegand 26", cbbWiegand.Text);
                Assert.False(Ui.Get<Button>(form, "btnApply").Enabled);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
            }
        }

        [Fact]
        public void ApplyReportsNoFormatAndLostReader()
        {
            // a format code the program doesn't know leaves the format box empty
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "99");
            frmMain form = Ui.Show();
            try
            {
                // Calling the handler directly reaches it even though the box is empty; with no
                // format chosen it warns with an empty caption and sends nothing.
                List<String> boxes = Ui.Dialogs(form, () => Ui.Call(form, "btnApply_Click"));
                Assert.Equal(new[] { "|" + Ui.Res("msgSelectWiegand") }, boxes);
                Assert.False(reader.Printed("set"));

                Ui.Get<ComboBox>(form, "cbbWiegand").SelectedIndex = 4;
                // Stopping the reader after choosing a format makes Apply fail on the port and
                // clears the current-format label.
                reader.Stop();
                boxes = Ui.Dialogs(form, () => Ui.Get<Button>(form, "btnApply").PerformClick());
                Assert.Equal(new[] { "|" + Ui.Res("msgCOMFail") }, boxes);
                Assert.Equal("", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            }
            finally
            {
                Ui.Close(form);
                reader.Stop();
            }
        }
    }
}
