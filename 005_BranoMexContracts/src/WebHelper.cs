/*
 * Performs blocking HTTP downloads and JSON uploads on top of WebClient's asynchronous methods,
 * with optional proxy settings. Each call creates its own results object, passes it as the async
 * user state, and waits on its event. The completion handler stores the error or response and sets
 * the event, after which the calling thread rethrows any error. The static constructor takes
 * IApplicationTools from the default service container and adds a certificate check to the
 * process-wide ServicePointManager callback the first time the class is used.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using BranoMex.Common;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace BranoMex.Contracts
{
	public static class WebHelper
	{
		private static readonly IApplicationTools _logger;

		static WebHelper()
		{
			// The IApplicationTools service must already be registered when WebHelper is first
			// used; otherwise _logger stays null and the certificate logging below throws.
			_logger = ServiceContainer.Default.GetService<IApplicationTools>();

			// This callback applies to every HttpWebRequest in the process, not only to those made
			// here. When several handlers are attached, only the last one's return value decides.
			ServicePointManager.ServerCertificateValidationCallback += AcceptAllRalnetroCertificates;
		}

		private static bool AcceptAllRalnetroCertificates(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			var request = sender as HttpWebRequest;

			// A certificate passes only when there are no policy errors. On any error, the method
			// logs the certificate details and, when the sender is an HttpWebRequest, the request
			// URI, then rejects the certificate.
			if (sslPolicyErrors == SslPolicyErrors.None)
			{
				return true;
			}

			if (request != null)
			{
				_logger.LogDebug("[ServerCertificateValidationCallback]: " + request.RequestUri);
			}
			_logger.LogDebug("[ServerCertificateValidationCallback]: " + certificate.ToFullInfoString());
			_logger.LogDebug($"[ServerCertificateValidationCallback]: SSL policy error - {sslPolicyErrors}");

			return false;
		}

		private static string ToFullInfoString(this X509Certificate certificate)
		{
			var certStr = new StringBuilder();

			// Any exception while reading certificate fields is swallowed, and the text built so
			// far is returned.
			try
			{
				certStr.AppendLine();
				certStr.AppendFormat("Subject: {0}\r\n", certificate.Subject);
				certStr.AppendFormat("Issuer: {0}\r\n", certificate.Issuer);
				certStr.AppendFormat("EffectiveDate: {0}\r\n", certificate.GetEffectiveDateString());
				certStr.AppendFormat("ExpirationDate: {0}\r\n", certificate.GetExpirationDateString());
				certStr.AppendFormat("Serial number: {0}\r\n", certificate.GetSerialNumberString());
				certStr.AppendLine();
			}
			catch (Exception)
			{ }

			return certStr.ToString();
		}

		#region download and upload api
		public static string DownloadString(Uri address, IProxySettings proxySettings, WaitHandle cancelHandle, Dictionary<string, string> customHeaders = null)
		{
			using (var client = GetWebClient(proxySettings))
			{
				if(customHeaders != null)
				{
					foreach (var header in customHeaders)
					{
						client.Headers.Add(header.Key, header.Value);
					}
				}
				var operationResults = new DownloadStringResults();
				client.DownloadStringCompleted += OnDownloadStringCompleted;

				client.DownloadStringAsync(address, operationResults);

				// WaitAny returns the lowest signalled index, so 0 means the cancel handle fired
				// first. The request is then cancelled, but the completion handler still runs.
				var index = WaitHandle.WaitAny(new[] { cancelHandle, operationResults.DoneEvent });
				if (index == 0)
				{
					client.CancelAsync();
				}

				// Waiting again ensures the handler has stored its results before they are read. A
				// ManualResetEvent stays set, so this returns at once when the download has
				// already finished.
				operationResults.DoneEvent.WaitOne();
				if (operationResults.LastError != null)
				{
					throw operationResults.LastError;
				}

				return operationResults.Result;
			}
		}

		public static void DownloadFile(Uri source, IProxySettings proxySettings, string destination, DownloadProgressChangedEventHandler handler)
		{
			using (var client = GetWebClient(proxySettings))
			{
				var operationResults = new DownloadFileResults();

				try
				{
					client.DownloadFileCompleted += OnDownloadFileCompleted;
					client.DownloadProgressChanged += handler;
					client.DownloadFileAsync(source, destination, operationResults);

					var index = WaitHandle.WaitAny(new[] { operationResults.DoneEvent });

					if (index == 0)
					{
						client.CancelAsync();
					}

					operationResults.DoneEvent.WaitOne();
					if (operationResults.LastError != null)
					{
						throw operationResults.LastError;
					}

					// Only the first Last-Modified header is used, and its time is applied to both
					// the creation and last-write time of the downloaded file. A date that fails
					// to parse throws even though the file is already written.
					for (var i = 0; i < client.ResponseHeaders.Count; ++i)
					{
						var headerKey = client.ResponseHeaders.GetKey(i);
						if (headerKey != null && string.Compare(headerKey, "Last-Modified", StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							var modifiedTime = DateTime.Parse(client.ResponseHeaders.Get(i), CultureInfo.InvariantCulture);

							File.SetCreationTime(destination, modifiedTime);
							File.SetLastWriteTime(destination, modifiedTime);
							return;
						}
					}
				}
				finally
				{
					// Handlers are detached even when the download throws, before the client is
					// disposed.
					client.DownloadFileCompleted -= OnDownloadFileCompleted;
					client.DownloadProgressChanged -= handler;
				}
			}
		}

		public static bool UploadJsonString(SimpleWebhook webhook, string jsonString, IProxySettings proxySettings, WaitHandle cancelHandle)
		{
			using (var client = GetWebClient(proxySettings))
			{
				// Basic-auth webhooks send the credentials both as an explicit Authorization
				// header and as client credentials. API-key webhooks send the key in an
				// Authentication-Token header.
				if (webhook is BasicAuthWebhook basicAuthWebhook)
				{
					var basicAuthorizationHash = CryptographyService.GetStringForBasicAuth(basicAuthWebhook.User, basicAuthWebhook.Password);
					client.Headers.Add(System.Net.HttpRequestHeader.Authorization, basicAuthorizationHash);
					client.Credentials = new NetworkCredential(basicAuthWebhook.User, basicAuthWebhook.Password);
				}

				if (webhook is ApiKeyWebhook akw)
				{
					client.Headers.Add("Authentication-Token", akw.Key);
				}

				client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";

				var operationResults = new UploadStringResults();

				client.UploadStringCompleted += OnUploadStringCompleted;

				client.UploadStringAsync(new Uri(webhook.Url), "POST", jsonString, operationResults);

				//this logic. when device is powered of during the sleep, will end the execution Fast
				var index = WaitHandle.WaitAny(new[] { cancelHandle, operationResults.DoneEvent });
				if (index == 0)
				{
					client.CancelAsync();
				}

				operationResults.DoneEvent.WaitOne();
				if (operationResults.LastError != null)
				{
					throw operationResults.LastError;
				}

				// A completed upload counts as successful only when the response body is exactly
				// empty; any returned text gives false.
				return operationResults.Result == string.Empty;
			}
		}
		#endregion

		private static WebClient GetWebClient(IProxySettings proxySettings)
		{
			var client = new WebClient();
			// Without a proxy, the client keeps WebClient's default proxy behaviour.
			if (!proxySettings.UseProxy)
			{
				return client;
			}

			var wp = new WebProxy(proxySettings.ProxyAddress);
			if (proxySettings.ProxyRequireAuthorisation())
			{
				wp.Credentials = new NetworkCredential(proxySettings.UserName, proxySettings.Password);
			}

			client.Proxy = wp;

			return client;
		}

		#region async handlers
		private sealed class DownloadFileResults
		{
			public Exception LastError;
			/// <summary>
			/// Created unsignaled; the completion handler sets it once, and it then stays set.
			/// </summary>
			public readonly ManualResetEvent DoneEvent = new ManualResetEvent(false);
		}

		private static void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			var operationResults = (DownloadFileResults)e.UserState;
			operationResults.LastError = e.Error;
			operationResults.DoneEvent.Set();
		}

		private sealed class DownloadStringResults
		{
			public Exception LastError;
			public string Result;
			public readonly ManualResetEvent DoneEvent = new ManualResetEvent(false);
		}

		private static void OnDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			var operationResults = (DownloadStringResults)e.UserState;
			operationResults.LastError = e.Error;
			// Result is read only after a successful operation, because reading e.Result after a
			// failure throws.
			operationResults.Result = e.Error == null ? e.Result : null;
			operationResults.DoneEvent.Set();
		}

		private sealed class UploadStringResults
		{
			public Exception LastError;
			public string Result;
			public readonly ManualResetEvent DoneEvent = new ManualResetEvent(false);
		}

		private static void OnUploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
		{
			var operationResults = (UploadStringResults)e.UserState;
			operationResults.LastError = e.Error;
			operationResults.Result = e.Error == null ? e.Result : null;
			operationResults.DoneEvent.Set();
		}
		#endregion
	}
}
