using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    public class DialogTests
    {
        [Fact]
        public void PreferencesWriteTheSettingsRecordThatTheProgramReadsAtStart()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cdeditor-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            frmPreferences preferences = new frmPreferences();
            preferences.appDir = folder;
            preferences.printIntensityDefault = 7;
            preferences.saveImagesImportedOption = (byte)SaveImagesImported.ResizedSaving;
            preferences.Show();
            typeof(frmPreferences).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(preferences, new object[] { null, EventArgs.Empty });
            preferences.Close();

            Assert.Equal(DialogResult.OK, preferences.DialogResult);
            using (BinaryReader settings = new BinaryReader(File.OpenRead(folder + "settings.ini")))
            {
                Assert.Equal(1135738052, settings.ReadInt32());
                Assert.Equal(5, settings.ReadByte());
                Assert.Equal(7, settings.ReadByte());
                Assert.Equal((byte)SaveImagesImported.ResizedSaving, settings.ReadByte());
                Assert.Equal(settings.BaseStream.Length, settings.BaseStream.Position);
            }
            Directory.Delete(folder, true);
        }
    }
}
