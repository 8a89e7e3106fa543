/*
 * Pause swaps the touch object for the pause menu and freezes game time, and Resume undoes both.
 */
using UnityEngine;

public class pause : MonoBehaviour {

    public GameObject touchMe;

    public GameObject showPauseMenu;

    public void Pause() {

        showPauseMenu.SetActive(true);
        touchMe.SetActive(false);
        Time.timeScale = 0;
    }

    public void Resume()
    {
        showPauseMenu.SetActive(false);
        touchMe.SetActive(true);
        Time.timeScale = 1f;
    }

    public void MainGoMenu()
    {
        // Time scale persists across scene loads, so it is reset here to keep the menu from
        // starting frozen.
        Time.timeScale = 1f;
        Application.LoadLevel("MainMenu");
    }
}
