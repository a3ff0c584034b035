using System;

namespace App.Encoding
{
    public static class Base64Helper
    {
        /// <summary>URL-safe Base64 of the UTF-8 text: '-' and '_', no '=' padding.</summary>
        public static string EncodeUrlSafe(string text)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text ?? "")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
