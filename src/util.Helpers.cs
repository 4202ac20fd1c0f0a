using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Interop.QBFC14;

namespace TalmeVel
{
    public partial class util
    {
        #region Utility functions

        /// <summary>
        /// s cut to max characters, "" for null (QuickBooks field limits)
        /// </summary>
        public static string Truncate(int max, string s)
        {
            if (s == null)
                return "";
            if (s.Length > max)
                return s.Substring(0, max);
            return s;
        }

        /// <summary>
        /// separator + s when s is not blank, else ""
        /// </summary>
        public static string PrefixIfNotBlank(string separator, string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return "";
            return separator + s;
        }

        /// <summary>
        /// Value of a QuickBooks string field, "" when it's null or not set
        /// </summary>
        public static string ProcessQBString(IQBStringType s)
        {
            if (s == null || !s.IsSet())
                return "";
            return s.GetValue();
        }

        /// <summary>
        /// Copy one QuickBooks address over another
        /// </summary>
        public static void CopyAddress(IAddress from, IAddress to)
        {
            to.Addr1.SetValue(ProcessQBString(from.Addr1));
            to.Addr2.SetValue(ProcessQBString(from.Addr2));
            to.Addr3.SetValue(ProcessQBString(from.Addr3));
            if (QVersion > 1.1)
                to.Addr4.SetValue(ProcessQBString(from.Addr4));
            to.City.SetValue(ProcessQBString(from.City));
            to.State.SetValue(ProcessQBString(from.State));
            to.PostalCode.SetValue(ProcessQBString(from.PostalCode));
            to.Country.SetValue(ProcessQBString(from.Country));
        }

        /// <summary>
        /// Request set for the country and newest SDK version QBValidate found
        /// </summary>
        public static IMsgSetRequest getLatestMsgSetRequest(QBSessionManager sessionManager)
        {
            short major = (short)Math.Floor(QVersion);
            short minor = (short)Math.Round((QVersion - major) * 10);
            return sessionManager.CreateMsgSetRequest(QCountry, major, minor);
        }

        #endregion

        #region Integration object
        /// <summary>
        /// Save the settings and links to GarroNex and keep the server's concurrency and new link ids
        /// </summary>
        public static async Task SaveIntegrationObject()
        {
            QBIntegration.IntegrationData = JsonConvert.SerializeObject(QDat);
            var r = await PutAsync("integration", JsonConvert.SerializeObject(QBIntegration));
            QBIntegration.Concurrency = CTokenFromResponse(r);
            var saved = r.ObjectResponse["data"].ToObject<Integration>();
            for (int x = 0; x < QBIntegration.Items.Count && x < saved.Items.Count; x++)
                QBIntegration.Items[x].Id = saved.Items[x].Id;
        }
        #endregion
    }//eoc
}//eons
