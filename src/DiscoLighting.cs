using UnityEngine;

public class DiscoLighting : MonoBehaviour
{
	public Light mainLight;
	public Color color0 = Color.red;
	public Color color1 = Color.blue;
	public Color color2 = Color.green;
	public Color color3 = Color.yellow;
	public Color color4 = Color.magenta;
	float changeInterval = 0.25f;
	float currentColor = 0;

	void Start()
	{
		mainLight = GameObject.Find("MainLight").GetComponent<Light>();
	}

	// Update is called once per frame
	void Update()
	{
		currentColor += Time.deltaTime;	
		if(currentColor < changeInterval)
		{
			mainLight.color = color0;	
		}
		else if(currentColor < changeInterval * 2 && currentColor >= changeInterval)
		{
			mainLight.color = color1;	
		}
		else if(currentColor < changeInterval * 3 && currentColor >= changeInterval * 2)
		{
			mainLight.color = color2;	
		}
		else if(currentColor < changeInterval * 4 && currentColor >= changeInterval * 3)
		{
			mainLight.color = color3;	
		}
		else if(currentColor < changeInterval * 5 && currentColor >= changeInterval * 4)
		{
			mainLight.color = color4;
		}
		else
		{
			currentColor = 0;
		}
	}
}
