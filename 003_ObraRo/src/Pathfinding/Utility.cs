using System;
using UnityEngine;
using Pathfinding;

namespace Pathfinding {

	/** Various utility functions */
	public class Utility {
		/** Colors for the debug functions */
		public static Color[] colors = new Color[] {Color.green, Color.blue, Color.red, Color.yellow, Color.cyan, Color.white, Color.black};
		
		/** Returns one of the debug colors, wrapping the index around the color array */
		public static Color MakeColor (int a) {
			while (a >= colors.Length) a -= colors.Length;
			while (a < 0) a += colors.Length;
			return colors[a];
		}
		
		/** Get a specific bit in an int */
		public static int GetBit (int b, int bit) {
			// The shift binds tighter than &, so this masks with (1 << bit) and returns 0 or 1 for
			// bit 0 to 30.
			return (b & 1 << bit) >> bit;
		}
		
		public static Color MakeColor (int a, float alpha) {	
			// Each channel takes two bits of a, so it is 1 to 4 quarters. For a = 5 (bits 0 and 2
			// set): e1 = 1, e2 = 2, e3 = 2, giving (0.25, 0.5, 0.5).
			int e1 = GetBit (a,1)+GetBit (a,3)*2+1;
			int e2 = GetBit (a,2)+GetBit (a,4)*2+1;
			int e3 = GetBit (a,0)+GetBit (a,5)*2+1;

			return new Color (e1*0.25F, e2*0.25F, e3*0.25F, alpha);
		}
	
		/**
		 * Twice the triangle area in the XZ plane.
		 * This is equal to the length of the cross product of AB and AC (B-A and C-A).
		 */
		public static float TriangleArea (Vector3 a, Vector3 b, Vector3 c) {
			return Mathf.Abs (a.x * (b.z-c.z) + b.x * (c.z-a.z) + c.x * (a.z-b.z));
		}
		
		/** Signed twice the area of a triangle in the XZ plane */
		public static float TriangleArea2 (Vector3 a, Vector3 b, Vector3 c) {
			// Positive when a, b, c turn one way in XZ and negative the other way; zero when
			// collinear.
			return (b.x-a.x)*(c.z-a.z)-(c.x-a.x)*(b.z-a.z);
		}
		
		/** Returns the minimum value */
		public static float Min (float a, float b, float c) {
			if (a < b) b = a;
			if (b < c) return b;
			return c;
		}
		
		/** Returns the maximum value */
		public static float Max (float a, float b, float c) {
			if (a > b) b = a;
			if (b > c) return b;
			return c;
		}

		/** Returns the maximum value */
		public static int Max (int a, int b, int c, int d) {
			// The four values are reduced pairwise; equal values return d.
			if (a > b) b = a;
			if (c > d) d = c;
			if (b > d) return b;
			else return d;
		}
		
		/** Returns the minimum value */
		public static int Min (int a, int b, int c, int d) {
			if (a < b) b = a;
			if (c < d) d = c;
			if (b < d) return b;
			else return d;
		}
		
		/** Returns the maximum value */
		public static float Max (float a, float b, float c, float d) {
			if (a > b) b = a;
			if (c > d) d = c;
			if (b > d) return b;
			else return d;
		}
		
		/** Returns the minimum value */
		public static float Min (float a, float b, float c, float d) {
			if (a < b) b = a;
			if (c < d) d = c;
			if (b < d) return b;
			else return d;
		}
		
		/** Converts \a f seconds to a string in milliseconds */
		public static string FormatTime (float f) {
			// Convert to miliseconds
			f *= 1000;

			return f.ToString("0");
		}
		
		
		/**
		 * Starts measure of time.
		 */
		public static void StartTimeMeasure () {
			preStartTime = Time.realtimeSinceStartup;
			}
			
		public static void Write (string message) {
		}
		
		/** Used for timing. See StartTimeMeasure */
		public static float preStartTime;
		
		public static float postMatch;
		public static float totalMatch;

		/** Begin recording subpart */  
		public static void TagMatch (bool reset) {
			// Pass reset = true to begin a new total; otherwise the next interval is added to the
			// previous ones.
			if (reset) totalMatch = 0;
			postMatch = Time.realtimeSinceStartup;
		}
		
		public static void TagMatch (string message, bool finalize) {
			// Adds the time since the last tag to the running total, then restarts the interval so
			// the next call measures only its own part.
			totalMatch += Time.realtimeSinceStartup - postMatch;
			postMatch = Time.realtimeSinceStartup;
		}
		
