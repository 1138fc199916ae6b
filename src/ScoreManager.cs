/*
 * Keeps the running score and shows it on two labels. It stores the best score in PlayerPrefs
 * under HighScore. Each time the score passes a threshold that then rises by 50, it asks
 * ColorLerping to start a color change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    [SerializeField] private int score;
    [SerializeField] private Text scoreText;
    [SerializeField] private Text scoreOnPanel;
    [SerializeField] private int incrimentScore;
    [SerializeField] private Text bestScore;
    ColorLerping colorLerping;

    public int IncrementScore
    {
        get{return incrimentScore;}
        set {incrimentScore = value;}
    }

    public static int coinCount;
    int colorChangeIndicator = 50;
    private void Start() 
    {
        bestScore.text = PlayerPrefs.GetInt("HighScore").ToString();
        colorLerping = FindObjectOfType<ColorLerping>();
    }
    private void Update() 
    {
       // With an increment of 10, a score of 60 fires and moves the threshold to 100, and the next
       // fire comes at 110; at most one step happens per frame.
       if(score > colorChangeIndicator) {
           colorLerping.isColorlerping = true;
           colorChangeIndicator += 50;
       }
    }
    public void UpdateScore() {
        score +=IncrementScore;
        scoreText.text = score.ToString();
        scoreOnPanel.text = score.ToString();
        // GetInt gives 0 when nothing is saved, so the first positive score is stored as best.
        if(score > PlayerPrefs.GetInt("HighScore")) {
            PlayerPrefs.SetInt("HighScore",score);
           bestScore.text = score.ToString();
        }
        
    }
}
