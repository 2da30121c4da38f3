/*
 * The e-mail report settings of the program, one instance, saved and loaded by MailSettingsStore.
 */
using System.Collections.Generic;
using cg;

namespace ax
{
    /// <summary>
    /// One shared instance, returned by getInstance, holds all settings, so a change made through
    /// it is seen by every caller.
    /// </summary>
    class AppSettings
    {
        private static readonly AppSettings instance = new AppSettings();
        /// <summary>
        /// Times returns this same list, so callers edit it in place.
        /// </summary>
        private readonly List<string> times = new List<string>();
        private string fromPassword;

        public static AppSettings getInstance()
        {
            return instance;
        }

        public int Send;
        public string FromEmail;
        public string FromDifferentUserName;
        public string FromSmtpServer;
        public string ToEmail;
        public bool FromDifferentUserNameEnable;
        public bool FromSsl;
        public int FromSmtpPort;
        public int Interval;

        public string FromPassword
        {
            get { return fromPassword; }
            set { fromPassword = value; }
        }

        public string FromEncryptPassword
        {
            // Encrypted again from the current password on each read. A null password is encrypted
            // as empty text, so this never returns null.
            get { return PasswordCipher.Encrypt(fromPassword); }
        }

        public List<string> Times
        {
            get { return times; }
        }
    }
}
