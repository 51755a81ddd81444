/*
 * Saves this trigger's position and rotation as the respawn point when a Player-tagged collider
 * enters it.
 */
using UnityEngine;

public class CheckPointController : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            UserPrefs.respawnPosition = transform.position;
            UserPrefs.respawnRotation = transform.rotation;
        }
    }
}
