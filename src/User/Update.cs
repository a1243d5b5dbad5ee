/*
 * Talks to an update server over HTTP. HttpPostLogin reports the client to the server after
 * working out a public IPv4 address. HttpGetFile streams an authorized download to disk and
 * reports progress, and RunProcessAsync launches a file and waits for it to exit. The nested
 * classes mirror JSON shapes for documents, applications and firmware, and every string property
 * defaults to "Undefined" so that absent fields are visible.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Diagnostics;
using System.Threading;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Security.Cryptography.X509Certificates;

namespace ConfigurationTool.User;
public class Update {

	public class IpObj {
		public String ip;
	}

	public struct HttpDownloadProgress {
		public UInt64 BytesReceived { get; set; }
		public UInt64? TotalBytesToReceive { get; set; }
		public String FileName { get; set; }
		public Int32 Percentage {
			get {
				// Reads TotalBytesToReceive.Value, so it throws when the total is unknown, and
				// callers must check for null first. Example: 4096 of 8192 bytes gives 50.
				return Convert.ToInt32((Single)this.BytesReceived * 100 / this.TotalBytesToReceive.Value);
			}
		}
	}

	string getPublicIP() {
		string url = "https://api.ipify.org?format=json";
		StreamReader stream = new StreamReader(WebRequest.Create(url).GetResponse().GetResponseStream());
		string[] ip = stream.ReadToEnd().Trim().Split(':');
		return ip[1].Substring(1).Split('<')[0];
	}

	public async Task HttpPostLogin(string hostname, string bearer) {
		var url = hostname + "api/auth";

		string host = Dns.GetHostName();
		IPHostEntry ipHostInfo = Dns.GetHostEntry(host);
		// First throws if the host has no IPv4 address, before any request is sent.
		string IP = ipHostInfo.AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
		try {
			// The local address is only a fallback. The plain-text echo service's reply replaces
			// it, and the JSON service is tried only if that fails. If both fail, the local value
			// is kept and the error is logged.
			var httpClientIp = new HttpClient();
			string ipString = await httpClientIp.GetStringAsync("http://icanhazip.com");
			IP = ipString;
		}
		catch (Exception) {
			try {
				var jsonResp = Newtonsoft.Json.JsonConvert.DeserializeObject<IpObj>(await new HttpClient().GetStringAsync("https://api.ipify.org?format=json"));
				IP = jsonResp.ip;
			}
			catch (Exception e) {
				Console.WriteLine("HTTP Request Error: " + e.Message);
			}
		}
		// The body is wrapped in a postData object. ClientDescription combines the host name and
		// the OS bitness, for example "PC1 configuration-tool x64".
		var postContent = new StringContent(
			Newtonsoft.Json.JsonConvert.SerializeObject(new { postData = new { Bearer = bearer, ClientDescription = host + " configuration-tool x" + (Environment.Is64BitOperatingSystem ? "64" : "86"), ClientType = 3, ClientIpAddress = IP } })
			, Encoding.UTF8
			, "application/json"
		);

		// Send the HTTP POST request
		using (var httpClient = new HttpClient()) {
			try {
				HttpResponseMessage response = await httpClient.PostAsync(url, postContent);
				if (response.IsSuccessStatusCode) {
					String responseBody = await response.Content.ReadAsStringAsync();
					Console.WriteLine("Response: " + responseBody);
				}
				else {
					Console.WriteLine($"Error: {response.StatusCode} - {response.ReasonPhrase}");
					// Turns the non-success status into an HttpRequestException, which the catch
					// below logs a second time and rethrows to the caller.
					response.EnsureSuccessStatusCode();
				}
			}
			catch (HttpRequestException e) {
				Console.WriteLine("HTTP Request Error: " + e.Message);
				throw;
			}
		}
	}

	public async Task HttpGetFile(string url, string bearer, string dest, IProgress<HttpDownloadProgress> progress, CancellationToken token) {
		// This sets the protocol list for the whole process, not only for this client.
		ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
		// Create an HTTP client
		var handler = new HttpClientHandler();
		// Accepts a server certificate only when validation reported no policy errors.
		handler.ServerCertificateCustomValidationCallback += (sender, certificate, chain, errors) => {
			return errors == System.Net.Security.SslPolicyErrors.None;
		};
		using (var httpClient = new HttpClient(handler)) {
			httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearer);

			// Send the HTTP GET request
			using (var response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token)) {
				// GetAsync used ResponseHeadersRead, so it returned once the headers arrived. A
				// failing status therefore throws here, before any file is created, and the body
				// is then streamed in 8 KB chunks instead of being buffered whole.
				response.EnsureSuccessStatusCode();
				var content = response.Content;
				if (content == null)
					return;
				long? contentLength = content.Headers.ContentLength;
				using (var responseStream = await content.ReadAsStreamAsync()) {
					// FileMode.Create truncates an existing dest, and a cancelled or failed read
					// leaves behind the bytes written so far.
					using (Stream fileStream = new FileStream(
										dest, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true)) {

						byte[] bufferDownload = new byte[8192];
						var downloadProgress = new HttpDownloadProgress();

						// FileName and the total are filled in only when the server sent
						// Content-Length; otherwise reports carry only BytesReceived.
						if (contentLength != null) {
							downloadProgress.FileName = System.IO.Path.GetFileName(dest);
							downloadProgress.TotalBytesToReceive = (UInt64)contentLength.Value;
						}

						// An initial report with zero bytes comes before the loop, and one more
						// follows every chunk. The token cancels the request and the reads, but
						// not the writes.
						progress?.Report(downloadProgress);
						int bytesRead;
						while ((bytesRead = await responseStream.ReadAsync(bufferDownload, 0, bufferDownload.Length, token)) > 0) {
							await fileStream.WriteAsync(bufferDownload, 0, bytesRead);
							downloadProgress.BytesReceived += (UInt64)bytesRead;
							progress?.Report(downloadProgress);
						}
						return;
					}
				}
			}
		}
	}

	public static async Task RunProcessAsync(string fileName) {
		// The wait runs on a thread-pool thread, and ConfigureAwait(false) lets the continuation
		// resume off the caller's context.
		await Task.Run(() => Process.Start(fileName).WaitForExit()).ConfigureAwait(false);
	}


	public class DocJson {

		public class fileInfo {
			public string name { get; set; } = "Undefined";
			public string lastModified { get; set; } = "Undefined";
			public long contentLength { get; set; }
		}
		public string name { get; set; } = "Undefined";
		public string version { get; set; } = "Undefined";
		public string type { get; set; } = "Undefined";
		public List<fileInfo> files { get; set; } = new List<fileInfo>();
	}

	public class AppJson {

		public class fileInfo {
			public string name { get; set; } = "Undefined";
			public string lastModified { get; set; } = "Undefined";
			public long contentLength { get; set; }
		}

		public class linkInfo {
			public string name { get; set; } = "Undefined";
			public string link { get; set; } = "Undefined";
		}

		public string name { get; set; } = "Undefined";
		public string version { get; set; } = "Undefined";
		public List<fileInfo> fullsetup { get; set; } = new List<fileInfo>();
		public List<fileInfo> setup { get; set; } = new List<fileInfo>();
		public List<linkInfo> links { get; set; } = new List<linkInfo>();
	}

	public class FirmwareJson {
		public int id { get; set; }
		public int type { get; set; }
		public string model { get; set; } = "Undefined";
		public string description { get; set; } = "Undefined";
		public string softwareVersion { get; set; } = "Undefined";
		public string hardwareVersion { get; set; } = "Undefined";
		public string name { get; set; } = "Undefined";
		public string md5 { get; set; } = "Undefined";
		public string lastModified { get; set; } = "Undefined";
		public long contentLength { get; set; }
	}

	public class AppQuery {
		public string type { get; set; } = "Undefined";
		public string description { get; set; } = "Undefined";
		public string version { get; set; } = "Undefined";
		public string name { get; set; } = "Undefined";
		public string md5 { get; set; } = "Undefined";
		public string lastModified { get; set; } = "Undefined";
		/// <summary>
		/// The query classes keep contentLength as text, unlike the Json classes, which hold it as
		/// a long.
		/// </summary>
		public string contentLength { get; set; } = "Undefined";
	}

	public class FirmwareQuery {
		public int id { get; set; }
		public int type { get; set; }
		public string model { get; set; } = "Undefined";
		public string description { get; set; } = "Undefined";
		public string softwareVersion { get; set; } = "Undefined";
		public string hardwareVersion { get; set; } = "Undefined";
		public string name { get; set; } = "Undefined";
		public string md5 { get; set; } = "Undefined";
		public string lastModified { get; set; } = "Undefined";
		public string contentLength { get; set; } = "Undefined";
	}
}
