// Stand-in for Unity: a part that sits on a GameObject, such as a script, a body or a label.
namespace UnityEngine
{
	public class Component
	{
		// The object that holds this part
		public GameObject gameObject { get; internal set; }

		// The place of the holding object
		public Transform transform { get { return gameObject.transform; } }

		// The tag of the holding object
		public string tag { get { return gameObject.tag; } }

		/// <summary>
		/// Returns the first part of type T on the same object, or null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// A part reads as true while there is one, as Unity's objects do.
		/// </summary>
		public static implicit operator bool( Component component )
		{
			return !ReferenceEquals( component, null );
		}
	}
}
