using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// Client of the cloud service (background removal, photo requests by mail link, client
	/// settings). Every call is a POST of a JSON object to {serviceUrl}/{call name}; calls made
	/// for a client send its token as "Authorization: Bearer". Text answers come back as the plain
	/// response body. A status other than success throws HttpRequestException, which callers show
	/// or log. The proxy of the advanced settings is used when it is switched on.
	/// </summary>
	public static class IDCloudServices
	{
		/// <summary>
		/// Base address from the appSettings key "CloudServiceUrl"; without it, this machine.
		/// </summary>
		public static string serviceUrl = ConfigurationManager.AppSettings["CloudServiceUrl"] ?? "http://127.0.0.1:5080";

		/// <summary>
		/// Registers the commission with the service and returns the client token.
		/// </summary>
		public static async Task<string> GetClientToken(string commissionName, AdvancedSettings settings)
		{
			return await Post("GetClientToken", null, new { commissionName }, settings).ConfigureAwait(false);
		}

		public static async Task UpdateClientSettings(string token, string mailSubject, string mailFrom, string mailBody, int linkValidDays, AdvancedSettings settings)
		{
			await Post("UpdateClientSettings", token, new { mailSubject, mailFrom, mailBody, linkValidDays }, settings).ConfigureAwait(false);
		}

		/// <summary>
		/// Has the service send its mail for the given service type ("Image") to mailAddr.
		/// </summary>
		public static async Task SendTestEMailImg(string token, string mailAddr, string serviceType, AdvancedSettings settings)
		{
			await Post("SendTestEMailImg", token, new { mailAddr, serviceType }, settings).ConfigureAwait(false);
		}

		/// <summary>
		/// Asks the service to mail the card holder a link for uploading a photo. Returns the
		/// service's request id as text.
		/// </summary>
		public static async Task<string> RequestExtImage(string token, Dictionary<string, object> data, string layoutFront, string layoutBack, string mailAddr, CloudServiceOption option, AdvancedSettings settings)
		{
			return await Post("RequestExtImage", token, new { data, layoutFront, layoutBack, mailAddr, option }, settings).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns the parsed JSON answer (a list of request ids whose photo is ready), or null for
		/// an empty answer. ids filters the requests; empty means all.
		/// </summary>
		public static async Task<dynamic> GetAvailableImages(string token, string ids, AdvancedSettings settings)
		{
			string content = await Post("GetAvailableImages", token, new { ids }, settings).ConfigureAwait(false);
			return string.IsNullOrEmpty(content) ? null : JsonConvert.DeserializeObject(content);
		}

		/// <summary>
		/// ResponseContent is the Base64 photo of the request, empty when the service has none.
		/// </summary>
		public static async Task<CloudServiceResponse> GetImage(string token, int id, AdvancedSettings settings)
		{
			string content = await Post("GetImage", token, new { id }, settings).ConfigureAwait(false);
			return new CloudServiceResponse { ResponseContent = content ?? "" };
		}

		/// <summary>
		/// Returns the Base64 image with its background handled as the option says.
		/// </summary>
		public static async Task<string> RemoveBackground(CloudServiceOption option, string image, AdvancedSettings settings)
		{
			return await Post("RemoveBackground", null, new { image, option }, settings).ConfigureAwait(false);
		}

		private static async Task<string> Post(string call, string token, object body, AdvancedSettings settings)
		{
			HttpClientHandler handler = new HttpClientHandler();
			WebProxy proxy = settings?.GetCurrentProxy();
			if (proxy != null)
			{
				handler.Proxy = proxy;
				handler.UseProxy = true;
			}
			using (HttpClient client = new HttpClient(handler))
			using (StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"))
			{
				if (!string.IsNullOrEmpty(token))
				{
					client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
				}
				using (HttpResponseMessage response = await client.PostAsync(serviceUrl.TrimEnd('/') + "/" + call, content).ConfigureAwait(false))
				{
					response.EnsureSuccessStatusCode();
					return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				}
			}
		}
	}
}
