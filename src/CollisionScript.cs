using UnityEngine;

public class CollisionScript : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnCollisionEnter(Collision collision)
	{
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag.Equals("Collectable"))
		{
			// Retagging stops repeat pickups, and the box then moves with this object as its
			// child.
			other.gameObject.tag = "Collected";
			other.gameObject.transform.parent = gameObject.transform;
		}
	}
}
