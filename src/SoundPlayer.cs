using UnityEngine;

public class SoundPlayer : MonoBehaviour {

    public AudioSource m_audioSource;
    public AudioClip[] m_clips;

    public void playSound(int index)
    {
        m_audioSource.PlayOneShot(m_clips[index]);
    }
}
