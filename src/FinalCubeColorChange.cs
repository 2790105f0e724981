/*
 * Cycles this object's material color through five colors, changing every quarter second and
 * restarting after the fifth.
 */
using UnityEngine;

public class FinalCubeColorChange : MonoBehaviour
{
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	public Color color2 = Color.green;
	public Color color3 = Color.yellow;
	public Color color4 = Color.magenta;
	private Material cubeMaterial;
	float changeInterval = 0.25f;
	float colorTimer = 0;

	void Start()
	{
		// Renderer.material gives this object its own material instance, so only this cube's color
		// changes.
		cubeMaterial = GetComponent<Renderer>().material;
	}

	// Update is called once per frame
	void Update()
	{
		colorTimer += Time.deltaTime;	
		if(colorTimer < changeInterval)
		{
			cubeMaterial.color = color0;	
		}
		else if(colorTimer < changeInterval * 2 && colorTimer >= changeInterval)
		{
			cubeMaterial.color = color1;	
		}
		else if(colorTimer < changeInterval * 3 && colorTimer >= changeInterval * 2)
		{
			cubeMaterial.color = color2;	
		}
		else if(colorTimer < changeInterval * 4 && colorTimer >= changeInterval * 3)
		{
			cubeMaterial.color = color3;	
		}
		else if(colorTimer < changeInterval * 5 && colorTimer >= changeInterval * 4)
		{
			cubeMaterial.color = color4;
		}
		else
		{
			// At 1.25 s the timer returns to zero, so color4 stays up for that frame before color0
			// returns.
			colorTimer = 0;
		}
	}
}
