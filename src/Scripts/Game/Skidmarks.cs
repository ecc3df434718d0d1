/*
 * Draws tire skid marks as one mesh built from a ring of 32 sections. Callers pass contact points
 * to AddSkidMark, each time handing back the index returned by the previous call, so that
 * consecutive points chain into a strip. Each accepted point marks the mesh dirty. LateUpdate then
 * rebuilds the whole mesh at most once per frame, with one quad for each section whose predecessor
 * is still held in the ring.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour {

	/// <summary>
	/// One stored point: its raised position, its left and right edge points, its tangent, its
	/// intensity (used as vertex alpha) and the running index of the point it follows, or -1 if
	/// none.
	/// </summary>
	class markSection
	{
		public Vector3 vecPos = Vector3.zero;
		public Vector3 normal = Vector3.zero;
		public Vector4 tangent = Vector4.zero;
		public Vector3 posLeft = Vector3.zero;
		public Vector3 posRight = Vector3.zero;
		public float intensity;
		public int lastIndex;
	}
	
	int markWidth	= 32;	//the width of markSection array, that means how many sections will be drawn.
	/// <summary>
	/// Full width of the mark, so each edge sits 0.1375 to either side of the point.
	/// </summary>
	float groundOffset = 0.275f;
	/// <summary>
	/// The contact point is raised by this much along the surface normal.
	/// </summary>
	float tnbOffset = 0.02f;
	float thickness = 0.1f;
	/// <summary>
	/// Running count of all marks ever added, so index n lives in slot n % markWidth.
	/// </summary>
	int drawIndex;
	int lastIndex;
	bool needUpdate;
	
	markSection[] markSectionArr;

	void Awake()
	{
		markSectionArr = new markSection[markWidth];
		for (int i=0; i<markWidth; ++i)
		{
			markSectionArr[i] = new markSection();
		}
		// Reuses a mesh already on the MeshFilter and creates one only if none is assigned.
		if (GetComponent<MeshFilter>().mesh==null)
			GetComponent<MeshFilter>().mesh=new Mesh();
	}
	
	public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
   	{
		// Intensity above 1 is clamped to 1. A negative intensity stores nothing, leaves drawIndex
		// unchanged and returns -1.
		if (intensity>1) 	intensity = 1;
		if (intensity<0)	return -1;
	
		//A quad is two tri, so only two points is necessary to save its properties.
		markSection curSection = markSectionArr[drawIndex % markWidth];
		// Once 32 marks exist, the oldest slot is overwritten, so index 35 reuses slot 3.
		curSection.vecPos = pos + normal * tnbOffset;
		curSection.normal = normal;
		curSection.intensity = intensity;
		curSection.lastIndex  = lastIndex;
 
		//calculate tangent and other by using last section
		if (lastIndex != -1)
		{
			markSection lastSection = markSectionArr[lastIndex % markWidth];
			Vector3 tangent = curSection.vecPos - lastSection.vecPos;	//along used road
			// Crossing the travel direction with the normal gives the direction across the mark.
			// If the same point is added twice the tangent is zero, normalized gives zero, and
			// both edges collapse onto the point.
			Vector3 normalVector = Vector3.Cross(tangent,normal).normalized;	//the cross record of tangent and normal
			curSection.posLeft = curSection.vecPos + normalVector * groundOffset * 0.5f;
			curSection.posRight = curSection.vecPos - normalVector * groundOffset * 0.5f;
			curSection.tangent = new Vector4(normalVector.x, normalVector.y, normalVector.z, 1.0f);
			// A section that starts a strip has no predecessor to take a direction from, so it
			// receives the tangent computed here when its successor arrives.
			if (lastSection.lastIndex == -1)//if lastIndex of lastSection is '-1' that means it is the first section	next
			{
				lastSection.tangent = curSection.tangent;
				lastSection.posLeft = curSection.vecPos + normalVector * groundOffset * 0.5f;
				lastSection.posRight = curSection.vecPos - normalVector * groundOffset * 0.5f;
			}
		}
		
		drawIndex++;
		needUpdate = true;
		// This is the running index of the new section, and passing it as lastIndex on the next
		// call extends the strip.
		return drawIndex-1;
	}
	
	void LateUpdate()
	{		
		if(!needUpdate)
			return;
		else
			needUpdate = false;
		
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		mesh.Clear();
        
        int count = 0;
        // The first pass counts the quads so that the arrays can be sized exactly. While fewer
        // than 32 marks exist, the unwritten slots are not visited.
        for (int i=0; i<drawIndex && i < markWidth; ++i)
        {
            // A quad is drawn only if the predecessor index is above drawIndex - markWidth, so
            // with drawIndex 40 the predecessor must be 9 or later.
            if (markSectionArr[i].lastIndex != -1 && markSectionArr[i].lastIndex > drawIndex - markWidth)
            {
                count++;
            }
        }
        
        Vector3[] vecArr = new Vector3[ count * 4];
        Vector3[] nlmArr = new Vector3[ count * 4 ];
        Vector4[] tagArr = new Vector4[ count * 4 ];
        Color[] coArr = new Color[ count * 4 ];
        Vector2[] uvArr = new Vector2[ count * 4 ];
        int[] triArr = new int[ count * 6 ];
        
        count=0;
        for (int i=0; i<drawIndex && i < markWidth; ++i)
        {
            if (markSectionArr[i].lastIndex != -1 && markSectionArr[i].lastIndex > drawIndex - markWidth)
            {
                markSection mscur = markSectionArr[i];
                markSection mslast = markSectionArr[mscur.lastIndex % markWidth];
                // Each quad spans from the predecessor's edges (vertices 0 and 1) to this
                // section's edges (2 and 3).
                vecArr[count * 4] = mslast.posLeft;
                vecArr[count * 4 + 1] = mslast.posRight;
                vecArr[count * 4 + 2] = mscur.posLeft;
                vecArr[count * 4 + 3] = mscur.posRight;
                nlmArr[count * 4] = mslast.normal;
                nlmArr[count * 4 + 1] = mslast.normal;
                nlmArr[count * 4 + 2] = mscur.normal;
                nlmArr[count * 4 + 3] = mscur.normal;
                tagArr[count * 4] = mslast.tangent;
                tagArr[count * 4 + 1] = mslast.tangent;
                tagArr[count * 4 + 2] = mscur.tangent;
                tagArr[count * 4 + 3] = mscur.tangent;
                coArr[count * 4] = new Color(0f, 0f, 0f, mslast.intensity);
                coArr[count * 4 + 1] = new Color(0f, 0f, 0f, mslast.intensity);
                coArr[count * 4 + 2] = new Color(0f, 0f, 0f, mscur.intensity);
                coArr[count * 4 + 3] = new Color(0f, 0f, 0f, mscur.intensity);
                // Every quad maps the whole texture, from 0 to 1 across and along.
                uvArr[count * 4] = new Vector2(0, 0);
                uvArr[count * 4 + 1] = new Vector2(1, 0);
                uvArr[count * 4 + 2] = new Vector2(0, 1);
                uvArr[count * 4 + 3] = new Vector2(1, 1);
                // The indices are written out of order so that the triangles become (0,2,1) and
                // (2,3,1), with the same winding.
                triArr[count * 6 + 0] = count * 4 + 0;
                triArr[count * 6 + 2] = count * 4 + 1;
                triArr[count * 6 + 1] = count * 4 + 2;
                triArr[count * 6 + 3] = count * 4 + 2;
                triArr[count * 6 + 5] = count * 4 + 1;
                triArr[count * 6 + 4] = count * 4 + 3;
                count++;
            }
        }
        mesh.vertices = vecArr;
        mesh.normals = nlmArr;
        mesh.tangents = tagArr;
        mesh.triangles = triArr;
        mesh.colors = coArr;
        mesh.uv = uvArr;
	}
}