		/// <summary>
		/// Writes x, y, z to arr[start] through arr[start + 2]; arr needs at least start + 3
		/// elements.
		/// </summary>
		public static void CopyVector (float[] arr, int start, Vector3 v) {
			arr[start] = v.x;
			arr[start+1] = v.y;
			arr[start+2] = v.z;
		}

		/** Clips a polygon against the plane multi0*x + multi1*z + offset = 0, keeping the side where the value is not negative */
		public static int ClipPolygon (float[] vIn, int n, float[] vOut, float multi0, float multi1, float offset) {
			// Distances are stored for all n vertices, as in the other overloads.
			float[] inputDistances = new float[n];
			
			for (int i=0;i<n;i++) {
				inputDistances[i] = multi0*vIn[i*3]+multi1*vIn[i*3+2]+offset;
			}
			
			int outCounter = 0;

			//starting with the last vertex in inVertexArray, 
			//and using wrapped-around indexing for the active input vertex
			for (int j=n-1, i=0; i<n; j=i, i++) {
				// A vertex exactly on the plane (distance 0) counts as inside and is kept.
				bool inInside = inputDistances[j] >= 0;
				bool outInside = inputDistances[i] >= 0;
				
				//the edge crosses the plane: output the intersection
				if (inInside != outInside) {
					// The signs differ here, so the denominator is never zero; with distances 2
					// and -1, t = 2/3 and the new vertex lies two thirds of the way from vertex j
					// to vertex i.
					float t = inputDistances[j] / (inputDistances[j]-inputDistances[i]);
					vOut[outCounter*3+0] = vIn[j*3+0] + (vIn[i*3+0]-vIn[j*3+0])*t;
					vOut[outCounter*3+1] = vIn[j*3+1] + (vIn[i*3+1]-vIn[j*3+1])*t;
					vOut[outCounter*3+2] = vIn[j*3+2] + (vIn[i*3+2]-vIn[j*3+2])*t;
					outCounter++;
				}
				
				//the end vertex is inside: output it
				if (outInside) {
					vOut[outCounter*3+0] = vIn[i*3+0];
					vOut[outCounter*3+1] = vIn[i*3+1];
					vOut[outCounter*3+2] = vIn[i*3+2];
					outCounter++;
				}
			}
			
			return outCounter;
		}

		/// <summary>
		/// The plane is multi * v[axis] + offset = 0, where axis 0, 1 or 2 picks x, y or z; multi =
		/// -1 keeps the side below -offset.
		/// </summary>
		public static int ClipPolygon (float[] vIn, int n, float[] vOut, float multi, float offset, int axis) {
			float[] inputDistances = new float[n];
			
			for (int i=0;i<n;i++) {
				inputDistances[i] = multi*vIn[i*3+axis]+offset;
			}
			
			
			//current input vertex, output vertex
			int outCounter = 0;

			//starting with the last vertex in inVertexArray, 
			//and using wrapped-around indexing for the active input vertex
			for (int j=n-1, i=0; i<n; j=i, i++) {
			
				bool inInside = inputDistances[j] >= 0;
				bool outInside = inputDistances[i] >= 0;
				
				//the edge crosses the plane: output the intersection
				if (inInside != outInside) {
					int outVertexArray = outCounter*3;
					int inVertexArray2 = j*3;
					int inVertexArray1 = i*3;
					float t = inputDistances[j] / (inputDistances[j]-inputDistances[i]);
					
					//intersect line segment with the plane
					vOut[outVertexArray+0] = vIn[inVertexArray2+0] + (vIn[inVertexArray1+0]-vIn[inVertexArray2+0])*t;
					vOut[outVertexArray+1] = vIn[inVertexArray2+1] + (vIn[inVertexArray1+1]-vIn[inVertexArray2+1])*t;
					vOut[outVertexArray+2] = vIn[inVertexArray2+2] + (vIn[inVertexArray1+2]-vIn[inVertexArray2+2])*t;
					outCounter++;
				}
				
				//the end vertex is inside: output it
				if (outInside) {
					int outVertexArray2 = outCounter*3;
					int inVertexArray3 = i*3;
					vOut[outVertexArray2+0] = vIn[inVertexArray3+0];
					vOut[outVertexArray2+1] = vIn[inVertexArray3+1];
					vOut[outVertexArray2+2] = vIn[inVertexArray3+2];
					outCounter++;
				}
			}
			
			return outCounter;
		}
		
