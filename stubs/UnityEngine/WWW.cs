// Stand-in for the Unity engine's WWW: real HTTP GET/POST through one shared HttpClient. Only loopback hosts are
// reached; any other host ends in an error, as Unity does offline.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(20) };
		static readonly List<Task> inFlight = new List<Task>();

		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		volatile bool done;
		byte[] body = new byte[0];
		string failure;
		Texture2D tex;

		public WWW(string url) : this(url, null, null) { }

		// POST when postData is given; headers are sent as they are (Content-Type on the body).
		public WWW(string url, byte[] postData, Hashtable headers)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
			{
				Finish(null, "Malformed URL");
				return;
			}
			if (!IsLoopback(uri))
			{
				Finish(null, "Cannot resolve destination host");
				return;
			}
			HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
			if (postData != null)
			{
				request.Content = new ByteArrayContent(postData);
				request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
			}
			if (headers != null)
			{
				foreach (DictionaryEntry h in headers)
				{
					string name = Convert.ToString(h.Key), value = Convert.ToString(h.Value);
					if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
					if (request.Content != null && string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
					{
						request.Content.Headers.Remove(name);
						request.Content.Headers.TryAddWithoutValidation(name, value);
					}
					else if (!request.Headers.TryAddWithoutValidation(name, value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation(name, value);
				}
			}
			Task task = Send(request);
			lock (inFlight)
			{
				if (!task.IsCompleted) inFlight.Add(task);
			}
		}

		static bool IsLoopback(Uri uri)
		{
			IPAddress ip;
			return uri.IsLoopback || (IPAddress.TryParse(uri.Host.Trim('[', ']'), out ip) && IPAddress.IsLoopback(ip));
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await client.SendAsync(request, cancel.Token).ConfigureAwait(false))
				{
					byte[] data = await response.Content.ReadAsByteArrayAsync(cancel.Token).ConfigureAwait(false);
					Finish(data, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
				}
			}
			catch (Exception e)
			{
				Finish(null, cancel.IsCancellationRequested ? "Aborted" : e is TaskCanceledException ? "Request timeout" : e.Message);
			}
			finally
			{
				request.Dispose();
			}
		}

		void Finish(byte[] data, string error)
		{
			body = data ?? new byte[0];
			failure = error;
			done = true;
		}

		public bool isDone { get { return done; } }
		public string error { get { return done ? failure : null; } }
		public byte[] bytes { get { return done ? body : new byte[0]; } }
		public string text { get { return done ? Encoding.UTF8.GetString(body) : ""; } }

		// A blank texture (nothing is decoded).
		public Texture2D texture { get { return tex ?? (tex = new Texture2D()); } }

		// Aborts the request if it is still running.
		public void Dispose()
		{
			if (!done) cancel.Cancel();
		}

		// Spaces as '+', everything else outside the unreserved set as %XX.
		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s).Replace("%20", "+");
		}

		// Blocks until every request in flight has finished (at most 30 s).
		internal static void CompletePending()
		{
			Task[] tasks;
			lock (inFlight)
			{
				inFlight.RemoveAll(t => t.IsCompleted);
				tasks = inFlight.ToArray();
			}
			if (tasks.Length == 0) return;
			Task.WaitAll(tasks, TimeSpan.FromSeconds(30));
			lock (inFlight) inFlight.RemoveAll(t => t.IsCompleted);
		}
	}
}
