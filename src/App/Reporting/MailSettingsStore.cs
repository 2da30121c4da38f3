/*
 * Persists the e-mail notification settings held by the AppSettings singleton to an XML document
 * in the application folder, and reads them back. SaveSettings copies each AppSettings value into
 * a fixed sequence of child elements under one root. LoadSettings reads those children back by
 * position, so the element order written in SaveSettings is the format that LoadSettings depends
 * on. Both methods swallow every exception, so callers get no signal that a save or load failed.
 */
using System;
using System.Xml;
using System.IO;
using ax;
using cg;

namespace App.Reporting
{
    class MailSettingsStore
    {
        /// <summary>
        /// The file sits beside the executable. Despite the .dat extension, its content is the XML
        /// written by SaveSettings.
        /// </summary>
        private static readonly string _DataPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\EmailSendData.dat";
        /// <summary>
        /// Written as the first child element; LoadSettings reads the remaining elements only when
        /// this value is 1.
        /// </summary>
        private static readonly int FILE_VERSION = 1;

        /// <summary>
        /// Verileri kaydeder
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                // Eğer dosya varsa silip tekrar yeniden oluşturuyoruz.
                if (SettingsFileExists())
                    DeleteFile();

                AppSettings emailManager = AppSettings.getInstance();

                XmlDocument doc = new XmlDocument();
                XmlNode parentNode = doc.CreateElement("EmailSend");
                // The root element. Its children must stay in the order Version, IsSendEmail,
                // FromEmail, ToEmail, Interval, Times, because LoadSettings addresses them by
                // index 0 to 5.
                doc.AppendChild(parentNode);

                // Versiyon Node
                XmlNode versionNode = doc.CreateElement("Version");
                versionNode.InnerText = FILE_VERSION.ToString();
                parentNode.AppendChild(versionNode);

                XmlNode isSendEmail = doc.CreateElement("IsSendEmail");
                isSendEmail.InnerText = emailManager.Send.ToString();
                parentNode.AppendChild(isSendEmail);

                XmlElement fromNode = doc.CreateElement("FromEmail");
                fromNode.SetAttribute("FromEmail", emailManager.FromEmail);
                fromNode.SetAttribute("Password", emailManager.FromEncryptPassword);
                // bool.ToString writes True or False, which bool.TryParse in LoadSettings accepts.
                fromNode.SetAttribute("FromDifferentUserNameEnable", emailManager.FromDifferentUserNameEnable.ToString());
                fromNode.SetAttribute("FromDifferentUserName", emailManager.FromDifferentUserName);
                fromNode.SetAttribute("FromSmtpServer", emailManager.FromSmtpServer);
                fromNode.SetAttribute("FromSmtpPort", emailManager.FromSmtpPort.ToString());
                fromNode.SetAttribute("FromSsl", emailManager.FromSsl.ToString());
                parentNode.AppendChild(fromNode);

                XmlElement toNode = doc.CreateElement("ToEmail");
                toNode.SetAttribute("ToEmail", emailManager.ToEmail);
                parentNode.AppendChild(toNode);

                XmlElement intervalNode = doc.CreateElement("Interval");
                intervalNode.SetAttribute("Interval", emailManager.Interval.ToString());
                parentNode.AppendChild(intervalNode);

                XmlNode timesNode = doc.CreateElement("Times");
                // One Time element is written per entry, in list order. An empty list still writes
                // an empty Times element, so child index 5 exists on load.
                foreach (string time in emailManager.Times)
                {
                    XmlElement timeNode = doc.CreateElement("Time");
                    timeNode.SetAttribute("Time", time);
                    timesNode.AppendChild(timeNode);
                }

                parentNode.AppendChild(timesNode);

