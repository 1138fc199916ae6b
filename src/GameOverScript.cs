/*
 * Setting IsGameOver also shows or hides the game-over panel.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour
{
    [SerializeField] GameObject gameOverPanel;
    bool isGameOver;

    public bool IsGameOver
    {
        get{return isGameOver;}
        set {isGameOver = value; gameOverPanel.SetActive(value);}
    }
}
