/*
 * Moves the player with WASD forces on the x-z plane and caps its speed in FixedUpdate. Space
 * throws the most recently carried box, the last child of the player's first child. The throw
 * unparents the box and pushes the player the opposite way. After 0.2 s the box is tagged
 * Collectable again.
 */
using UnityEngine;
using System.Collections;

public class playerMovementScript : MonoBehaviour
{
	public float maxSpeed = 15f;
	float accelleration = 15f;
	Rigidbody playerRigidbody;
	Transform playerCollider;

	// Use this for initialization
	void Start()
	{
		playerRigidbody = GetComponent<Rigidbody>();
		// The first child is expected to hold the carried boxes; GetLastBox reads its children.
		playerCollider = gameObject.transform.GetChild(0);
	}

	// Update is called once per frame
	void Update()
	{
		PlayerMovement();
		CheckForThrow();
	}

	void PlayerMovement()
	{
		if (Input.GetKey(KeyCode.W))
		{
			playerRigidbody.AddForce(new Vector3(0, 0, accelleration));
		}
		if (Input.GetKey(KeyCode.S))
		{
			playerRigidbody.AddForce(new Vector3(0, 0, -accelleration));
		}
		if (Input.GetKey(KeyCode.A))
		{
			playerRigidbody.AddForce(new Vector3(-accelleration, 0, 0));
		}
		if (Input.GetKey(KeyCode.D))
		{
			playerRigidbody.AddForce(new Vector3(accelleration, 0, 0));
		}
	}

	void CheckForThrow()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			if (GetLastBox() != null)
			{
				Transform box = GetLastBox();
				// Example: a box one unit along +x from the player gives a direction of (1, 0, 0)
				// and an impulse of (-5, 0, 0) on the player.
				Vector3 direction = box.position - transform.position;
				direction.Normalize();
				// Until the coroutine runs the box keeps its old tag, so code that matches
				// "Collectable" skips it for 0.2 s.
				box.parent = null;
				StartCoroutine(AllowBoxInteraction(box));
				playerRigidbody.AddForce(direction * -5f, ForceMode.Impulse);
				print ("Box push = " + direction.ToString());
			}
			else
			{
				print ("No box push");
			}
		}
	}

	IEnumerator AllowBoxInteraction(Transform box)
	{
		yield return new WaitForSeconds (.2f);
		box.tag = "Collectable";
	}

	Transform GetLastBox()
	{
		int childCount = playerCollider.childCount;
		print ("child cound =" + childCount);

		if (childCount > 0)
		{
			// A newly parented transform goes to the end of the child list, so the last child is
			// the most recently collected box.
			Transform child = playerCollider.GetChild(playerCollider.childCount - 1);
			return child;
		}
		else
			return null;
	}

	void FixedUpdate()
	{
		// The velocity is scaled down and keeps its direction: (12, 0, 16) has magnitude 20 and
		// becomes (9, 0, 12) when maxSpeed is 15.
		if (playerRigidbody.velocity.magnitude > maxSpeed)
		{
			playerRigidbody.velocity = playerRigidbody.velocity.normalized * maxSpeed;
		}
	}
}
