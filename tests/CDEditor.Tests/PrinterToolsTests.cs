/*
 * Drives the main window's maintenance handlers and debug panel by name and checks the messages
 * they show for given printer states. Answers for message boxes and dialogs are set up through
 * MainWindow.AnswerMessage and AnswerDialog before window.Click runs a handler, and the captured
 * text is checked after Click returns. Printer state comes from the same environment variables as
 * the print tests, and Printer.Reset clears them before and after each test.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using CDEditor;
using Xunit;

namespace CDEditor.Tests
{
    /// <summary>The printer's upkeep: Reset Printer, Clean Print Head and the hidden Tools menu.</summary>
    public class PrinterToolsTests : IDisposable
    {
        private readonly ResourceManager texts = new ResourceManager("CDEditor.frmMainRes", typeof(frmMain).Assembly);
        private readonly ResourceManager printerTexts = new ResourceManager("CDEditor.USBCommsRes", typeof(USBComms).Assembly);
        /// <summary>
        /// Only the debug test points CDPRINTER_OUTPUT at this folder; the constructor leaves the
        /// variable unset.
        /// </summary>
        private readonly string output = Path.Combine(Path.GetTempPath(), "cdprinter-" + Guid.NewGuid().ToString("N"));

        public PrinterToolsTests()
        {
            Directory.CreateDirectory(output);
            Printer.Reset();
        }

        public void Dispose()
        {
            Printer.Reset();
            Directory.Delete(output, true);
        }

        /// <summary>Clicks handler, answers its question with OK and returns the message that follows.</summary>
        private string Maintenance(MainWindow window, string handler)
        {
            string message = null;
            // The question titled Maintenance is answered OK, and only inside that answer is a
            // second answer set up to catch the text of the message that follows. The result stays
            // null if no second message arrives.
            MainWindow.AnswerMessage(texts.GetString("Maintenance"), DialogResult.OK, question =>
                MainWindow.AnswerMessage(texts.GetString("Maintenance"), DialogResult.OK, text => message = text));
            window.Click(handler);
            return message;
        }

        [Fact]
        public void ResetPrinterReportsACarriageThatCannotReturnHome()
        {
            Environment.SetEnvironmentVariable("CDPRINTER_STATUS", "0x01");
            Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x04");
            // Error 0x04 must give the printer's cannot-home reason and the window's move-failed
            // line, split by a blank line.
            using (MainWindow window = new MainWindow())
                Assert.Equal(printerTexts.GetString("CarriageCannotHome") + "\n\n" + texts.GetString("CarriageMoveFail"), Maintenance(window, "menuItemFileResetPrinter_Click"));
        }

        [Fact]
        public void CleanPrintHeadMovesTheCarriageAndSaysHowToCleanOrThatThePrinterIsNotConnected()
        {
            using (MainWindow window = new MainWindow())
            {
                // With no variables set, the head cleaning shows its three instruction parts. The
                // same window is then used again once the printer is marked as not connected.
                Assert.Equal(texts.GetString("CleanPrintHeadMsg1") + "\n\n" + texts.GetString("CleanPrintHeadMsg2") + "\n\n" + texts.GetString("CleanPrintHeadMsg3"), Maintenance(window, "menuItemCleanPrintHead_Click"));
                Environment.SetEnvironmentVariable("CDPRINTER_NOT_CONNECTED", "1");
                Assert.Equal(printerTexts.GetString("NotConnected1") + "\n" + printerTexts.GetString("NotConnected2"), Maintenance(window, "menuItemCleanPrintHead_Click"));
            }
        }

        [Fact]
        public void DebugPanelOpensWithItsPasswordAndItsToolsReachThePrinter()
        {
            using (MainWindow window = new MainWindow())
            {
                string message = null;
                // The wrong password is tried first and the right one second, each entered through
                // the login dialog's accept button.
                foreach (string password in new[] { "guess", "DEBUG_PASSWORD_PLACEHOLDER" })
                {
                    MainWindow.AnswerDialog(form => form is frmDebugLogin, delegate(Form login)
                    {
                        ((frmDebugLogin)login).txtDebugPassword.Text = password;
                        login.AcceptButton.PerformClick();
                    });
                    // Only the wrong password gets a message answer; the right one is expected to
                    // open the panel without a message box.
                    if (password == "guess")
                        MainWindow.AnswerMessage("", DialogResult.OK, text => message = text);
                    window.Click("menuItemToolsDebug_Click");
                }
                Assert.Equal("Password Wrong!", message);
                Assert.True(window.Get<GroupBox>("gBDebug").Visible);

                // Firmware 2.5 must appear in the configuration message as release code 205.
                Environment.SetEnvironmentVariable("CDPRINTER_FW", "2.5");
                MainWindow.AnswerMessage("", DialogResult.OK, text => message = text);
                window.Click("btnUSBConfig_Click");
                Assert.Contains("Device Release Code: 205", message);

                Environment.SetEnvironmentVariable("CDPRINTER_OUTPUT", output);
                MainWindow.AnswerMessage("Print Status", DialogResult.OK, text => message = text);
                window.Click("menuItemToolsTestPrint_Click");
                Assert.Equal("Finished Printing!", message);
                // The test print must write four PBM files into the folder.
                Assert.Equal(4, Directory.GetFiles(output, "*.pbm").Length);

                Environment.SetEnvironmentVariable("CDPRINTER_STATUS", "0x01");
                Environment.SetEnvironmentVariable("CDPRINTER_ERROR", "0x20");
                // The sensor form's ribbon label is read before the form is closed from its
                // answer.
                MainWindow.AnswerDialog(form => form is frmTestSensors, delegate(Form sensors)
                {
                    message = sensors.Controls["lblRibbon"].Text;
                    sensors.Close();
                });
                window.Click("btnTestSensors_Click");
                Assert.Equal("Ribbon: run out", message);
            }
        }
    }
}
