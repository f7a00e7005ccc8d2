/*
 * Loads the scene at build index 1 two seconds after Start or after each OnScanClick call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class SceneSwitch : MonoBehaviour {
	private void Start()
	{
		OnScanClick();
	}
	public void OnScanClick()
	{
	StartCoroutine(DelaySceneLoad());
	}
 private IEnumerator DelaySceneLoad()
 {
 // Realtime wait ignores Time.timeScale, so a paused game still loads.
 yield return new WaitForSecondsRealtime(2);
 Debug.Log("run");
 SceneManager.LoadScene(1);
 }

}
