/*
 * Converts text to and from URL-safe Base64; JSON objects are serialized compactly first, and
 * Decode restores the standard alphabet and padding.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Codec
{
	/// <summary>
	/// URL-safe Base64 ('-' and '_', no '=' padding) of UTF-8 text
	/// </summary>
	static class PayloadCodec
	{
		public static string EncodeText(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? "")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		public static string EncodeJson(JObject json)
		{
			return EncodeText(json.ToString(Formatting.None));
		}

		public static string Decode(string text)
		{
			string base64 = text.Trim().Replace('-', '+').Replace('_', '/');
			// For example, "aGk" has length 3, so (4 - 3) % 4 = 1 and one '=' gives "aGk=", which
			// decodes to "hi"; a length that is a multiple of 4 adds none.
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=')));
		}
	}
}