		/// <summary>
		/// Same clipping as ClipPolygon, but only the y component of each output vertex is written;
		/// x and z in vOut keep their previous contents.
		/// </summary>
		public static int ClipPolygonY (float[] vIn, int n, float[] vOut, float multi, float offset, int axis) {
			float[] inputDistances = new float[n];
			
			for (int i=0;i<n;i++) {
				inputDistances[i] = multi*vIn[i*3+axis]+offset;
			}
		
			//current input vertex, output vertex

			int outCounter = 0;

			//starting with the last vertex in inVertexArray, 
			//and using wrapped-around indexing for the active input vertex
			for ( int j=n-1, i=0; i<n; j=i, i++)
			{
				bool inInside = inputDistances[j] >= 0;
				bool outInside = inputDistances[i] >= 0;
				
				//the edge crosses the plane: output the intersection
				if (inInside != outInside) {
					int outVertexArray = outCounter*3;
					int inVertexArray2 = j*3;
					int inVertexArray1 = i*3;
					//intersect line segment with the plane
					vOut[outVertexArray+1] = vIn[inVertexArray2+1] + (vIn[inVertexArray1+1]-vIn[inVertexArray2+1])*(inputDistances[j] / (inputDistances[j]-inputDistances[i]));
					outCounter++;
				}
						
				
				//the end vertex is inside: output it
				if (outInside) {
					int outVertexArray = outCounter*3;
					int inVertexArray2 = i*3;
					vOut[outVertexArray+1] = vIn[inVertexArray2+1];
					outCounter++;
				}
			}
			
			return outCounter;
		}
		
		public static int ClipPolygon (Vector3[] vIn, int n, Vector3[] vOut, float multi, float offset, int axis) {
			float[] inputDistances = new float[n];
			
			for (int i=0;i<n;i++) {
				inputDistances[i] = multi*vIn[i][axis]+offset;
			}
			
			//current input vertex, output vertex

			int outCounter = 0;

			//starting with the last vertex in inVertexArray, 
			//and using wrapped-around indexing for the active input vertex
			for ( int j=n-1, i=0; i<n; j=i, i++)
			{
				bool inInside = inputDistances[j] >= 0;
				bool outInside = inputDistances[i] >= 0;
				
				//the edge crosses the plane: output the intersection
				if (inInside != outInside) {
					float t = inputDistances[j] / (inputDistances[j]-inputDistances[i]);
					//intersect line segment with the plane
					vOut[outCounter] = vIn[j] + (vIn[i]-vIn[j])*t;
					outCounter++;
				}
						
				
				//the end vertex is inside: output it
				if (outInside) {
					vOut[outCounter] = vIn[i];
					outCounter++;
				}
			}
			
			return outCounter;
		}
		
		/** Intersection point between a line and the plane x = height. Returns true if an intersection was found, otherwise false. If the line never intersects the plane, the intersection parameter will be set to Vector3.zero however*/
		public static bool IntersectionPointYPlane (out Vector3 intersection, Vector3 start, Vector3 dir, float height) {
			
			// A segment parallel to the plane has no single crossing; this also avoids dividing by
			// zero below.
			if (dir.x == 0) {
				intersection = Vector3.zero;
				return false;
			}
			
			float diff = height - start.x;
		
			// The parameter along dir at which x reaches height.
			float intersectionFactor = (diff) / (dir.x);
			
			// Clamping keeps the result on the segment from start to start + dir. For start.x = 0,
			// dir.x = 4 and height = 10 the factor 2.5 becomes 1, so the end point is returned and
			// the result is still true.
			intersectionFactor = Mathf.Clamp01 (intersectionFactor);
			
			intersection = start + dir * intersectionFactor;
			return true;
		}
		
		/** Intersection point between a line and the plane z = height. Returns true if an intersection was found, otherwise false. If the line never intersects the plane, the intersection parameter will be set to Vector3.zero however*/
		public static bool IntersectionPointZPlane (out Vector3 intersection, Vector3 start, Vector3 dir, float height) {
			
			if (dir.z == 0) {
				intersection = Vector3.zero;
				return false;
			}
			
			float diff = start.z - height;
			
			// Equivalent to (height - start.z) / dir.z.
			float intersectionFactor = (diff) / (-dir.z);
			
			// As in the x case, points beyond either end are clamped to that end.
			intersectionFactor = Mathf.Clamp01 (intersectionFactor);
			
			intersection = start + dir * intersectionFactor;
			return true;
		}
	}
}
