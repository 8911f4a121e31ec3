// Stand-in for Unity: an object of the loaded scene, holding its parts.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class GameObject
	{
		// The name given in the scene
		public string name;

		// The tag that trigger hits compare
		public string tag = "Untagged";

		// The physics layer, which Physics2D masks select
		public int layer;

		// Whether the object is shown
		public bool activeSelf = true;

		// The parts on this object, its Transform first
		public readonly List<Component> components = new List<Component>();

		// The place of this object
		public readonly Transform transform;

		// Makes an object in the loaded scene.
		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add( this );
		}

		/// <summary>
		/// Shows or hides the object.
		/// </summary>
		public void SetActive( bool value )
		{
			activeSelf = value;
		}

		/// <summary>
		/// Returns the first part of type T, or null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Adds a new part of type T.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent( typeof( T ) );
		}

		/// <summary>
		/// Adds a new part of the given type.
		/// </summary>
		public Component AddComponent( Type type )
		{
			Component component = (Component) Activator.CreateInstance( type );
			component.gameObject = this;
			components.Add( component );
			return component;
		}
	}
}
