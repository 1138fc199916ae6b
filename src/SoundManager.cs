/*
 * Sound holds a named clip and its volume. SoundManager gives each Sound its own AudioSource on
 * this object during Awake, and plays a Sound by name when ToggleSound allows audio.
 */
using UnityEngine;
using UnityEngine.Audio;
[System.Serializable]
public class Sound {

    public string name;
    public AudioClip clip;
    [Range(0f, 1f)]
    public float volume;
    [HideInInspector]
    public AudioSource source;
    
}
public class SoundManager : MonoBehaviour
{
    
    public static SoundManager instance;
    public Sound[] sounds;

    void Awake() {
        if(instance == null) {
            instance = this;
            
        }
        else if(instance != null) {
            Destroy(gameObject);
        }
            // Destroy takes effect at the end of the frame, so these lines still run on a
            // duplicate before it is removed.
            DontDestroyOnLoad(gameObject);
            foreach(Sound s in sounds) {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
          }
            
    }
    public void Play(string name) {
        // Names are matched exactly and the first match in the array is used.
        Sound soundToPlay = System.Array.Find(sounds, sound => sound.name == name);
        if(ToggleSound.isAudioEnabled) 
        {
        soundToPlay.source.Play();
        }
    }
}
