/*
 * Checks that the Chinese menu item relabels frmMain at once and stores its choice in the config
 * file. It also checks that a new window starts in that language, then tests clsIniFile on a
 * temporary file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WiegandSetting.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageIsSwitchedSavedAndRestored()
        {
            Reader reader = new Reader("/dev/ttyUSB0", "--format", "34");
            // With no config file, starting the form writes the default language en.
            File.Delete(Ui.strConfigFile);
            frmMain form = Ui.Show();
            frmMain again = null;
            clsIniFile ini = new clsIniFile(Ui.strConfigFile);
            try
            {
                Assert.Equal("en", ini.IniReadValue("Settings", "Language"));
                // MenuCN switches labels, status texts and the format box to zh-Hans and saves
                // zh-CHS.
                Ui.Get<ToolStripMenuItem>(form, "MenuCN").PerformClick();
                Assert.Equal(Ui.Res("label2", "zh-Hans"), Ui.Get<Label>(form, "label2").Text);
                Assert.Equal(Ui.Res("msgOnline", "zh-Hans"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                Assert.Equal(Ui.Res("msgCurrent", "zh-Hans") + " " + Ui.Res("W34", "zh-Hans"), Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                Assert.Equal(Ui.Res("W34", "zh-Hans"), Ui.Get<ComboBox>(form, "cbbWiegand").Text);
                Assert.Equal("zh-CHS", ini.IniReadValue("Settings", "Language"));

                // Resetting the thread's UI culture shows that the second window takes its
                // language from the file.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                again = Ui.Show();
                Assert.Equal(Ui.Res("label2", "zh-Hans"), Ui.Get<Label>(again, "label2").Text);
            }
            finally
            {
                Ui.Close(form);
                if (again != null)
                    Ui.Close(again);
                File.Delete(Ui.strConfigFile);
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                reader.Stop();
            }
        }

        [Fact]
        public void IniFileReadsWritesAndKeepsOtherKeys()
        {
            String strPath = Path.GetTempFileName();
            // The name is kept but the file removed, so the first read meets a missing file.
            File.Delete(strPath);
            try
            {
                clsIniFile ini = new clsIniFile(strPath);
                Assert.Equal("", ini.IniReadValue("Settings", "Language"));
                // Language exists only under Other; the Settings section ends the file without it.
                File.WriteAllText(strPath, "[Other]\nLanguage=fr\nKeep=1\n[Settings]\nColour=blue\n");
                Assert.Equal("", ini.IniReadValue("Missing", "Language"));
                Assert.Equal("", ini.IniReadValue("Settings", "Language"));

                // The key is missing from Settings, the last section, so it is appended at the end
                // of the file.
                ini.IniWriteValue("Settings", "Language", "zh-CHT");
                ini.IniWriteValue("Other", "Language", "de");
                // Added goes in just before the [Settings] header, the line where Other ends.
                ini.IniWriteValue("Other", "Added", "x");
                // An unknown section is appended with its header and the key.
                ini.IniWriteValue("New", "Key", "v");
                Assert.Equal("zh-CHT", ini.IniReadValue("Settings", "Language"));
                Assert.Equal("de", ini.IniReadValue("Other", "Language"));
                Assert.Equal("1", ini.IniReadValue("Other", "Keep"));
                Assert.Equal("x", ini.IniReadValue("Other", "Added"));
                Assert.Equal("blue", ini.IniReadValue("Settings", "Colour"));
                Assert.Equal("v", ini.IniReadValue("New", "Key"));
            }
            finally
            {
                File.Delete(strPath);
            }
        }
    }
}
