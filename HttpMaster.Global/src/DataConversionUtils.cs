/*
 * Converts data between character encodings, Base64, streams and a few normalized string forms,
 * keeping no state. Strings become bytes by encoding them as UTF-16 and then transcoding with
 * ConvertByteArray, and bytes become strings by the reverse path. As a result, an encoding name
 * that OtherUtils.IsEncodingSupported rejects leaves the data as UTF-16 rather than failing.
 * PrepareResponseBody chooses between the decoder that keeps a byte-order mark and the one that
 * drops it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Schema;
using System.Xml.Linq;

namespace HttpMaster.Global
{
    public static class DataConversionUtils
    {
        public static byte[] ConvertStringToByteArray(this string value, string targetEncoding)
        {
            return ConvertByteArray(Encoding.GetEncoding("utf-16").GetBytes(value), "utf-16", targetEncoding);
        }

        public static string ConvertByteArrayToString(byte[] value, string sourceEncoding)
        {
            var finalValue = ConvertByteArray(value, sourceEncoding, "utf-16");
            return Encoding.GetEncoding("utf-16").GetString(finalValue);
        }

        /// <summary>
        /// Transcodes only when both names are supported, the array is non-empty and the names
        /// differ ignoring case. Otherwise the same array instance comes back, so callers must not
        /// treat it as a copy. Names are compared as text, so two spellings of one encoding still
        /// go through Encoding.Convert.
        /// </summary>
        public static byte[] ConvertByteArray(this byte[] source, string sourceEncoding, string targetEncoding)
        {
            if (OtherUtils.IsEncodingSupported(sourceEncoding) == true && OtherUtils.IsEncodingSupported(targetEncoding) == true 
                && source.Length > 0 && string.Compare(sourceEncoding, targetEncoding, StringComparison.OrdinalIgnoreCase) != 0)
            {
                var sourceEnc = Encoding.GetEncoding(sourceEncoding);
                var targetEnc = Encoding.GetEncoding(targetEncoding);
                return Encoding.Convert(sourceEnc, targetEnc, source);
            }
            else
            {
                return source;
            }
        }

        /// <summary>
        /// StreamReader checks the first bytes for a byte-order mark and skips it, switching to the
        /// encoding the mark indicates. ConvertByteArrayToString would instead keep the mark as a
        /// leading U+FEFF character.
        /// </summary>
        public static string ConvertByteArrayToStringWithoutBom(byte[] dataArray, string dataEncoding)
        {
            var encoding = System.Text.Encoding.GetEncoding(dataEncoding);

            // need to remove byte-order mark from byte[], otherwise it will be part of string
            using (var memoryStream = new MemoryStream(dataArray))
            using (var reader = new StreamReader(memoryStream, encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads from the stream's current position in 16 KB chunks until Read returns 0; the input
        /// is neither rewound nor disposed.
        /// </summary>
        public static byte[] StreamToByteArray(Stream input)
        {
            var buffer = new byte[16384];
            using (var ms = new MemoryStream())
            {
                int read;

                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Copies from the file's current position in 16 KB chunks; flushing and closing both
        /// streams is left to the caller.
        /// </summary>
        public static void CopyFileStreamToRequestStream(FileStream file, Stream request)
        {
            var buffer = new byte[16384];
            int count;

            while ((count = file.Read(buffer, 0, buffer.Length)) > 0)
            {
                request.Write(buffer, 0, count);
            }
        }

        public static string ConvertByteArrayToBase64(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// The text is encoded with dataEncoding first, so the same string gives different Base64
        /// under utf-8 and utf-16.
        /// </summary>
        public static string ConvertStringToBase64(string data, string dataEncoding)
        {
            return ConvertByteArrayToBase64(DataConversionUtils.ConvertStringToByteArray(data, dataEncoding));
        }

        /// <summary>
        /// Decodes directly with the named encoding rather than through the UTF-16 path, so a
        /// byte-order mark in the bytes stays in the result. Malformed Base64 throws
        /// FormatException.
        /// </summary>
        public static string ConvertStringFromBase64(string data, string dataEncoding)
        {
            byte[] array = Convert.FromBase64String(data);
            return System.Text.Encoding.GetEncoding(dataEncoding).GetString(array);
        }

        /// <summary>
        /// A null body becomes an empty string. removeBom selects the StreamReader-based decoding
        /// that drops a leading mark.
        /// </summary>
        public static string PrepareResponseBody(byte[] responseBody, string responseDataEncoding, bool removeBom = true)
        {
            if (responseBody == null)
            {
                return string.Empty;
            }
            else
            {
                if (removeBom == true)
                {
                    return ConvertByteArrayToStringWithoutBom(responseBody, responseDataEncoding);
                }
                else
                {
                    return ConvertByteArrayToString(responseBody, responseDataEncoding); // Have to use this because there is only one place where it will not remove Bom, and that is in viewer
                }
            }
        }

        /// <summary>
        /// Null and empty input are returned as they are, so null stays null; UnescapeRegex below
        /// follows the same rule.
        /// </summary>
        public static string EscapeRegex(string data)
        {
            if (string.IsNullOrEmpty(data) == true)
            {
                return data;
            }
            else
            {
                return Regex.Escape(data);
            }
        }

        public static string UnescapeRegex(string data)
        {
            if (string.IsNullOrEmpty(data) == true)
            {
                return data;
            }
            else
            {
                return Regex.Unescape(data);
            }
        }

        public static string HtmlEncodeValue(string value)
        {
            return HttpUtility.HtmlEncode(value);
        }

        public static string HtmlDecodeValue(string value)
        {
            return HttpUtility.HtmlDecode(value);
        }

        /// <summary>
        /// Null becomes an empty string. Casing follows the current culture, so results can differ
        /// between machines; the Trim helpers below also treat null as empty.
        /// </summary>
        public static string ToUpper(string value)
        {
            return (value ?? string.Empty).ToUpper(CultureInfo.CurrentCulture);
        }

        public static string ToLower(string value)
        {
            return (value ?? string.Empty).ToLower(CultureInfo.CurrentCulture);
        }

        public static string Trim(string value)
        {
            return (value ?? string.Empty).Trim();
        }

        public static string TrimStart(string value)
        {
            return (value ?? string.Empty).TrimStart();
        }

        public static string TrimEnd(string value)
        {
            return (value ?? string.Empty).TrimEnd();
        }

        /// <summary>
        /// The encoding's preamble bytes are decoded to a string and removed once from the start.
        /// For UTF-8, the three preamble bytes decode to the single character U+FEFF, so one
        /// character is removed.
        /// </summary>
        public static string RemoveBomFromString(this string data, string dataEncoding)
        {
            var enc = System.Text.Encoding.GetEncoding(dataEncoding);
            var preamble = enc.GetString(enc.GetPreamble());

            if (data.StartsWith(preamble, StringComparison.Ordinal) == true)
            {
                data = data.Remove(0, preamble.Length);
            }

            return data;
        }

        // GUID and Integer conversion
        #region
        public static string ConvertGuidToIneger(string guid)
        {
            // The GUID's 16 bytes are read as a little-endian two's-complement integer, so the
            // decimal text can be negative.
            return new BigInteger(new Guid(guid).ToByteArray()).ToString();
        }

        /// <summary>
        /// The integer's bytes are copied into a zero-filled 16-byte array. Shorter values are
        /// zero-padded at the high end, and values needing more than 16 bytes make CopyTo throw.
        /// </summary>
        public static string ConvertIntegerToGuid(BigInteger guid)
        {
            var guidByteArray = new byte[16];

            guid.ToByteArray().CopyTo(guidByteArray, 0);

            return new Guid(guidByteArray).ToString();
        }
        #endregion

        /// <summary>
        /// Gives URL-safe Base64 without padding: bytes FB FF encode to "+/8=", which becomes
        /// "-_8".
        /// </summary>
        public static string Base64UrlEncode(byte[] bytes)
        {
            return ConvertByteArrayToBase64(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }

}
