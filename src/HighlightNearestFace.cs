/*
 * Builds a subdivided ProBuilder plane at startup and points the main camera at it. Each frame it
 * moves this object over the plane with Perlin noise, finds the face whose vertex average is
 * nearest, and tints that face blue. The face tinted last frame stays in nearest and is reset to
 * white first, so one face is blue at a time.
 */
using UnityEngine;
using ProBuilder2.Common;

public class HighlightNearestFace : MonoBehaviour
{
	pb_Object target;
	pb_Face nearest;
	public float 	travel 	= 50f;
	public float 	speed 	= 0.2f;

	void Start()
	{
		target = pb_ShapeGenerator.PlaneGenerator(travel, travel, 25, 25, Axis.Up, false);
		target.SetFaceMaterial(target.faces, pb_Constant.DefaultMaterial);
		target.transform.position = new Vector3(travel * .5f, 0f, travel * .5f);
		target.ToMesh();
		target.Refresh();

		Camera cam = Camera.main;
		cam.transform.position = new Vector3(25, 40, 0f);
		cam.transform.localRotation = Quaternion.Euler(new Vector3(65f, 0f, 0f));

	}
	
	void Update()
	{
		float t = Time.time * speed;

		/**	Move this object by some arbitrary amount	*/
		Vector3 p = new Vector3(Mathf.PerlinNoise(t, t) * travel, 2f, Mathf.PerlinNoise(t+1, t+1) * travel);
		transform.position = p;

		if(target == null)
		{
			Debug.LogWarning("Missing the ProBuilder Mesh target!");
			return;
		}

		/**	Files face transform into local space of the target object	*/
		p = target.transform.InverseTransformPoint(transform.position);

		if(nearest != null)
			target.SetFaceColor(nearest, Color.white);

		int faceCount = target.faces.Length;

		/**	Linear search	*/
		float nearestDistance = float.PositiveInfinity;
		// Seeding with the first face and an infinite best distance lets the first face win the
		// first comparison; ties keep the earlier face.
		nearest = target.faces[0];
		for(int i = 0; i < faceCount; i++)
		{
			float distance = Vector3.Distance(p, FaceCenter(target, target.faces[i]));
			if(distance < nearestDistance)
			{
				nearestDistance = distance;
				nearest = target.faces[i];
			}
		}

		target.SetFaceColor(nearest, Color.blue);
		target.RefreshColors();
	}

	/**
	 *	@returns Arbitrary center of a face.
	 */
	Vector3 FaceCenter(pb_Object pb, pb_Face face)
	{
		Vector3[] vertices = pb.vertices;
		Vector3 center = Vector3.zero;

		// Each distinct vertex counts once, e.g. corners (0,0,0), (2,0,0), (0,0,2), (2,0,2)
		// average to (1,0,1).
		foreach(int index in face.distinctIndices)
		{
			center.x += vertices[index].x;
			center.y += vertices[index].y;
			center.z += vertices[index].z;
		}

		float count = face.distinctIndices.Length;

		center.x /= count;
		center.y /= count;
		center.z /= count;

		return center;
	}
}
