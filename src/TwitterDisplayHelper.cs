/*
 * Turns JSON arrays of entity objects into three process-wide static lists that every window
 * shares. A caller clears them, parses the attributes of one notification, then reads them. Each
 * parse appends to what the lists already hold, so skipping Clear mixes in the previous
 * notification's entities. A key missing from an entity object becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace TwitterDisplay
{
	/// <summary>
	/// The tweet's entity lists (URLS, HASHTAGS, MENTIONS custom attributes, as the JSON arrays
	/// Twitter's API gives) that MetroVisualWindow links in the description. Clear empties them
	/// for each notification; malformed JSON throws and leaves the list empty.
	/// </summary>
	public static class TwitterDisplayHelper
	{
		public class EmbeddedUrl
		{
			/// <summary>
			/// Defaults to empty strings, and Field also gives empty strings for missing keys, so
			/// no member is ever null.
			/// </summary>
			public string Url = string.Empty;
			public string DisplayUrl = string.Empty;
			public string ExpandedUrl = string.Empty;
		}

		public static readonly List<EmbeddedUrl> ParsedLinks = new List<EmbeddedUrl>();
		public static readonly List<string> ParsedHashtags = new List<string>();
		public static readonly List<string> ParsedMentions = new List<string>();

		public static bool HasLinks
		{
			get { return ParsedLinks.Count > 0; }
		}

		public static bool HasHashtags
		{
			get { return ParsedHashtags.Count > 0; }
		}

		public static bool HasMentions
		{
			get { return ParsedMentions.Count > 0; }
		}

		public static void Clear()
		{
			ParsedLinks.Clear();
			ParsedHashtags.Clear();
			ParsedMentions.Clear();
		}

		public static void ParseEmbeddedUrls(string json)
		{
			foreach (Dictionary<string, object> entity in Parse(json))
			{
				EmbeddedUrl link = new EmbeddedUrl();
				link.Url = Field(entity, "url");
				link.DisplayUrl = Field(entity, "display_url");
				link.ExpandedUrl = Field(entity, "expanded_url");
				ParsedLinks.Add(link);
			}
		}

		public static void ParseEmbeddedHashtags(string json)
		{
			foreach (Dictionary<string, object> entity in Parse(json))
			{
				ParsedHashtags.Add(Field(entity, "text"));
			}
		}

		public static void ParseEmbeddedMentions(string json)
		{
			foreach (Dictionary<string, object> entity in Parse(json))
			{
				ParsedMentions.Add(Field(entity, "screen_name"));
			}
		}

		private static List<Dictionary<string, object>> Parse(string json)
		{
			// A new serializer is made for each call. The target type requires the top level to be
			// a JSON array whose items are objects.
			return new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json);
		}

		/// <summary>
		/// Convert.ToString turns a JSON number into its text and a JSON null into "". An absent
		/// key also gives "", so callers cannot tell the two cases apart.
		/// </summary>
		private static string Field(Dictionary<string, object> entity, string name)
		{
			object value;
			return entity.TryGetValue(name, out value) ? Convert.ToString(value) : string.Empty;
		}
	}
}
