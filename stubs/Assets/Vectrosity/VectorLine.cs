// Stand-in of the Vectrosity asset: a VectorLine keeps its points, colour and material and owns
// the GameObject that would show it. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
	public class VectorLine
	{
		public string name;
		public List<Vector3> points3;
		public Material material;
		public float lineWidth;
		public Color color = Color.white;
		/** The object that shows the line */
		public GameObject vectorObject;

		public VectorLine (string name, Vector3[] points, Material material, float width)
			: this (name, new List<Vector3> (points), material, width) {
		}

		public VectorLine (string name, List<Vector3> points, Material material, float width) {
			this.name = name;
			points3 = points;
			this.material = material != null ? material : new Material ((Shader)null);
			lineWidth = width;
			vectorObject = new GameObject ("Vector " + name);
			vectorObject.AddComponent<MeshRenderer> ().material = this.material;
		}

		public VectorLine (string name, Vector3[] points, Color color, Material material, float width)
			: this (name, points, material, width) {
			this.color = color;
		}

		public void SetColor (Color color) {
			this.color = color;
		}

		/** Builds the line in world space: nothing is drawn here */
		public void Draw3D () {
		}

		/** Destroys the line's object and clears the reference */
		public static void Destroy (ref VectorLine line) {
			if (line == null) return;
			if (line.vectorObject != null) Object.Destroy (line.vectorObject);
			line = null;
		}
	}
}
