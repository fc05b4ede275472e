using System;
using System.Net;

namespace DRAROTIA.Core.Models
{
	public class AdvancedSettings
	{
		public bool useProxyForOnlineServices { get; set; }
		public string proxyUrl { get; set; } = "";
		/// <summary>
		/// 0 means no port given; the address is then used with its own (or the default) port.
		/// </summary>
		public int proxyPort { get; set; }
		public string proxyUsername { get; set; } = "";
		public string proxyPassword { get; set; } = "";

		/// <summary>
		/// Returns null when the proxy is switched off or no proxy address is set, so callers keep
		/// the default proxy handling. An address without scheme is taken as http. Credentials are
		/// only attached when a user name is set.
		/// </summary>
		public WebProxy GetCurrentProxy()
		{
			if (!useProxyForOnlineServices || string.IsNullOrEmpty(proxyUrl))
			{
				return null;
			}
			UriBuilder address = new UriBuilder(proxyUrl.Contains("://") ? proxyUrl : "http://" + proxyUrl);
			if (proxyPort > 0)
			{
				address.Port = proxyPort;
			}
			WebProxy proxy = new WebProxy(address.Uri);
			if (!string.IsNullOrEmpty(proxyUsername))
			{
				proxy.Credentials = new NetworkCredential(proxyUsername, proxyPassword);
			}
			return proxy;
		}
	}
}
