/*
 * Enabling slows time tenfold and schedules self-destruction, whose OnDisable restores time and
 * loads SUMMARY.
 */
using UnityEngine;

public class YouWin : MonoBehaviour
{

    void OnEnable()
    {
        Destroy(gameObject, 0.2f);
        Time.timeScale = 0.1f;
    }

    void OnDisable()
    {
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;

        Application.LoadLevel("SUMMARY");
    }
}
