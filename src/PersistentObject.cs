/*
 * Keeps the first copy in a static field. A later copy that wakes while the stored one still
 * exists hides the main menu, marks the game as started and destroys itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PersistentObject : MonoBehaviour {
    static PersistentObject instance;
    private void Awake() {
        if (instance == null) {
            instance = this;
        }
        else {
            mainMenu = GameObject.FindGameObjectWithTag("MainMenu");
            mainMenu.SetActive(false);
            startGame = FindObjectOfType<StartGame>();
            startGame.gameStarted = true;
            Destroy(gameObject);
        }
    }
    private void Start() {
    }
    GameObject mainMenu;
    StartGame startGame;

    public bool mainMe = true;
    public void Restart() {
        // LoadScene finishes on the next frame, so the flag below is still set on this object.
        SceneManager.LoadScene(0);
        mainMe = false;
    }
}
