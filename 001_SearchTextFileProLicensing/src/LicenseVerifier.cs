/*
 * Keeps process-wide trial and registration state in static fields that properties fill lazily on
 * first read. The installation date lives in a hidden file under local application data, and the
 * license in machine-scoped isolated storage. Both are two-line files: a format version, then
 * encrypted text. Now is computed once and cached, so every expiry calculation in a run uses the
 * same instant. Loading the license sets the cached fields before it checks them, so it may throw
 * for a corrupt, expired or mismatched license. Web service calls go through
 * CreateLicensingWSProxy.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml;
using SearchTextFilePro.Licensing.WebSiteServices;

namespace SearchTextFilePro.Licensing
{
    public static class LicenseVerifier
    {
	    /// <summary>
	    /// Used for writing and reading both the license file and the installation-date file.
	    /// </summary>
	    private static Encoding FileEncoding = Encoding.UTF8;

        private const bool StoreInstallationDateFileNameInIsolatedStorage = false;

        private static string _productName = "Search Text File PRO";
        private static string _productVersion = "1.0";
        
        #region Data time settings
        /// <summary>
        /// Filled on the first read of Now and kept until SetGetCurrentTimeFromInternet clears it.
        /// </summary>
        private static DateTime? _now = null;
        private static DateTime? _installationDate = null;
        private static bool _getCurrentTimeFromInternet = false;
        /// <summary>
        /// Null means TryExecute waits without limit for the internet time.
        /// </summary>
        private static int? _getTimeFromInternetTimeoutSeconds = 5;

        public static bool GetCurrentTimeFromInternet { get { return _getCurrentTimeFromInternet; } }

        /// <summary>
        /// Clearing both caches makes the next Now read fetch internet time. The next
        /// IsProductRegistered read then reloads the license, so its expiry is checked against that
        /// time.
        /// </summary>
        public static void SetGetCurrentTimeFromInternet(int? getTimeFromInternetTimeoutSeconds)
        {
            _getTimeFromInternetTimeoutSeconds = getTimeFromInternetTimeoutSeconds;
            _getCurrentTimeFromInternet = true;
            _now = null;
            _registrationChecked = false; // must reload the license (expiration date) from the disk next time
        }

        public static DateTime Now
        {
            get
            {
                if (!_now.HasValue)
                {
                    if (!_getCurrentTimeFromInternet)
                        _now = DateTime.Now;
                    else
                    {
                        TimeSpan? timeOut =
                            _getTimeFromInternetTimeoutSeconds.HasValue
                                ? TimeSpan.FromSeconds(_getTimeFromInternetTimeoutSeconds.Value)
                                : (TimeSpan?)null;
                        // GetTimeFromInternet falls back to the local clock, so _now always has a
                        // value after this branch.
                        _now = CurrentTimeAndPositionHelper.GetTimeFromInternet(timeOut);
                    }
                }

                // Cleared on every read; because _now stays cached, the internet is queried at
                // most once per SetGetCurrentTimeFromInternet call.
                _getCurrentTimeFromInternet = false;

                return _now.Value;
            }
        }

        #endregion

        #region Installation date

        public static DateTime InstallationDate
        {
            get
            {
                // The first read starts the trial: it loads the stored date or, if there is no
                // file, records Now and writes the file. Decryption, parse and header errors
                // propagate from here.
                if (!_installationDate.HasValue)
                {
                    if (InstallationDateFileNameExists())
                        LoadInstallationDate();
                    else
                        PersistsNowAsInstallationDate();
                }
                return _installationDate.Value;
            }
        }

        #endregion

        #region IsProductRegistered

        public static bool IsProductRegistered
        {
            get
            {
                // Resets the cached fields first, so a missing license file leaves the product
                // unregistered.
                if (!_registrationChecked)
                {
                    _licenseeEmail = null;
		            _licensedVersion = null;
	                _licenseRegistrationDate = null;
		            _licenseExpirationDate = null;

                    // Exceptions from LoadLicenseFileName reach whoever read this property. An
                    // unknown header throws before _registrationChecked is set, so the next read
                    // tries again.
                    if (IsolatedStorageHelper.Exists(LicenseFileName, LicenseFileNameStore))
                        LoadLicenseFileName();
                    else
                        _registrationChecked = true;
                }
                // Registered means a licensee email was parsed. After an expired or
                // version-mismatch exception, the email stays set and the check is marked done, so
                // later reads return true without throwing.
                return _licenseeEmail != null;
            }
        }
        private static bool _registrationChecked;

        #endregion

        #region Product and license data

        public static string ProductName { get { return _productName; } }
        public static string ProductVersion { get { return _productVersion; } }
        public static string LicenseeEmail { get { return _licenseeEmail; } }
        public static string LicensedVersion { get { return _licensedVersion; } }
        private static string _licenseeEmail;
        private static string _licensedVersion;

        public static DateTime? LicenseRegistrationDate { get { return _licenseRegistrationDate; } }

        /// <summary>
        /// Unregistered means InstallationDate plus TrialPeriodDuration days. Registered means the
        /// stored expiration, which is null for licenses written by TryRegister.
        /// </summary>
        public static DateTime? ExpirationDate
        {
            get 
            {
                if (!IsProductRegistered)
                    return InstallationDate.AddDays(TrialPeriodDuration);
                else
                    return _licenseExpirationDate;
            }
        }
        private static DateTime? _licenseRegistrationDate;
        private static DateTime? _licenseExpirationDate;

        /// <summary>
        /// For an expiration 10.25 days after Now, the days are truncated to 10 and the result is
        /// 11; a null expiration gives null.
        /// </summary>
        public static int? LicenseDurationDaysLeft
        {
            get
            {
                // the +1 is to include today
                return
                    ExpirationDate != null
                        ? (int)Math.Truncate(ExpirationDate.Value.Subtract(Now).TotalDays) + 1
                        : (int?)null;
            }
        }

        public static bool IsLicenseExpired 
        { 
            get 
            {
                // A null expiration never expires; the comparison uses the cached Now.
                return ExpirationDate != null && Now > ExpirationDate;
            } 
        }

        #endregion

        #region License OPs

        /// <summary>
        /// Writes the license with the current product version, Now as the registration date and no
        /// expiration. It then reloads the file, so the cached fields reflect what was written. Any
        /// failure, including one raised by the reload, is returned in exception.
        /// </summary>
        public static bool TryRegister(string licenseeEmail, out Exception exception)
        {
            try
            {
                using (var sw = IsolatedStorageHelper.CreateStreamWriter(LicenseFileName, FileEncoding, LicenseFileNameStore))
                {
                    // The header, line 1 of the file,
                    // indicates the version of this format 
                    // line 1: the version of the formatting of the file
                    sw.WriteLine(FilesFormatVersion);

                    // persist the data in XML format
                    string licenseData = FormatLicenseDataAsXml(licenseeEmail, _productVersion, Now, null);

                    // Encrypt the XML data
                    string encryptedLicenseData = CryptoHelper.EncryptText(licenseData);

                    // line 2: the encrypted license data
                    sw.WriteLine(encryptedLicenseData);
                    sw.Close();
                }

                // Runs after the writer has been disposed, so the file is complete when it is read
                // back.
                LoadLicenseFileName();

                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        /// <summary>
        /// Must match the case "1" branch in both loaders, or files written here are rejected on
        /// the next load.
        /// </summary>
        private const string FilesFormatVersion = "1";

        public static bool TryUnRegister(out Exception unRegistrationFailedException)
        {
            try
            {
                // Only the isolated storage failure is wrapped; any other exception is caught
                // below and returned as it is.
                if (!IsolatedStorageHelper.TryDeleteFile(LicenseFileName, LicenseFileNameStore))
                {
                    unRegistrationFailedException = new IsolatedStorageFileNotDeletedException();
                    return false;
                }

                unRegistrationFailedException = null;
                // The cached license fields are not cleared here; the next IsProductRegistered
                // read resets them and finds no file.
                _registrationChecked = false;
                return true;
            }
            catch (Exception ex)
            {
                unRegistrationFailedException = ex;
                return false;
            }
        }

        /// <summary>
        /// Builds a license root element with four child elements. A null expiration is written as
        /// an empty element, which TryParseXmlLicenseData reads back as no expiration.
        /// </summary>
        private static string FormatLicenseDataAsXml(string licenseeEmail, string version, DateTime registrationDate, DateTime? expirationDate)
        {
            var stringBuilder = new StringBuilder();
            var writer = new XmlTextWriter(new StringWriter(stringBuilder));
            writer.WriteStartDocument();
            writer.WriteStartElement(XmlLicenseRootElementName);

            writer.WriteElementString(XmlLicenseeEmailElementName, licenseeEmail);
            writer.WriteElementString(XmlLicensedVersionElementName, version);

            writer.WriteElementString(XmlRegistrationDateElementName, registrationDate.ToString(DateFormat));
            writer.WriteElementString(XmlExpirationDateElementName, expirationDate != null ? expirationDate.Value.ToString(DateFormat) : string.Empty);

            writer.WriteEndElement();
            writer.Close();
            return stringBuilder.ToString();
        }
        private const string XmlLicenseRootElementName = "license";
        private const string XmlLicenseeEmailElementName = "licenseeEmail";
        private const string XmlLicensedVersionElementName = "licensedVersion";
        private const string XmlRegistrationDateElementName = "registrationDate";
        private const string XmlExpirationDateElementName = "expirationDate";

        /// <summary>
        /// Looks up each element anywhere in the document. A missing element makes SelectSingleNode
        /// return null, so reading InnerText throws and the method returns false. Out values
        /// assigned before the failure keep their values.
        /// </summary>
        private static bool TryParseXmlLicenseData(string xml, out string licenseeEmail, out string licensedVersion, out DateTime? registrationDate, out DateTime? expirationDate, out Exception error)
        {
            licenseeEmail = licensedVersion = null;
            registrationDate = expirationDate = null;
            error = null;
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                licenseeEmail = xmlDoc.SelectSingleNode("//" + XmlLicenseeEmailElementName).InnerText;
                licensedVersion = xmlDoc.SelectSingleNode("//" + XmlLicensedVersionElementName).InnerText;

                // The quoted separators in DateFormat keep the expected text fixed regardless of
                // the current culture.
                registrationDate = DateTime.ParseExact(xmlDoc.SelectSingleNode("//" + XmlRegistrationDateElementName).InnerText, DateFormat, null);
                var expirationDateInnerText = xmlDoc.SelectSingleNode("//" + XmlExpirationDateElementName).InnerText;
                if (!string.IsNullOrWhiteSpace(expirationDateInnerText))
                    expirationDate = DateTime.ParseExact(expirationDateInnerText, DateFormat, null);

                return true;
            }
            catch (Exception ex)
            {
                error = ex;
                return false;
            }
        }

        /// <summary>
        /// Second precision with literal separators and no time-zone offset, so stored times
        /// round-trip without their DateTimeKind.
        /// </summary>
        private const string DateFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss";

        /// <summary>
        /// Reads the header and decrypts line two, then parses. It checks for corruption, then
        /// expiry, then version, and throws at the first failure.
        /// </summary>
        private static void LoadLicenseFileName()
        {
            string licenseData, encryptedLicenseData;
            using (var sr = IsolatedStorageHelper.CreateStreamReader(LicenseFileName, FileEncoding, LicenseFileNameStore))
            {
                // line 1: the version of the formatting of the file
                switch (sr.ReadLine())
                {
                    case "1": // the file format version
                        // line 2: the encrypted license data
                        encryptedLicenseData = sr.ReadLine();

                        // decrypt the license data
                        licenseData = CryptoHelper.DecryptText(encryptedLicenseData);
                        break;
                    default:
                        throw new LicenseNotValidForThisVersionException();
                }
            }

            // Must be set before IsLicenseExpired, whose ExpirationDate read calls
            // IsProductRegistered; otherwise that property would call this loader again and
            // recurse without end.
            _registrationChecked = true;

            Exception error;
            if (!TryParseXmlLicenseData(licenseData, out _licenseeEmail, out _licensedVersion, out _licenseRegistrationDate, out _licenseExpirationDate, out error))
                throw new LicenseCorruptedException(error);

            if (IsLicenseExpired)
                throw new LicenseExpiredException(_licenseeEmail == null);

            if (!AreCompatible(_productVersion, _licensedVersion))
                throw new LicenseNotValidForThisVersionException();
        }
        private const string InstallationDateFileName = "id.bin";
        const  IsolatedStorageHelper.Store InstallationDateFileNameStore = IsolatedStorageHelper.Store.Machine;

        /// <summary>
        /// Trial length in days, added to InstallationDate when no license is registered.
        /// </summary>
        const int TrialPeriodDuration = 30;

        private const string LicenseFileName = "lf.bin";
        const IsolatedStorageHelper.Store LicenseFileNameStore = IsolatedStorageHelper.Store.Machine;

        /// <summary>
        /// string.Equals is ordinal and case-sensitive, so "1.0" and "1.00" are treated as
        /// different versions.
        /// </summary>
        private static bool AreCompatible(string currentProductVersion, string licensedVersion)
        {
            // the licensed product must be exactly the same version as the installed one
            return currentProductVersion.Equals(licensedVersion);
        }

        #endregion

        #region Installation Date

        /// <summary>
        /// Every existence check, read and write goes through this path: the product-name folder
        /// under local application data, which is created here when absent.
        /// </summary>
        private static string GetInstallationDateFullFileName()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            folder = Path.Combine(folder, _productName);
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return Path.Combine(folder, InstallationDateFileName);
        }

        private static bool InstallationDateFileNameExists()
        {
            return File.Exists(GetInstallationDateFullFileName());
        }

        private static StreamWriter GetInstallationDateFileNameStreamWriter()
        {
            return new StreamWriter(GetInstallationDateFullFileName(), false, FileEncoding);
        }

        private static StreamReader GetInstallationDateFileNameStreamReader()
        {
            return new StreamReader(GetInstallationDateFullFileName(), FileEncoding);
        }

        private static void PersistsNowAsInstallationDate()
        {
            // Cached before writing, so if the write throws, later reads still get this date while
            // the exception reaches the caller.
            _installationDate = Now;

            using (var sw = GetInstallationDateFileNameStreamWriter())
            {
                // line 1: the version of the formatting of the file
                sw.WriteLine(FilesFormatVersion);

                // persist the date in ISO 8601 format
                string installationDateStr = _installationDate.Value.ToString(DateFormat);

                // Encrypt the date
                string encryptedInstallationDateStr = CryptoHelper.EncryptText(installationDateStr);

                // line 2: the encrypted installation date
                sw.WriteLine(encryptedInstallationDateStr);
                sw.Close();
            }

            // Hide the installation date file
            var fileInfo = new FileInfo(GetInstallationDateFullFileName());
            // Applied only after the writer is closed, adding the Hidden and System attributes to
            // any attributes already set.
            fileInfo.Attributes |= FileAttributes.Hidden | FileAttributes.System;
        }

        private static void LoadInstallationDate()
        {
            using (var sr = GetInstallationDateFileNameStreamReader())
            {
                // line 1: the version of the formatting of the file
                switch (sr.ReadLine())
                {
                    case "1": // the file format version
                        // line 2: the encrypted installation date
                        var encryptedInstallationDateStr = sr.ReadLine();

                        // decrypt the installation date
                        var installationDateStr = CryptoHelper.DecryptText(encryptedInstallationDateStr);
                        // A malformed decrypted string makes ParseExact throw, and the error
                        // propagates from InstallationDate.
                        _installationDate = DateTime.ParseExact(installationDateStr, DateFormat, null);
                        break;
                    default:
                        throw new LicenseNotValidForThisVersionException();
                }
            }
        }

        #endregion

        #region LicensingWS access methods

        public static bool TryLogRegistration(string licensingWSEndpoint, string licenseeEmail, string registrationKey, out string registrationFailureReason)
        {
            // Each of the four values is encrypted separately before the call; the service fills
            // the failure reason.
            return CreateLicensingWSProxy(licensingWSEndpoint).TryLogRegistration(
                CryptoHelper.EncryptText(licenseeEmail),
                CryptoHelper.EncryptText(registrationKey),
                CryptoHelper.EncryptText(_productName),
                CryptoHelper.EncryptText(_productVersion), out registrationFailureReason);
        }

        public static bool IsNewVersionAvailable(string licensingWSEndpoint, out string newVersion, out string newVersionDownloadUrl, out string newVersionDownloadUrl64Bit)
        {
            // Sends the product name and version unencrypted, along with a fixed platform label
            // and the OS description.
            return CreateLicensingWSProxy(licensingWSEndpoint).IsNewVersionAvailable(
                    ProductName,
                    ProductVersion,
                    "Windows",
                    GetCurrentOsVersion(),
                    out newVersion,
                    out newVersionDownloadUrl,
                    out newVersionDownloadUrl64Bit);
        }

        private static string GetCurrentOsVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            // Joins the platform, major.minor version and service pack text with spaces.
            return string.Format("{0} {1}.{2} {3}", os.Platform, os.Version.Major, os.Version.Minor, os.ServicePack);
        }

        public static LicensingWS CreateLicensingWSProxy(string licensingWSEndpoint)
        {
            // The proxy targets the given endpoint and authenticates with the process's default
            // network credentials.
            return new LicensingWS
                       {
                                Url = licensingWSEndpoint, 
                                Credentials = CredentialCache.DefaultNetworkCredentials != null ? CredentialCache.DefaultNetworkCredentials : null
                       };
        }

        private static string GetMacAddress()
        {
            // Picks the first interface whose status is Up; with none, the result is an empty
            // string. PhysicalAddress.ToString gives hex digits without separators.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up).FirstOrDefault();
            if (nic == null)
                return string.Empty;

            return nic.GetPhysicalAddress().ToString();
        }
        #endregion
    }
}
