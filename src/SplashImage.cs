/*
 * Runs the splash screen: it requests ads, allows auto-rotation and keeps the screen awake, then
 * loads the main menu two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashImage : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        AddsCalling.SplasAds();
        AddsCalling.SmartBanner();
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(Run());
	}
	
    //open main menu
    IEnumerator Run()
    {
        // Waits in scaled game time, so the delay follows Time.timeScale.
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("MainMenu");
    }
}
