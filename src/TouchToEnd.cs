/*
 * Fails the level, with a sound, when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class TouchToEnd : MonoBehaviour
{
	
    //touch ground
	private void OnTriggerEnter(Collider other)
	{
        if(other.tag == "Player")
        {
            GameManager.Instance.PlaySound(1);
            GameManager.Instance.Fail();
        }
	}
}
