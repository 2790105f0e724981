using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	public GameObject playerObject;
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Follows the player on x and z only; the camera keeps its own height.
		transform.position = new Vector3(playerObject.transform.position.x, transform.position.y, playerObject.transform.position.z);
	}
}
