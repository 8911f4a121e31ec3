// Stand-in for Unity: the player's stored values, kept in memory while the app runs.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// The stored values by key
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <summary>
		/// Returns the number stored under key, or defaultValue when none is.
		/// </summary>
		public static int GetInt( string key, int defaultValue )
		{
			return values.TryGetValue( key, out object value ) && value is int number ? number : defaultValue;
		}

		/// <summary>
		/// Stores a number under key.
		/// </summary>
		public static void SetInt( string key, int value )
		{
			values[ key ] = value;
		}

		/// <summary>
		/// Returns the text stored under key, or defaultValue when none is.
		/// </summary>
		public static string GetString( string key, string defaultValue )
		{
			return values.TryGetValue( key, out object value ) && value is string text ? text : defaultValue;
		}

		/// <summary>
		/// Stores a text under key.
		/// </summary>
		public static void SetString( string key, string value )
		{
			values[ key ] = value;
		}

		/// <summary>
		/// Removes every stored value.
		/// </summary>
		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}
