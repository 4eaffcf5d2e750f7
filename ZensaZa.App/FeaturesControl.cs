/*
 * Determines the edition (Trial, Standard or Professional) through a registration check and stores
 * it in one shared static field. Most limit and export-permission members switch on that field.
 * The check upper-cases the user name and appends an edition and major-version suffix, hashes that
 * with SHA-1, and maps each hash byte to a character. It then compares the result with the stored
 * user ID after reversing the order of its dash-separated groups. Until a VerifyRegistration
 * overload runs, the field holds its default value, Trial, so callers get trial limits.
 */
using System;
using System.Text;
using System.Reflection;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    internal static class FeaturesControl
    {
        private const int MAX_PRO_IMPORT_CAPACITY = int.MaxValue;
        private const int MAX_STD_IMPORT_CAPACITY = int.MaxValue;
        private const int MAX_TRIAL_IMPORT_CAPACITY = 250;

        private const int MAX_PRO_EXPORT_PIXELS = 32 * 1024;
        private const int MAX_STD_EXPORT_PIXELS = 16 * 1024;
        private const int MAX_TRIAL_EXPORT_PIXELS = 8 * 1024;

        private const int MAX_PRO_SECTIONS = 256;
        private const int MAX_STD_SECTIONS = 96;
        private const int MAX_TRIAL_SECTIONS = 64;

        private const int MAX_STD_SECTION_PIXELS = 600;
        private const int MAX_TRIAL_SECTION_PIXELS = 240;
        private const int MAX_TRIAL_SECTIONS_EXPORT = 32;

        private const int MAX_TRIAL_CACHE_SIZE = 3500;
        private const int MAX_STD_CACHE_SIZE = int.MaxValue;    // no limit
        private const int MAX_PRO_CACHE_SIZE = int.MaxValue;    // no limit

        enum RegClass
        {
            Trial = 0,
            Standard = 1,
            Professional = 2
        }

        /// <summary>
        /// The default enum value 0 is Trial, so every restriction reads as trial until one of the
        /// public VerifyRegistration overloads assigns this field.
        /// </summary>
        static RegClass regClass;

        internal static bool RegisterdUser
        {
            get { return regClass != RegClass.Trial; }
        }

        internal static string EditionName
        {
            get
            {
                switch (regClass)
                {
                    case RegClass.Standard: return Resources.cap_StandardEdition;
                    case RegClass.Professional: return Resources.cap_ProfessionalEdition;
                    default: case RegClass.Trial: return Resources.cap_TrialEdition;
                }
            }
        }

        #region Verify Registration

        /// <summary>
        /// Reads the saved credentials and tries four suffixes in order, keeping the first match
        /// and falling back to Trial. For major version 2 it tries "Pro.2.X", "Pro.1.X", "Std.2.X",
        /// then "Std.1.X", so a Professional match always wins over a Standard one.
        /// </summary>
        internal static void VerifyRegistration()
        {
            // for now all passes will be this App's Major Version number
            // eg. Pro.2.X, Std.2.X, no distinction between 32-bit/64-bit versions
            int ver = Assembly.GetExecutingAssembly().GetName().Version.Major;
            string userId = Settings.Default.UserID;
            string userName = Settings.Default.UserName;

            if (VerifyRegistration(userId, userName, "", string.Format("Pro.{0}.X", ver)))
            {
                regClass = RegClass.Professional;
            }
            else if (VerifyRegistration(userId, userName, "", string.Format("Pro.{0}.X",ver-1)))
            {
                // some users will still have the v1 version.  Assume that they are Professional users
                regClass = RegClass.Professional;
            }
            else if (VerifyRegistration(userId, userName, "", string.Format("Std.{0}.X",ver)))
            {
                regClass = RegClass.Standard;
            }
            else if (VerifyRegistration(userId, userName, "", string.Format("Std.{0}.X", ver - 1)))
            {
                // some users will still have the v1 version.  Assume that they are Standard users
                regClass = RegClass.Standard;
            }
            else
            {
                regClass = RegClass.Trial;
            }
        }

        /// <summary>
        /// Checks the supplied credentials without reading the settings and tries only the current
        /// major version, Pro then Std. A failed check still overwrites the edition with Trial.
        /// </summary>
        internal static void VerifyRegistration(string userId, string userName)
        {
            // for now all passes will be this App's Major Version number
            // eg. Pro.2.X, Std.2.X, no distinction between 32-bit/64-bit versions
            int ver = Assembly.GetExecutingAssembly().GetName().Version.Major;

            if (VerifyRegistration(userId, userName, "", string.Format("Pro.{0}.X", ver)))
            {
                regClass = RegClass.Professional;
            }
            else if (VerifyRegistration(userId, userName, "", string.Format("Std.{0}.X", ver)))
            {
                regClass = RegClass.Standard;
            }
            else
            {
                regClass = RegClass.Trial;
            }
        }

        /// <summary>
        /// Both callers pass an empty prefix. Any exception returns false, so malformed input
        /// yields "not registered" rather than an error. For example, a user ID with fewer than
        /// five dash-separated groups makes ss[4] throw, and the catch turns that into false.
        /// </summary>
        private static bool VerifyRegistration(string userId, string userName, string prefix, string Suffix)
        {
            try
            {
                if (String.IsNullOrEmpty(userId) || String.IsNullOrEmpty(userName))
                {
                    return false;
                }

                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] data = ascii.GetBytes((prefix + userName + Suffix).ToUpper());
                System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();

                byte[] SHAdata = sha1.ComputeHash(data);

                byte segment;
                string newUserID = "";
                for (int i = 0; i < SHAdata.Length; i++)
                {
                    // SHA-1 yields 20 bytes, so the expected ID is 20 characters long. Each byte
                    // modulo 35 gives an index from 0 to 34 into Program.chars; for example, byte
                    // 200 gives 200 % 35 = 25.
                    segment = (byte) (SHAdata[i] % 35);
                    newUserID += Program.chars[segment];
                }

                string[] ss = userId.Split('-');
                // The first five groups are joined in reverse order with the dashes removed, so
                // "A-B-C-D-E" becomes "EDCBA" and any groups past the fifth are ignored. The
                // comparison that follows is ordinal and case-sensitive.
                userId = ss[4] + ss[3] + ss[2] + ss[1] + ss[0];
                return (userId == newUserID);
            }
            catch
            {
                return false;
            }

        }

        #endregion

        #region Restrictions to Free, Standard and Pro Versions

        /// <summary>
        /// Returns the trial export limit regardless of the current edition.
        /// </summary>
        internal static int MaxTrialExportSections
        {
            get { return MAX_TRIAL_SECTIONS_EXPORT; }
        }

        /// <summary>
        /// Only Trial is capped, at 250; the other editions return int.MaxValue.
        /// </summary>
        internal static int ImportCapacity
        {
            get
            {
                switch (regClass)
                {
                    case RegClass.Professional: return MAX_PRO_IMPORT_CAPACITY;
                    case RegClass.Standard: return MAX_STD_IMPORT_CAPACITY;
                    default: // Trial
                    case RegClass.Trial: return MAX_TRIAL_IMPORT_CAPACITY;
                }
            }
        }

        /// <summary>
        /// The result is factor times the edition's export pixel budget divided by the section
        /// count, using integer division before the multiply. Standard and Trial are also capped at
        /// factor times a per-section pixel limit. For Standard with factor 1, 40 sections give
        /// 16384/40 = 409, which is kept. 20 sections give 819, which is capped to 600. Sections
        /// equal to 0 throws DivideByZeroException.
        /// </summary>
        internal static int MaxSectionSize(int Sections, float factor)
        {
            int MaxSize;

            switch (regClass)
            {
                case RegClass.Professional:
                    return (int)(factor * (MAX_PRO_EXPORT_PIXELS / Sections));
                case RegClass.Standard:
                    MaxSize = (int)(factor * (MAX_STD_EXPORT_PIXELS / Sections));
                    return (MaxSize <= (int)(factor * MAX_STD_SECTION_PIXELS)) ? MaxSize : (int)(factor * MAX_STD_SECTION_PIXELS);
                default: // Trial
                case RegClass.Trial:
                    MaxSize = (int)(factor * (MAX_TRIAL_EXPORT_PIXELS / Sections));
                    return (MaxSize <= (int)(factor * MAX_TRIAL_SECTION_PIXELS)) ? MaxSize : (int)(factor * MAX_TRIAL_SECTION_PIXELS);
            }
        }

        internal static int MaxSections
        {
            get
            {
                switch (regClass)
                {
                    case RegClass.Professional: return MAX_PRO_SECTIONS;
                    case RegClass.Standard: return MAX_STD_SECTIONS;
                    default: // trial
                    case RegClass.Trial: return MAX_TRIAL_SECTIONS;
                }
            }
        }

        internal static int MaxCacheSize
        {
            get
            {
                switch (regClass)
                {
                    case RegClass.Professional: return MAX_PRO_CACHE_SIZE;
                    case RegClass.Standard: return MAX_STD_CACHE_SIZE;
                    default: // trial
                    case RegClass.Trial: return MAX_TRIAL_CACHE_SIZE;
                }
            }
        }

        internal static bool HtmlExport
        {
            get { return regClass != RegClass.Trial; }
        }

        /// <summary>
        /// Stricter than HtmlExport: only Professional may export XML, whereas HtmlExport allows
        /// any registered edition.
        /// </summary>
        internal static bool XmlExport
        {
            get { return regClass == RegClass.Professional; }
        }

        /// <summary>
        /// Registered editions always pass. Trial passes only when the section count is at most 32.
        /// DeepZoomExport applies the same rule.
        /// </summary>
        internal static bool JpegExport(int setions)
        {
            return regClass != RegClass.Trial || setions <= MAX_TRIAL_SECTIONS_EXPORT;
        }

        internal static bool DeepZoomExport(int setions)
        {
            return regClass != RegClass.Trial || setions <= MAX_TRIAL_SECTIONS_EXPORT;
        }

        #endregion
    }
}
