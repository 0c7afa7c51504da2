/*
 * Each frame eases this object's z toward the target's z and its y toward the target's y plus
 * height with Mathf.SmoothDamp; x is never changed.
 */
using UnityEngine;

[System.Serializable]
public class smoothfollowtwod : MonoBehaviour {
    public smoothfollowtwod () {
	this.smoothTime = (0.3f);
}

    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    /// <summary>
    /// Holds SmoothDamp's running speed per axis; it must persist between frames or the easing
    /// restarts every call.
    /// </summary>
    private Vector3 velocity= Vector3.zero;
    public float height;
    public virtual void Start () {
	this.thisTransform = this.transform;
}

    public virtual void Update () {
	float newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z, ref velocity.z, smoothTime);
	var zPosition = thisTransform.position;
	zPosition.z = newZ;
	thisTransform.position = zPosition;
	float newY = Mathf.SmoothDamp(thisTransform.position.y, (target.position.y + height), ref velocity.y, smoothTime);
	var yPosition = thisTransform.position;
	yPosition.y = newY;
	thisTransform.position = yPosition;
}

    public virtual void Main () {
}
}
