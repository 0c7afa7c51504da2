/*
 * Each frame, a camera follow eases this object's y to the target's y plus height. It eases z to
 * the target's z minus 6 when the target's rigidbody moves toward negative z, and to plus 5 when
 * it moves toward positive z. For the first 3 seconds after Start, it forces the target's z
 * velocity to -1. A PlayerPrefs value "DisableCamera" of 1 makes the next Update reset it to 0 and
 * disable this component; Start also resets it to 0.
 */
using UnityEngine;

[System.Serializable]
public class smoothfollowtwod_2 : MonoBehaviour {
    public smoothfollowtwod_2 () {
	this.smoothTime = (0.3f);
}

    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private Vector3 velocity= Vector3.zero;
    public float height;
    public float StartTime;
    public virtual void Start () {
	this.thisTransform = this.transform;
	this.StartTime = Time.time;
	this.GetComponent<smoothfollowtwod_2>().enabled = true;
	PlayerPrefs.SetInt("DisableCamera", 0);
}

    public virtual void Update () {
	if (PlayerPrefs.GetInt("DisableCamera") == 1) {
		PlayerPrefs.SetInt("DisableCamera", 0);
		// Disabling stops later Update calls, but the rest of this frame still runs.
		this.GetComponent<smoothfollowtwod_2>().enabled = false;
	}
	// With Start at time 10, the velocity is forced until time 13.
	if (!((Time.time - StartTime) >= 3)) {
		var targetVelocity = target.rigidbody.velocity;
		targetVelocity.z = -1;
		target.rigidbody.velocity = targetVelocity;
	}
	// Zero velocity passes both tests and falls through to the heading check below.
	if (!(target.rigidbody.velocity.z >= 0)) {
		float newZ = Mathf.SmoothDamp(thisTransform.position.z, (target.position.z - 6), ref velocity.z, smoothTime);
		var zPosition = thisTransform.position;
		zPosition.z = newZ;
		thisTransform.position = zPosition;
	} else  {
		if (!(target.rigidbody.velocity.z <= 0)) {
			float newZ = Mathf.SmoothDamp(thisTransform.position.z, (target.position.z + 5), ref velocity.z, smoothTime);
			var zPosition = thisTransform.position;
			zPosition.z = newZ;
			thisTransform.position = zPosition;
		} else  {
			// When the target is still, its turn about y, 180 or 0 degrees, picks the side; if
			// neither test holds, z stays put.
			if ((target.rigidbody.velocity.z == 0)) {
				if ((target.transform.eulerAngles.y == 180)) {
					float newZ = Mathf.SmoothDamp(thisTransform.position.z, (target.position.z - 6), ref velocity.z, smoothTime);
					var zPosition = thisTransform.position;
					zPosition.z = newZ;
					thisTransform.position = zPosition;
				} else  {
					if ((target.transform.eulerAngles.y == 0)) {
						float newZ = Mathf.SmoothDamp(thisTransform.position.z, (target.position.z + 5), ref velocity.z, smoothTime);
						var zPosition = thisTransform.position;
						zPosition.z = newZ;
						thisTransform.position = zPosition;
					}
				}
			}
		}
	}
	// Height easing runs whichever z branch was taken, even when z was left unchanged.
	float newY = Mathf.SmoothDamp(thisTransform.position.y, (target.position.y + height), ref velocity.y, smoothTime);
	var yPosition = thisTransform.position;
	yPosition.y = newY;
	thisTransform.position = yPosition;
}

    public virtual void Main () {
}
}
