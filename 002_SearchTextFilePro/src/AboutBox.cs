/*
 * Fills the About dialog with the product name, the version and the license state, and exposes the
 * same texts as statics for use elsewhere. The product name and version are read from the
 * executing assembly. The license text comes from LicenseVerifier, tested in order: registered,
 * then expired, then the trial days left.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// The About dialog; its statics also give the version and license texts of the main form.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            this.Text = UIHelpers.NormalizeCaption(AboutBoxStrings.strInformationAbout);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format(AboutBoxStrings.strExtendedVersionInfo, AssemblyVersion);
            this.labelLicensingInfo.Text = LicensingInfo;
        }

        #region Assembly Attribute Accessors

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // With no product attribute the result is an empty string, not an exception.
                return attributes.Length == 0 ? String.Empty : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        private static string AssemblyVersion
        {
            // Gives all four version parts, for example 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        #endregion

        public static string VersionInfo
        {
            get { return String.Format(AboutBoxStrings.strVersionInfo, AssemblyVersion); }
        }

        public static string LicensingInfo
        {
            get
            {
                if (LicenseVerifier.IsProductRegistered)
                {
                    return AboutBoxStrings.strRegisterdTo + " " + LicenseVerifier.LicenseeEmail;
                }

                // Expiry is checked first: the days left still count 1 during the first day after it.
                if (LicenseVerifier.IsLicenseExpired)
                {
                    return AboutBoxStrings.strLicenseExpired;
                }

                // This is reached only for an unregistered trial that has not expired.
                int daysLeft = LicenseVerifier.LicenseDurationDaysLeft.Value;
                // For example, 5 days left gives the evaluation text followed by the formatted
                // "days left" text in brackets, while 1 day or fewer uses the one-day text.
                return String.Format("{0} ({1})",
                    AboutBoxStrings.strEvaluationVersion,
                    daysLeft > 1 ? String.Format(AboutBoxStrings.strDaysLeft, daysLeft) : AboutBoxStrings.strOneDayLeft
                );
            }
        }
    }
}