                doc.Save(_DataPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Daha önceden kaydedilmiş bir veri varsa dosyayı siler
        /// </summary>
        private static void DeleteFile()
        {
            if (SettingsFileExists())
                File.Delete(_DataPath);
        }

        /// <summary>
        /// Kaydedilmiş bilgilerin olduğu dosya mevcutsa true, değilse false döndürür
        /// </summary>
        /// <returns>Eğer dosya mevcut ise true, değilse false.</returns>
        public static bool SettingsFileExists()
        {
            if (File.Exists(_DataPath))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Dosyada kayıtlı verileri okur
        /// </summary>
        public static void LoadSettings()
        {
            try
            {
                AppSettings emailManager = AppSettings.getInstance();

                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // the file.
                doc.XmlResolver = null;
                // If the file is missing or malformed, the exception ends LoadSettings here and
                // AppSettings keeps its current values.
                doc.Load(_DataPath);

                // En üstteki node'u alıyoruz.
                XmlNode parentNode = doc.FirstChild;

                // Versiyon Node
                XmlNode versionNode = parentNode.FirstChild;

                int version = 0;
                // TryParse leaves version at 0 for missing or non-numeric text, so such a file
                // loads nothing beyond this point.
                int.TryParse(versionNode.InnerText, out version);

                // Only version 1 is understood; any other number leaves every AppSettings value
                // untouched.
                if (version == 1)
                {
                    int isSendEmail = 0;
                    // From here, children are read by index 1 to 5 in the order SaveSettings
                    // appends them. A reordered or shortened file throws, and the catch keeps
                    // whatever fields were already assigned.
                    int.TryParse(parentNode.ChildNodes[1].InnerText, out isSendEmail);
                    emailManager.Send = isSendEmail;

                    // Gönderen email düğümü
                    XmlElement fromNode = (XmlElement)parentNode.ChildNodes[2];
                    emailManager.FromEmail = fromNode.GetAttribute("FromEmail");
                    // The stored Password attribute goes through PasswordCipher.Decrypt into
                    // FromPassword; it is the counterpart of the FromEncryptPassword value that
                    // SaveSettings writes.
                    emailManager.FromPassword = PasswordCipher.Decrypt(fromNode.GetAttribute("Password"));
                    bool fromDifferentUserNameEnable = false;
                    // bool.TryParse yields false for a missing or unrecognised attribute, so this
                    // flag and FromSsl both default to off.
                    bool.TryParse(fromNode.GetAttribute("FromDifferentUserNameEnable"), out fromDifferentUserNameEnable);
                    emailManager.FromDifferentUserNameEnable = fromDifferentUserNameEnable;
                    emailManager.FromDifferentUserName = fromNode.GetAttribute("FromDifferentUserName");
                    emailManager.FromSmtpServer = fromNode.GetAttribute("FromSmtpServer");
                    int FromSmtpPort = 25;
                    int.TryParse(fromNode.GetAttribute("FromSmtpPort"), out FromSmtpPort);
                    emailManager.FromSmtpPort = FromSmtpPort;
                    bool ssl = false;
                    bool.TryParse(fromNode.GetAttribute("FromSsl"), out ssl);
                    emailManager.FromSsl = ssl;

                    // Alıcı email düğümü
                    XmlElement toNode = (XmlElement)parentNode.ChildNodes[3];
                    emailManager.ToEmail = toNode.GetAttribute("ToEmail");

                    // Aralık düğümü
                    XmlElement intervalNode = (XmlElement)parentNode.ChildNodes[4];
                    int interval = 0;
                    int.TryParse(intervalNode.GetAttribute("Interval"), out interval);
                    emailManager.Interval = interval;

                    // Cleared first so that a load replaces the list instead of appending to it.
                    emailManager.Times.Clear();
                    XmlNode timesNode = parentNode.ChildNodes[5];
                    foreach (XmlNode timeNode in timesNode)
                    {
                        emailManager.Times.Add(((XmlElement)timeNode).GetAttribute("Time"));
                    }
                }
            }
            catch
            {
            }
        }

    }
}
