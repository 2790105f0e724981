/*
 * Plays the five colors twice on this object's own Light, a quarter second each, then removes
 * itself. After 2.5 s the light keeps the last color shown.
 */
using UnityEngine;

public class IntroLighting : MonoBehaviour
{
	public Light mainLight;
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	public Color color2 = Color.green;
	public Color color3 = Color.yellow;
	public Color color4 = Color.magenta;
	float changeInterval = 0.25f;
	float colorTimer = 0;
	public float duration = 1f;

	void Start()
	{
		// Any Light set in the inspector is replaced by the Light on this same object.
		mainLight = GetComponent<Light>();
	}

	// Update is called once per frame
	void Update()
	{
		colorTimer += Time.deltaTime;	
		if(colorTimer < changeInterval)
		{
			mainLight.color = color0;	
		}
		else if(colorTimer < changeInterval * 2 && colorTimer >= changeInterval)
		{
			mainLight.color = color1;	
		}
		else if(colorTimer < changeInterval * 3 && colorTimer >= changeInterval * 2)
		{
			mainLight.color = color2;	
		}
		else if(colorTimer < changeInterval * 4 && colorTimer >= changeInterval * 3)
		{
			mainLight.color = color3;	
		}
		else if(colorTimer < changeInterval * 5 && colorTimer >= changeInterval * 4)
		{
			mainLight.color = color4;
		}
		else if(colorTimer < changeInterval * 6 && colorTimer >= changeInterval * 5)
		{
			// Bands six to ten repeat the sequence from color0, giving a second pass.
			mainLight.color = color0;	
		}
		else if(colorTimer < changeInterval * 7 && colorTimer >= changeInterval * 6)
		{
			mainLight.color = color1;	
		}
		else if(colorTimer < changeInterval * 8 && colorTimer >= changeInterval * 7)
		{
			mainLight.color = color2;	
		}
		else if(colorTimer < changeInterval * 9 && colorTimer >= changeInterval * 8)
		{
			mainLight.color = color3;	
		}
		else if(colorTimer < changeInterval * 10 && colorTimer >= changeInterval * 9)
		{
			mainLight.color = color4;
		}
		else if(colorTimer > changeInterval * 10)
		{
			// Only this component is destroyed; the Light remains and keeps color4.
			Destroy(this);	
		}
	}
}
