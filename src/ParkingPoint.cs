using UnityEngine;

/// <summary>
/// Shows the park button only while a "Player" collider is inside this trigger.
/// </summary>
public class ParkingPoint : MonoBehaviour
{
	public GameObject parkButton;

    //if car in the area
	private void OnTriggerEnter(Collider other)
	{
        if(other.tag == "Player")
        {
            parkButton.SetActive(true);
        }
	}

    //if car out of area
    private void OnTriggerExit(Collider other)
	{
        if (other.tag == "Player")
        {
            parkButton.SetActive(false);
        }
	}
}
