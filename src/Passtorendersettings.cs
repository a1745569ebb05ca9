/*
 * Copies the water settings set in the inspector (cubemap, colour-shift mask, colour, offsets and
 * area size) into every listed material each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class Passtorendersettings : MonoBehaviour
{


	[SerializeField]
	Texture colorshiftmask;
	[SerializeField]
	Color watercolor;
	[SerializeField]
	float areasize;
	[SerializeField]
	Cubemap cubemap;

	[SerializeField]
	private List<Material> materials = new List<Material>();
	/// <summary>
	/// Range only limits the inspector slider to 0–100; values assigned from code are not clamped
	/// here.
	/// </summary>
	[SerializeField]
	[Range(0f, 100f)]
	float offsetx = 1f;
	[SerializeField]
	[Range(0f,100f)]
	float offsety = 1f;

	void Start()
	{

    }

	void Update()
	{
		// Because this runs in every Update, inspector edits reach the materials while playing.
		foreach (Material material in materials)
		{
			material.SetTexture("_CubeMap", cubemap);
			material.SetTexture("_ColorshiftMask", colorshiftmask);
			material.SetColor("_WaterColor", watercolor);
			material.SetFloat("_OffsetY", offsety);
			material.SetFloat("_OffsetX", offsetx);
			material.SetFloat("_AreasizeM", areasize);
		}
	}
}
