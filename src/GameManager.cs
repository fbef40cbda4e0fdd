using UnityEngine;

/// <summary>
/// Runs one level: its timer, sounds and objectives, and its end.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	public bool timeReady;
	public float time;
	public AudioSource[] sounds;        // 0 is the pause click, 1 the crash.
	public GameObject[] objectives;
	public GameObject completePanel;
	public GameObject failPanel;
	int current;

	void Awake ()
	{
		Instance = this;
	}

	void Update ()
	{
		if (timeReady)
		{
			time += Time.deltaTime;
		}
	}

	public void PlaySound(int index)
	{
		sounds[index].Play();
	}

	//hide the current objective and show the next; after the last one the level is complete
	public void GetObjective()
	{
		objectives[current++].SetActive(false);
		if (current < objectives.Length)
		{
			objectives[current].SetActive(true);
		}
		else
		{
			timeReady = false;
			completePanel.SetActive(true);
		}
	}

	public void Fail()
	{
		timeReady = false;
		failPanel.SetActive(true);
	}
}
