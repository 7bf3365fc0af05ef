/*
 * Stores one vertex's position, direction, height and flags, doubly linked to neighbouring
 * vertices through next and previous.
 */
using UnityEngine;

namespace Pathfinding.RVO
{
	public class ObstacleVertex
	{
		public bool ignore;

		public Vector3 position;

		public Vector2 direction;

		public float height;

		public bool convex;

		public bool split;

		public ObstacleVertex next;

		public ObstacleVertex previous;
	}
}
