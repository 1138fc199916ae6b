/*
 * Flips the static isAudioEnabled flag read by SoundManager.Play and swaps the button sprite to
 * match. Being static, the setting lasts across scene loads, and Start shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleSound : MonoBehaviour
{
   public Image soundButton;
    public static bool isAudioEnabled = true;
    public Sprite audioOn;
    public Sprite audioOff;

    private void Start() 
    {
        soundButton.sprite = isAudioEnabled ? audioOn: audioOff;
    }

    public void ToggleAudio () 
    {
        isAudioEnabled = !isAudioEnabled;
        
       
            soundButton.sprite = isAudioEnabled ? audioOn: audioOff;
        
            
    }

}
