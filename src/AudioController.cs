using UnityEngine;

/// <summary>
/// Plays the looping background music and one-shot sound effects. Kept across scenes.
/// </summary>
public class AudioController : MonoBehaviour
{
    public static AudioController Instance
    {
        get;
        private set;
    }

    private AudioSource bgmSource;
    private AudioSource soundSource;

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        bgmSource = gameObject.AddComponent<AudioSource>();
        soundSource = gameObject.AddComponent<AudioSource>();
    }

    public void BGMPlay(string path, float volume)
    {
        bgmSource.clip = Resources.Load<AudioClip>(path);
        bgmSource.loop = true;
        bgmSource.volume = volume;
        bgmSource.Play();
    }

    public void BGMSetVolume(float volume)
    {
        bgmSource.volume = volume;
    }

    /// <summary>
    /// Plays the clip once; silent while sound effects are switched off.
    /// </summary>
    public void SoundPlay(string path, float volume = 1f)
    {
        if (!UserData.SoundOn)
        {
            return;
        }
        soundSource.PlayOneShot(Resources.Load<AudioClip>(path), volume);
    }
}
