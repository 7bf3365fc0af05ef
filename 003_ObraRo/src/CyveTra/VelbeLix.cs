/*
 * Produces random opaque colors whose channels each fall between 0.1 and 1.
 */
using UnityEngine;

namespace CyveTra
{
	public class VelbeLix
	{
		public static Color GetRandomColor()
		{
			return new Color(Random.Range(0.1f, 1f), Random.Range(0.1f, 1f), Random.Range(0.1f, 1f));
		}
	}
}
