// Stand-in for the Unity engine: textures, sprites, materials and the components the scripts reach.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;

		// Blank until pixels are set.
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Out-of-range coordinates always clamp here; Unity clamps or repeats them by the
		/// texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)]; }
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
	}

	public class Sprite : Object
	{
		public Rect rect;
		public Texture2D texture;
		/// <summary>
		/// The pivot is ignored here; Unity keeps it for the sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, name = texture.name }; }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; }
		/// <summary>
		/// Only "_Color" has an effect here; Unity's SetColor sets any named colour property.
		/// </summary>
		public void SetColor(string propertyName, Color value) { if (propertyName == "_Color") color = value; }
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[1];
		public Material sharedMaterial { get { return sharedMaterials[0]; } set { sharedMaterials[0] = value; } }
		// As in Unity, material and materials hand out the object's own copies of its shared materials.
		public Material material { get { return Own(0); } }
		public Material[] materials { get { return sharedMaterials.Select((m, i) => Own(i)).ToArray(); } }

		Material Own(int index)
		{
			Material m = sharedMaterials[index];
			if (!m.name.EndsWith(" (Instance)")) sharedMaterials[index] = new Material(m) { name = m.name + " (Instance)" };
			return sharedMaterials[index];
		}

		internal override Component Clone()
		{
			Renderer r = (Renderer)base.Clone();
			r.sharedMaterials = (Material[])sharedMaterials.Clone();
			return r;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class GUIText : Behaviour
	{
		public Material material = new Material("Font Material");
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
