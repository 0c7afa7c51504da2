/*
 * Each frame, the up arrow stops this object's legacy animation and the down arrow plays it.
 */
using UnityEngine;

[System.Serializable]
public class rewind : MonoBehaviour {
    public rewind () {}
    public virtual void Start () {
}

    public virtual void Update () {
	if (Input.GetKeyDown(KeyCode.UpArrow)) {
	this.animation.Stop();
}
	if (Input.GetKeyDown(KeyCode.DownArrow)) {
	this.animation.Play();
}
}

    public virtual void Main () {
}
}
