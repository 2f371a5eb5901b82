/*
 * Logs a stored play count plus current and target points and time from PlayerPrefs when started;
 * missing keys print 0.
 */
using UnityEngine;

[System.Serializable]
public class Ralrivel : MonoBehaviour
{
  public void Start() {
    Debug.Log("played: " + PlayerPrefs.GetInt("played9"));
    Debug.Log("points: " + PlayerPrefs.GetInt("currentPoints10") + " / " + PlayerPrefs.GetInt("targetPoints10"));
    Debug.Log("time: " + PlayerPrefs.GetInt("currentTime10") + " / " + PlayerPrefs.GetInt("targetTime10"));
  }
}
