using System.IO;
using App.Reporting;
using ax;
using Xunit;

namespace Seldazo_PC.Tests
{
    // MailSettingsStore keeps its file beside the executable with a Windows path; the tests run
    // with MONO_IOMAP=all so that it lands there under Mono.
    public class MailSettingsStoreTests
    {
        private static string DataPath
        {
            get { return Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "EmailSendData.dat"); }
        }

        [Fact]
        public void SavedSettingsLoadBackAndBadFilesChangeNothing()
        {
            AppSettings settings = AppSettings.getInstance();
            settings.Send = 1;
            settings.FromEmail = "from@example.org";
            settings.FromPassword = "secret";
            settings.FromSmtpServer = "smtp.example.org";
            settings.FromSmtpPort = 587;
            settings.FromSsl = true;
            settings.ToEmail = "to@example.org";
            settings.Interval = 15;
            settings.Times.Clear();
            settings.Times.Add("08:00");
            settings.Times.Add("17:30");
            MailSettingsStore.SaveSettings();
            Assert.True(MailSettingsStore.SettingsFileExists());
            Assert.DoesNotContain("secret", File.ReadAllText(DataPath));

            settings.Send = 0;
            settings.FromPassword = "other";
            settings.FromSmtpPort = 25;
            settings.Times.Clear();
            MailSettingsStore.LoadSettings();
            Assert.Equal(1, settings.Send);
            Assert.Equal("secret", settings.FromPassword);
            Assert.Equal(587, settings.FromSmtpPort);
            Assert.True(settings.FromSsl);
            Assert.Equal(new[] { "08:00", "17:30" }, settings.Times);

            // Version 2 is not understood, and an unreadable file throws inside the load: both
            // leave every setting as it was.
            foreach (string content in new[] { "<EmailSend><Version>2</Version><IsSendEmail>0</IsSendEmail></EmailSend>", "not xml" })
            {
                File.WriteAllText(DataPath, content);
                MailSettingsStore.LoadSettings();
                Assert.Equal(1, settings.Send);
                Assert.Equal(2, settings.Times.Count);
            }
            File.Delete(DataPath);
        }
    }
}
