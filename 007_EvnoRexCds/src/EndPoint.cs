using System;
using System.Net;
using System.Configuration;
using log4net;

namespace EvnoRex.Cds
{
    /** Contains information required to access a service. */
    public class EndPoint
    {
        /// <summary>
        /// Retrieves the class' internal log4net <tt>ILog</tt> object for this assembly that is used
        /// to issue logging messages for this class and assembly.
        /// </summary>
        /// <remarks>
        /// This is not the interface log.
        /// </remarks>
        internal static readonly ILog log = LogManager.GetLogger("MDW");

        /** The fully qualified URL to the service */
        public String Url;

        /** User Name */
        public User Author;

        /** User name for web service to utilize when connecting to the CDS for services that require
         * security credentials.
         */
        public String UserName;

        /** Password for the user name for web service to utilize when connecting to the CDS for
         *  services that require security credentials.
         */
        public String Password;

        /** Account ID for the web service to utilize when connecting to the CDS and uses the TCP connection
         *  (currently no security credentials are utilized).
        */
        public String AccountID;

		/// <summary>
		/// Credentials
		/// </summary>
		public NetworkCredential Credentials 
		{
			get 
			{ 
				// A new credential is built on every read, so changes to UserName or Password take
				// effect on the next service client created.
				return new NetworkCredential(UserName, Password); 
			} 
		}

		private NetworkCredential creds = new NetworkCredential();

        /// <summary>
        /// Timeout for service connection
        /// </summary>
		public int Timeout = 15000;

        /// <summary>
        /// Get normalized full URL including service name and account ID
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public string GetUrlStringForService(string service)
        {
            // remove any trailing slash
            if (Url.EndsWith("/"))
                Url = Url.Substring(0, Url.Length - 1);

            if (string.IsNullOrEmpty(AccountID))
                return Url + "/services/" + service;

            int servicesPos = Url.LastIndexOf('/');
            string url = Url.Substring(0, servicesPos) + "/cds/services/" + service + "?ID=" + AccountID;
            return url;
        }

        /// <summary>
        /// Calls whoami on the system info service; any exception is logged and reported as false
        /// rather than thrown.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                string url = Cds.CdsServiceTool.ServiceUrlFor(this, Cds.CdsServiceTool.ServiceNames.SystemInfo);
                SyteLio.WSSystemInfoImplService service = new SyteLio.WSSystemInfoImplService(url);
                service.Credentials = Credentials;
                service.Timeout = Timeout;
                service.whoami();
            }
            catch (Exception ex)
            {
                log.Info("Connection failed.  Error was:" + ex.Message);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Returns a new end point if the values in the the application configuration file provide enough information
		/// </summary>
		/// <returns></returns>
		public static EndPoint GetApplicationEndPoint()
		{
			EndPoint cdsEndpoint = new EndPoint();

			cdsEndpoint = new EndPoint();
			cdsEndpoint.Url = ConfigurationManager.AppSettings["Url"];
			cdsEndpoint.UserName = ConfigurationManager.AppSettings["UserName"];
			cdsEndpoint.Password = ConfigurationManager.AppSettings["Password"];
			cdsEndpoint.AccountID = ConfigurationManager.AppSettings["AccountId"];
			int timeout;
			// A missing or non-numeric Timeout setting falls back to 15000, the same as the field
			// default.
			if (! int.TryParse(ConfigurationManager.AppSettings["Timeout"], out timeout))
			{
				timeout = 15000;
			}
			cdsEndpoint.Timeout = timeout;
			return cdsEndpoint;
		}
    }
}
