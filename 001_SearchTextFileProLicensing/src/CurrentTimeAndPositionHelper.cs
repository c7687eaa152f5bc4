/*
 * Estimates the current time from internet services, falling back to the local clock on any
 * failure. DoTask chains three downloads on one shared WebClient: it finds the public IP address,
 * looks up that IP's coordinates, then asks a time-zone service for the local time at those
 * coordinates. Each step records its result in public fields that the next step reads. A failed
 * step leaves defaults rather than throwing, so the time request still runs.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace SearchTextFilePro.Licensing
{
    public class CurrentTimeAndPositionHelper : SimpleAsyncTask
    {
        #region static users methods

        /// <summary>
        /// Always returns a value: the local clock is used when the task fails, times out or leaves
        /// CurrentInternetTime null.
        /// </summary>
        public static DateTime? GetTimeFromInternet(TimeSpan? requestTimeOut)
        {
            using (var instance = new CurrentTimeAndPositionHelper())
            {
                Exception error;
                if (!TryExecute(instance, out error, requestTimeOut))
                    return DateTime.Now;
                else
                    return instance.CurrentInternetTime ?? DateTime.Now;
            }
        }
        #endregion

        #region properties

        public string IPAddress;
        public bool IsPositionValid;
        public string Latitude;
        public string Longitude;
        public DateTime? CurrentInternetTime;

        #endregion

        #region constructors

        public CurrentTimeAndPositionHelper()
        {
            // One WebClient serves all three requests, which run one after another on the task
            // thread; default credentials are applied to its proxy.
            wc = new WebClient();
            if (CredentialCache.DefaultNetworkCredentials != null)
                wc.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
        }

        #endregion

        protected override void DoTask()
        {
            try
            {
                IsPositionValid = TryGetCurrentPositionFromIP();
                // If the position lookup failed, Latitude and Longitude are still "0", so the time
                // is requested for coordinates 0,0.
                string timeZoneInfoText = wc.DownloadString(string.Format("http://www.earthtools.org/timezone/{0}/{1}", Latitude, Longitude));

                // The greedy Singleline pattern takes the text between the first opening and last
                // closing tag. When nothing matches, the group value is empty, DateTime.Parse
                // throws, and the catch sets the time to null.
                string isoTime = Regex.Match(timeZoneInfoText, @"<isotime>(?<isotime>.*)</isotime>", RegexOptions.Singleline).Groups["isotime"].Value;
                CurrentInternetTime = DateTime.Parse(isoTime);
                // Without a valid position, the parsed time is explicitly marked as Local kind.
                if (!IsPositionValid)
                    CurrentInternetTime = DateTime.SpecifyKind(CurrentInternetTime.Value, DateTimeKind.Local);
            }
            catch
            {
                CurrentInternetTime = null;
            }
        }

        private bool TryGetCurrentPositionFromIP()
        {
            // Set before any lookup, so every failure path leaves usable coordinate strings for
            // the time query.
            Latitude = Longitude = "0";

            if (!TryGetCurrentIPAddress())
                return false;

            try
            {
                // Download the ip info
                string locationInfoText = wc.DownloadString("http://api.hostip.info/?ip=" + IPAddress);

                // Extract the position
                string latLongValue = Regex.Match(locationInfoText, @"<gml:coordinates>(?<coords>.*)</gml:coordinates>", RegexOptions.Singleline).Groups["coords"].Value;

                // The coordinates text is "longitude,latitude", so the parts are swapped when
                // stored. For "12.5,41.9", Longitude is "12.5" and Latitude is "41.9". Text with
                // no comma makes coords[1] throw, and the method returns false.
                string[] coords = latLongValue.Split(new char[] { ',' });
                Latitude = coords[1];
                Longitude = coords[0];

                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool TryGetCurrentIPAddress()
        {
            // Cleared first so that a failed lookup leaves null rather than an earlier address.
            IPAddress = null;
            try
            {
                // Download the ip info
                string ipAddressInfo = wc.DownloadString("http://checkip.dyndns.org/");

                // Extract the IP address
                Match ipInfoMatch = Regex.Match(ipAddressInfo, @"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b", RegexOptions.Singleline);
                // The pattern takes the first four dot-separated runs of one to three digits on
                // the page, without checking that each is at most 255.
                if (ipInfoMatch.Success)
                    IPAddress = ipInfoMatch.Value;

                return ipInfoMatch.Success;
            }
            catch
            {
                return false;
            }
        }

        private readonly WebClient wc;
    }
}
