/*
 * Sends one JSON request over HTTP on a background worker and passes the decoded JSON reply to a
 * callback. The constructor stores the URL, payload and callback and wires the worker. Start runs
 * OnDoWork off the calling thread. OnDoWork builds an ApiResult with status 0 (success, optional
 * data object), 1 (failure, int code) or 2 (error, message). OnWorkCompleted then calls one of the
 * three callback methods according to that status. The request text passes through
 * Codec.PayloadCodec.EncodeText before it is sent, and the reply passes through Decode before it
 * is parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LocalizedStrings;

namespace ApiClient
{
	class ApiRequester
	{
		private string url;

		private JObject requestData;

		private ApiRequester.IApiCallback callback;

		private BackgroundWorker worker;

		public ApiRequester(string url, JObject requestData, ApiRequester.IApiCallback callback)
		{
			this.url = url;
			this.requestData = requestData;
			this.callback = callback;
			worker = new BackgroundWorker();
			worker.DoWork += OnDoWork;
			worker.RunWorkerCompleted += OnWorkCompleted;
		}

		/// <summary>
		/// If the callback is null, nothing is reported. A null result falls through to OnNetError
		/// with the default localized message.
		/// </summary>
		private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ApiRequester.ApiResult result = (ApiRequester.ApiResult)e.Result;
			if (callback != null)
			{
				if (result != null)
				{
					switch (result.GetStatus())
					{
						// Status 0 may carry null data when the reply's data field was JSON null.
						case 0:
							if (result.GetData() == null)
							{
								callback.OnNetSuccess(null);
								return;
							}
							callback.OnNetSuccess((JObject)result.GetData());
							return;
						case 1:
							// The int code was boxed into the object data, so this unboxing cast
							// needs an int.
							callback.OnNetFailed((int)result.GetData());
							return;
						default:
							// Status 2 and any unknown status end here, using the stored message
							// or the default one.
							callback.OnNetError(result.GetData() == null ? Messages.Get(1028) : (string)result.GetData());
							return;
					}
				}
				callback.OnNetError(Messages.Get(1028));
			}
		}

		private void OnDoWork(object sender, DoWorkEventArgs e)
		{
			// Starting from null lets the check at the end spot paths that set nothing, such as a
			// non-OK response or a caught exception.
			e.Result = null;
			string requestText = Codec.PayloadCodec.EncodeText(requestData.ToString(Formatting.None, new JsonConverter[0]));
			byte[] bytes = Encoding.UTF8.GetBytes(requestText);
			// The limit applies to the UTF-8 byte count of the encoded text. Over 16777216 bytes,
			// status 2 is returned without contacting the server.
			if (bytes.Length > ApiRequester.MaxRequestSize)
			{
				e.Result = new ApiRequester.ApiResult(2, Messages.Get(1040));
			}
			else
			{
				try
				{
					HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
					httpWebRequest.Method = Messages.Get(1060);
					httpWebRequest.ContentType = Messages.Get(1072);
					httpWebRequest.ContentLength = bytes.Length;
					// Both limits are 5000 ms: one for getting the response, the other for each
					// stream read or write.
					httpWebRequest.Timeout = 5000;
					httpWebRequest.ReadWriteTimeout = 5000;
					Stream requestStream = httpWebRequest.GetRequestStream();
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Close();
					HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
					// With any other status e.Result stays null, so the request ends as the
					// default error below.
					if (httpWebResponse.StatusCode == HttpStatusCode.OK)
					{
						Stream responseStream = httpWebResponse.GetResponseStream();
						string responseText = new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
						responseStream.Close();
						JObject jobject = JObject.Parse(Codec.PayloadCodec.Decode(responseText));
						if (jobject != null)
						{
							// Any exception while reading these reply fields is caught below and
							// becomes the default error.
							if (jobject.GetValue(Messages.Get(1142)).Value<bool>())
							{
								if (jobject.GetValue(Messages.Get(352)).Type != JTokenType.Null)
								{
									e.Result = new ApiRequester.ApiResult(0, jobject.GetValue(Messages.Get(352)).Value<JObject>());
								}
								else
								{
									e.Result = new ApiRequester.ApiResult(0, null);
								}
							}
							else
							{
								e.Result = new ApiRequester.ApiResult(1, jobject.GetValue(Messages.Get(1154)).Value<int>());
							}
						}
						else
						{
							e.Result = new ApiRequester.ApiResult(2, null);
						}
					}
					httpWebResponse.Close();
				}
				catch (Exception ex)
				{
					// The exception is only printed, and e.Result stays null.
					Console.WriteLine(ex.StackTrace);
				}
				if (e.Result == null)
				{
					e.Result = new ApiRequester.ApiResult(2, Messages.Get(1028));
				}
			}
		}

		public void Start()
		{
			worker.RunWorkerAsync();
		}

		static ApiRequester()
		{
			// 16777216 is 16 × 1024 × 1024.
			ApiRequester.MaxRequestSize = 16777216;
		}

		private static readonly int MaxRequestSize;

		/// <summary>
		/// The type of the data depends on the status: JObject or null for 0, int for 1, string or
		/// null for 2.
		/// </summary>
		public class ApiResult
		{
			private int status;

			private object data;

			public int GetStatus()
			{
				return status;
			}

			public void SetStatus(int value)
			{
				status = value;
			}

			public object GetData()
			{
				return data;
			}

			public void SetData(object value)
			{
				data = value;
			}

			public ApiResult(int status, object data)
			{
				SetStatus(status);
				SetData(data);
			}
		}

		/// <summary>
		/// These methods run from RunWorkerCompleted. When Start was called on a UI thread, they
		/// run back on that thread.
		/// </summary>
		public interface IApiCallback
		{
			void OnNetSuccess(JObject res);

			void OnNetFailed(int code);

			void OnNetError(string err);
		}
	}
}
