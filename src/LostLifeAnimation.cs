/*
 * Steps m_fakeLive through the m_livesCounter sprites, one per lost life. OnLostLifeAnimationEnd
 * then hides this object and shows m_lives.
 */
using UnityEngine;
using UnityEngine.UI;

public class LostLifeAnimation : MonoBehaviour {

    public Sprite[] m_livesCounter;
    public Image m_fakeLive;
    public GameObject m_lives;
    int _currentLives;

    void Start () {
        ResetAnimationLives();
	}

    public void OnLostLife()
    {
        _currentLives++;

        //If there is a life sprite to execute
        if (_currentLives < m_livesCounter.Length)
        {
            // Past the last sprite the counter keeps rising but the image stays. With 4 sprites,
            // the fourth loss reaches index 4 and changes nothing.
            m_fakeLive.sprite = m_livesCounter[_currentLives];
        }
    }

    public void OnLostLifeAnimationEnd()
    {
        this.gameObject.SetActive(false);
        m_lives.SetActive(true);
    }

    public void ResetAnimationLives()
    {
        _currentLives = 0;
        // Throws if m_livesCounter is empty.
        m_fakeLive.sprite = m_livesCounter[_currentLives];
    }
}
