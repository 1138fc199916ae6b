/*
 * Starts play from the menu button: sets the StartGame flag, which StartGame.Update acts on, and
 * hides the menu.
 */
using UnityEngine;

public class PlayButtonScript : MonoBehaviour {
    Orbit orbit;
    StartGame startGame;
    [SerializeField] GameObject mainMenu;
    private void Awake()
    {
        startGame = GetComponent<StartGame>();
        orbit = FindObjectOfType<Orbit>();
    }

    public void ActivateGame() {
        startGame.gameStarted = true;
        mainMenu.SetActive(false);
    }
}
