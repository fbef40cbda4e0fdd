/*
 * Button handlers for the level UI, sending park and next-panel actions to GameManager and pausing
 * through Time.timeScale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserInterface : MonoBehaviour
{
   
    //Park and start measure time
	public void Park()
    {
        GameManager.Instance.GetObjective();
    }

    public void ReturnToMenu()
	{
		Time.timeScale = 1f;
		SceneManager.LoadScene("MainMenu");
	}

    public void Pause()
	{
		GameManager.Instance.PlaySound(0);
		AddsCalling.PauseAds();
        // Slows time almost to a stop instead of zero; Resume and ReturnToMenu set it back to 1.
        Time.timeScale = 0.001f; 
	}

	public void Resume()
	{
        Time.timeScale = 1f;
	}

	public void NextPanel()
	{
        GameManager.Instance.GetObjective();
	}
    
}
