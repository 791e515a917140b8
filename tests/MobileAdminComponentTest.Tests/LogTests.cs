/*
 * Tests the Log4Net logger reached through Singleton.GetObject, and the download button that
 * copies the log file beside the test binaries to a name chosen in a save dialog. ReadLog opens
 * that file with FileShare.ReadWrite so it can read it while the logger still holds it open.
 * Download answers the button's dialogs through ClickAnswering: first the save dialog, then one
 * more if given.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MobileAdminComponentTest.Log4Net;
using Xunit;

namespace MobileAdminComponentTest.Tests
{
    public class LogTests
    {
        private static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log4Net_MobileAdminComponentTest.log");

        private static string ReadLog()
        {
            using (var reader = new StreamReader(new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void FatalWritesItsFieldsToTheLogFile()
        {
            // The Guid makes the message unique, so a line left in the shared log by an earlier
            // run cannot satisfy the assertion.
            string error = "failed " + Guid.NewGuid();

            Singleton.GetObject(typeof(LogTests)).Fatal("ProjectA", "MethodB", error);

            Assert.Contains(" - ProjectName: ProjectA - MethodName: MethodB - ErrorMessage: " + error, ReadLog());
        }

        /// <summary>
        /// Answers the save dialog with a name in the installation folder and returns that name.
        /// </summary>
        private static string Download(Form form, string folder, Action<Form> answerFollowing = null)
        {
            string chosen = Path.Combine(folder, "saved");
            form.ClickAnswering("btnDownloadNet4Log", dialog =>
            {
                // The combo box is found by the default name it shows. Replacing that name with a
                // full path puts the copy in the installation folder, where it appears as that
                // path plus .log.
                dialog.Controls.OfType<ComboBox>().Single(box => box.Text == "Log4Net_MobileAdminComponentTest").Text = chosen;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
            }, answerFollowing);
            return chosen;
        }

        [Fact]
        public void DownloadCopiesTheLogToTheChosenName()
        {
            using (var installation = new Installation())
            {
                var form = installation.Open();
                Singleton.GetObject(typeof(LogTests)).Fatal("before download");

                string chosen = Download(form, installation.Folder);

                Assert.Equal(ReadLog(), File.ReadAllText(chosen + ".log"));
            }
        }

        [Fact]
        public void DownloadWithoutALogSaysSo()
        {
            using (var installation = new Installation())
            {
                var form = installation.Open();
                string message = null;
                // With the log moved aside there is no file to copy. The finally block puts it
                // back even when an assertion fails, because other tests read the same file.
                File.Move(LogFile, LogFile + ".aside");
                try
                {
                    string chosen = Download(form, installation.Folder, box =>
                    {
                        // The second dialog's text is taken from whichever of its private string
                        // fields mentions log file. The dialog is then closed so that the click
                        // can return.
                        message = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(field => field.GetValue(box)).OfType<string>().FirstOrDefault(text => text.Contains("log file"));
                        box.Close();
                    });
                    Assert.False(File.Exists(chosen + ".log"));
                }
                finally
                {
                    File.Move(LogFile + ".aside", LogFile);
                }
                Assert.Equal("No Log4Net_MobileAdminComponentTest.log file is available.", message);
            }
        }
    }
}
