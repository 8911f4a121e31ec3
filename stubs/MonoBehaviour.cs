// Stand-in for Unity: the base of every script.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		// The calls that Invoke keeps, each with the time it falls due; the engine's part makes them.
		public static readonly List<(float time, MonoBehaviour target, string method)> invoked = new List<(float, MonoBehaviour, string)>();

		/// <summary>
		/// Calls the named method of this script once the given seconds have passed.
		/// </summary>
		public void Invoke( string methodName, float time )
		{
			invoked.Add( ( Time.time + time, this, methodName ) );
		}
	}
}
