/*
 * Logs a damage message when Unity reports a particle collision involving a Player-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class coll_particle : MonoBehaviour
{
    public void OnParticleCollision(GameObject collision)
    {
        // String comparison is exact and case-sensitive.
        if (collision.transform.tag == "Player")
            Debug.Log("Damage");
    }

    public void Main()
    {
    }
}
