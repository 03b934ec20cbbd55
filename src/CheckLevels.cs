/*
 * Stages per-level extras for a four-answer quiz run by a LevelController: SetPrefabs creates four
 * hidden copies of one prefab and caches their components, CheckInLevel places, shows, wires or
 * animates them for the level number of the current round, and CheckOutLevel undoes what that
 * level changed. Several levels work by renaming the controller's answer objects to "AnswerZero"
 * or "MinusOne", by timers (LevelFiveWoof, LevelNine) or by PlayerPrefs flags polled in Update.
 * SetPrefabs must run before any other method here, because each of them indexes the cached
 * arrays. The trigger flag is shared by the level 9 loop and the level 18 check in Update.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class CheckLevels : MonoBehaviour
{

    /// <summary>
    /// Instantiated four times by SetPrefabs and cast with "as GameObject", so it must be a
    /// GameObject asset; anything else leaves null entries and the GetComponent calls throw.
    /// </summary>
    public Object m_prefab;
    public LevelController m_levelController;
    public Sprite[] m_sprites;
    /// <summary>
    /// The five arrays are parallel: slot i of each belongs to the same instance, and all hold four
    /// slots to match the four controller answer slots that ResetPrefabs walks with the same index.
    /// </summary>
    private GameObject[] _prefabs = new GameObject[4];
    private Image[] _prefabImages = new Image[4];
    private Animator[] _prefabAnimators = new Animator[4];
    private RectTransform[] _prefabTransforms = new RectTransform[4];
    private Button[] _prefabButtons = new Button[4];
    private GameObject _answerContainer;

    public GameObject m_livesText;
    public Font[] m_fonts;
    /// <summary>
    /// Slots 0 to 3 are shown by levels 7, 11, 15 and 20 respectively; ResetPrefabs hides every
    /// slot.
    /// </summary>
    public GameObject[] _levelsContainer;

    /// <summary>
    /// Keeps the LevelNine loop running, and on level 18 arms the one-shot CheckAnswer call in
    /// Update; ResetPrefabs and the level 18 exit clear it.
    /// </summary>
    private bool trigger;
    public bool _dragEnded;

    void Start()
    {
        // Found once at start and used as the parent for the level 3, 6, 12 and 14 pieces.
        _answerContainer = GetContainers.GetSingleContainer("AnswerContainer");
    }
    /// <summary>
    /// Each copy starts inactive so nothing appears until CheckInLevel positions it; calling this
    /// again replaces the stored references, so DestroyPrefabs should run first or the earlier
    /// copies stay in the scene.
    /// </summary>
    public void SetPrefabs()
    {
        for (int i = 0; i < _prefabs.Length; i++)
        {
            _prefabs[i] = Instantiate(m_prefab) as GameObject;

            _prefabImages[i] = _prefabs[i].GetComponent<Image>();
            _prefabAnimators[i] = _prefabs[i].GetComponent<Animator>();
            _prefabTransforms[i] = _prefabs[i].GetComponent<RectTransform>();
            _prefabButtons[i] = _prefabs[i].GetComponent<Button>();
            _prefabs[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame and leaves destroyed references in the arrays,
    /// so SetPrefabs must run again before any level method is used.
    /// </summary>
    public void DestroyPrefabs()
    {
        for (int i = 0; i < _prefabs.Length; i++)
        {
            Destroy(_prefabs[i]);

        }
    }
    /// <summary>
    /// The level comes from the round's levelNumber string, not from the round index; int.Parse
    /// throws on a non-numeric string, and numbers outside 1 to 20 fall through with no change.
    /// </summary>
    public void CheckInLevel()
    {
        int level = int.Parse(m_levelController._allLevels[m_levelController._currentRound].levelNumber);


        switch (level)
        {
            case 1:
                break;
            case 2:
                // Passing false keeps local layout values, so the anchoredPosition below is
                // measured inside the question object rather than kept from the previous parent.
                _prefabs[0].transform.SetParent(m_levelController._question.transform, false);
                _prefabs[0].name = "AnswerZero";
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(70f, 70f);
                _prefabTransforms[0].anchoredPosition = new Vector3(77f, -38f, 0f);
                // With no sprite the Image draws only its plain color, so this slot is an unmarked
                // clickable area.
                _prefabImages[0].sprite = null;
                _prefabImages[0].raycastTarget = true;
                // Listeners accumulate, so CheckOutLevel must remove them for this level or a
                // later visit adds a second one and each click calls OnAnswerClick twice.
                _prefabButtons[0].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[0]);
                });
                _prefabAnimators[0].SetTrigger("Idle");
                break;
            // Three clickable pieces named AnswerZero, FirstAnswer and MinusOne, using sprites 0
            // to 2; across all levels m_sprites needs at least eleven entries because index 10 is
            // used.
            case 3:
                _prefabs[0].name = "AnswerZero";
                _prefabs[0].transform.SetParent(_answerContainer.transform, false);
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[0].anchoredPosition = new Vector3(-400f, 80f, 0f);
                _prefabImages[0].sprite = m_sprites[0];
                _prefabImages[0].raycastTarget = true;
                _prefabButtons[0].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[0]);
                });
                _prefabAnimators[0].SetTrigger("Entry");

                _prefabs[1].name = "FirstAnswer";
                _prefabs[1].transform.SetParent(_answerContainer.transform, false);
                _prefabs[1].gameObject.SetActive(true);
                _prefabTransforms[1].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[1].anchoredPosition = new Vector3(400f, 55f, 0f);
                _prefabImages[1].sprite = m_sprites[1];
                _prefabImages[1].raycastTarget = true;
                _prefabButtons[1].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[1]);
                });
                _prefabAnimators[1].SetTrigger("Entry");


                _prefabs[2].name = "MinusOne";
                _prefabs[2].transform.SetParent(_answerContainer.transform, false);
                _prefabs[2].gameObject.SetActive(true);
                _prefabTransforms[2].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[2].anchoredPosition = new Vector3(0f, -5f, 0f);
                _prefabImages[2].sprite = m_sprites[2];
                _prefabImages[2].raycastTarget = true;
                _prefabButtons[2].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[2]);
                });
                _prefabAnimators[2].SetTrigger("Entry");
                break;
            case 4:
                break;
            // Both pieces sit on the question and ignore raycasts; slot 1 is the small piece that
            // LevelFive bounces.
            case 5:
                _prefabs[0].transform.SetParent(m_levelController._question.transform, false);
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[0].anchoredPosition = new Vector3(0f, -10f, 0f);
                _prefabImages[0].sprite = m_sprites[3];
                _prefabImages[0].raycastTarget = false;
                _prefabAnimators[0].SetTrigger("Entry");

                _prefabs[1].transform.SetParent(m_levelController._question.transform, false);
                _prefabs[1].gameObject.SetActive(true);
                _prefabTransforms[1].sizeDelta = new Vector2(50f, 50f);
                _prefabTransforms[1].anchoredPosition = new Vector3(-67f, 0f, 0f);
                _prefabImages[1].sprite = m_sprites[4];
                _prefabImages[1].raycastTarget = false;
                _prefabAnimators[1].SetTrigger("Entry");

                LevelFive();
                break;
            // A single non-clickable image; CheckOutLevel only plays its Exit animation.
            case 6:
                _prefabs[0].transform.SetParent(_answerContainer.transform, false);
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[0].anchoredPosition = new Vector3(0f, 0f, 0f);
                _prefabImages[0].sprite = m_sprites[5];
                _prefabImages[0].raycastTarget = false;
                _prefabAnimators[0].SetTrigger("Entry");
                break;
            case 7:
                _levelsContainer[0].SetActive(true);
                break;
            case 8:
                break;
            // Stop, reset, then arm: the stop keeps a single loop alive, and trigger is set after
            // ResetPrefabs because ResetPrefabs clears it and the loop would then end at its first
            // check.
            case 9:
                StopCoroutine("LevelNine");
                ResetPrefabs();
                trigger = true;
                StartCoroutine("LevelNine");
                break;
            // Swaps fonts across the four answer texts, so m_fonts needs four entries; leaving the
            // level restores font 0 on all of them.
            case 10:
                m_levelController._answerTexts[0].font = m_fonts[1];
                m_levelController._answerTexts[1].font = m_fonts[3];
                m_levelController._answerTexts[2].font = m_fonts[0];
                m_levelController._answerTexts[3].font = m_fonts[2];
                break;
            case 11:
                _levelsContainer[1].SetActive(true);
                break;
            // Four clickable pieces laid out left to right using sprites 6 to 9, each wired like
            // the level 3 pieces.
            case 12:
                _prefabs[0].name = "AnswerZero";
                _prefabs[0].transform.SetParent(_answerContainer.transform, false);
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(200f, 200f);
                _prefabTransforms[0].anchoredPosition = new Vector3(-390f, 60f, 0f);
                _prefabImages[0].sprite = m_sprites[6];
                _prefabImages[0].raycastTarget = true;
                _prefabButtons[0].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[0]);
                });
                _prefabAnimators[0].SetTrigger("Entry");

                _prefabs[1].name = "FirstAnswer";
                _prefabs[1].transform.SetParent(_answerContainer.transform, false);
                _prefabs[1].gameObject.SetActive(true);
                _prefabTransforms[1].sizeDelta = new Vector2(200f, 200f);
                _prefabTransforms[1].anchoredPosition = new Vector3(-110f, 0f, 0f);
                _prefabImages[1].sprite = m_sprites[7];
                _prefabImages[1].raycastTarget = true;
                _prefabButtons[1].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[1]);
                });
                _prefabAnimators[1].SetTrigger("Entry");

                _prefabs[2].name = "MinusOne";
                _prefabs[2].transform.SetParent(_answerContainer.transform, false);
                _prefabs[2].gameObject.SetActive(true);
                _prefabTransforms[2].sizeDelta = new Vector2(200f, 200f);
                _prefabTransforms[2].anchoredPosition = new Vector3(165f, -25f, 0f);
                _prefabImages[2].sprite = m_sprites[8];
                _prefabImages[2].raycastTarget = true;
                _prefabButtons[2].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[2]);
                });
                _prefabAnimators[2].SetTrigger("Entry");

                _prefabs[3].name = "SecondAnswer";
                _prefabs[3].transform.SetParent(_answerContainer.transform, false);
                _prefabs[3].gameObject.SetActive(true);
                _prefabTransforms[3].sizeDelta = new Vector2(200f, 200f);
                _prefabTransforms[3].anchoredPosition = new Vector3(440f, 50f, 0f);
                _prefabImages[3].sprite = m_sprites[9];
                _prefabImages[3].raycastTarget = true;
                _prefabButtons[3].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[3]);
                });
                _prefabAnimators[3].SetTrigger("Entry");

                break;
            // Parented to the lives text with no sprite, so the lives display itself becomes the
            // clickable answer.
            case 13:
                _prefabs[0].transform.SetParent(m_livesText.transform, false);
                _prefabs[0].name = "AnswerZero";
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(110f, 110f);
                _prefabTransforms[0].anchoredPosition = new Vector3(0f, 0f, 0f);
                _prefabImages[0].sprite = null;
                _prefabImages[0].raycastTarget = true;
                _prefabButtons[0].onClick.AddListener(delegate
                {
                    m_levelController.OnAnswerClick(_prefabs[0]);
                });
                _prefabAnimators[0].SetTrigger("Idle");
                break;
            case 14:
                _prefabs[0].transform.SetParent(_answerContainer.transform, false);
                _prefabs[0].gameObject.SetActive(true);
                _prefabTransforms[0].sizeDelta = new Vector2(300f, 300f);
                _prefabTransforms[0].anchoredPosition = new Vector3(0f, 0f, 0f);
                _prefabImages[0].sprite = m_sprites[10];
                _prefabImages[0].raycastTarget = false;
                _prefabAnimators[0].SetTrigger("Entry");
                break;
            case 15:
                _levelsContainer[2].SetActive(true);
                break;
            case 16:
                break;
            case 17:
                LevelSeventeen();
                break;
            // Arms the Update check; the level is answered only once the "thq3_18" flag reads 1.
            case 18:
                trigger = true;
                break;
            case 19:
                break;
            case 20:
                _levelsContainer[3].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Reparses the same round's level number, so it must run while _currentRound still points at
    /// the level being left; after advancing it would undo the wrong level.
    /// </summary>
    public void CheckOutLevel()
    {
        int level = int.Parse(m_levelController._allLevels[m_levelController._currentRound].levelNumber);
        switch (level)
        {
            case 1:
                break;
            case 2:
                // Levels 2 and 13 hide their piece at once, while the other levels play Exit and
                // leave the object active until a later level reparents it.
                _prefabImages[0].raycastTarget = false;
                _prefabButtons[0].onClick.RemoveAllListeners();
                _prefabs[0].gameObject.SetActive(false);
                break;
            case 3:
                _prefabImages[0].raycastTarget = false;
                _prefabButtons[0].onClick.RemoveAllListeners();
                _prefabAnimators[0].SetTrigger("Exit");

                _prefabImages[1].raycastTarget = false;
                _prefabButtons[1].onClick.RemoveAllListeners();
                _prefabAnimators[1].SetTrigger("Exit");

                _prefabImages[2].raycastTarget = false;
                _prefabButtons[2].onClick.RemoveAllListeners();
                _prefabAnimators[2].SetTrigger("Exit");
                break;
            case 4:
                break;
            case 5:
                _prefabAnimators[0].SetTrigger("Exit");
                _prefabAnimators[1].SetTrigger("Exit");
                // A bounce still running is stopped, so it renames no button of a later level.
                StopCoroutine("LevelFiveWoof");
                // This undoes the AnswerZero rename from LevelFiveWoof.
                m_levelController._answerObjects[0].name = "FirstAnswer";
                m_levelController._answerObjects[1].name = "SecondAnswer";
                m_levelController._answerObjects[2].name = "ThirdAnswer";
                m_levelController._answerObjects[3].name = "FourthAnswer";
                break;
            case 6:
                _prefabAnimators[0].SetTrigger("Exit");
                break;
            case 7:
                _levelsContainer[0].SetActive(false);
                break;
            case 8:
                break;
            case 9:
                // ResetPrefabs after the stop clears the cyan highlight and the names the loop
                // left behind.
                StopCoroutine("LevelNine");
                ResetPrefabs();
                break;
            case 10:
                m_levelController._answerTexts[0].font = m_fonts[0];
                m_levelController._answerTexts[1].font = m_fonts[0];
                m_levelController._answerTexts[2].font = m_fonts[0];
                m_levelController._answerTexts[3].font = m_fonts[0];
                break;
            case 11:
                _levelsContainer[1].SetActive(false);
                break;
            case 12:
                _prefabImages[0].raycastTarget = false;
                _prefabButtons[0].onClick.RemoveAllListeners();
                _prefabAnimators[0].SetTrigger("Exit");

                _prefabImages[1].raycastTarget = false;
                _prefabButtons[1].onClick.RemoveAllListeners();
                _prefabAnimators[1].SetTrigger("Exit");

                _prefabImages[2].raycastTarget = false;
                _prefabButtons[2].onClick.RemoveAllListeners();
                _prefabAnimators[2].SetTrigger("Exit");

                _prefabImages[3].raycastTarget = false;
                _prefabButtons[3].onClick.RemoveAllListeners();
                _prefabAnimators[3].SetTrigger("Exit");
                break;
            case 13:
                _prefabImages[0].raycastTarget = false;
                _prefabButtons[0].onClick.RemoveAllListeners();
                _prefabs[0].gameObject.SetActive(false);
                break;
            case 14:
                _prefabAnimators[0].SetTrigger("Exit");
                break;
            case 15:
                _levelsContainer[2].SetActive(false);
                break;
            case 16:
                break;
            case 17:
                // ResetPrefabs here also puts the "thq3_17_lives" value back to 1 from the 3
                // written by LevelSeventeen.
                ResetPrefabs();
                break;
            case 18:
                // Clearing trigger first means Update cannot fire CheckAnswer while the flag is
                // set to 1 here; ResetPrefabs later writes 0.
                PlayerPrefs.SetInt("thq3_18", 1);
                trigger = false;
                break;
            case 19:
                break;
            case 20:
                _levelsContainer[3].SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The integer overload of Random.Range excludes its upper bound, so times is 1, 2 or 3.
    /// </summary>
    public void LevelFive()
    {
        int times = Random.Range(1, 4);
        StartCoroutine("LevelFiveWoof", times);
    }
    /// <summary>
    /// After a one-second wait each bounce drops slot 1 by 15 units, lifts it back by 15 with 0.15
    /// s steps, then pauses 0.3 s, leaving the net position unchanged; with times = 2 the run lasts
    /// 1 + 2 × 0.6 = 2.2 s.
    /// </summary>
    private IEnumerator LevelFiveWoof(int times)
    {
        yield return new WaitForSeconds(1f);
        for (int a = 0; a < times; a++)
        {
            for (int b = 0; b < 2; b++)
            {
                if (b == 0)
                {
                    _prefabTransforms[1].anchoredPosition = new Vector2(_prefabTransforms[1].anchoredPosition.x, _prefabTransforms[1].anchoredPosition.y - 15f);
                }
                else
                {
                    _prefabTransforms[1].anchoredPosition = new Vector2(_prefabTransforms[1].anchoredPosition.x, _prefabTransforms[1].anchoredPosition.y + 15f);
                }
                yield return new WaitForSeconds(.15f);
            }
            yield return new WaitForSeconds(.3f);
        }
        // The bounce count picks the answer: times = 2 renames _answerObjects[1]; until this runs,
        // none of the answers is renamed by this method.
        m_levelController._answerObjects[times - 1].name = "AnswerZero";
    }
    /// <summary>
    /// Every 0.2 s one answer turns cyan and is named AnswerZero while the rest turn white and are
    /// named MinusOne, so the highlighted answer moves on each tick.
    /// </summary>
    private IEnumerator LevelNine()
    {
        int cont = 0;
        // The flag is read only after each wait, so clearing trigger ends the loop at its next
        // check without further changes.
        while (trigger)
        {
            for (int i = 0; i < m_levelController._answerImage.Length; i++)
            {
                if (i == cont)
                {
                    m_levelController._answerImage[i].color = Color.cyan;
                    m_levelController._answerButton[i].name = "AnswerZero";
                }
                else
                {
                    m_levelController._answerButton[i].name = "MinusOne";
                    m_levelController._answerImage[i].color = Color.white;
                }
            }
            // cont runs 0, 1, 2, 3 and wraps to 0, so the highlight cycles through four slots.
            cont++;
            if (cont == 4)
            {
                cont = 0;
            }
            yield return new WaitForSeconds(.2f);
        }
    }
    /// <summary>
    /// Random.Range(0, 4) picks slot 0 to 3; that slot is named AnswerZero and shows the stored
    /// "thq3_17" value, defaulting to 0.
    /// </summary>
    public void LevelSeventeen()
    {
        int randomAnswer = Random.Range(0, 4);
        for (int i = 0; i < m_levelController._answerTexts.Length; i++)
        {
            if (i == randomAnswer)
            {
                m_levelController._answerObjects[i].name = "AnswerZero";
                m_levelController._answerTexts[i].text = PlayerPrefs.GetInt("thq3_17", 0).ToString();
            }
            else
            {
                // Runs once for each other slot, so the value 3 is written three times with the
                // same result.
                PlayerPrefs.SetInt("thq3_17_lives", 3);
                // Redrawn until it differs from the stored value, so with a stored value in 0 to
                // 34 only the chosen slot shows it; each redraw is in 0 to 34.
                int randomNumber = Random.Range(0, 35);
                while (randomNumber == PlayerPrefs.GetInt("thq3_17", 0))
                {
                    randomNumber = Random.Range(0, 35);
                }
                m_levelController._answerTexts[i].text = randomNumber.ToString();
            }
        }
    }
    /// <summary>
    /// On level 18, sending the app to the background sets the flag that Update then acts on.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (m_levelController._allLevels[m_levelController._currentRound].levelNumber.Equals("18"))
        {
            if (pauseStatus)
            {
                PlayerPrefs.SetInt("thq3_18", 1);
            }
        }
    }

    /// <summary>
    /// Polls every frame; clearing trigger before CheckAnswer(0) makes the call fire once even
    /// though the flag stays 1 until ResetPrefabs or the level exit.
    /// </summary>
    void Update()
    {
        if (m_levelController._allLevels[m_levelController._currentRound].levelNumber.Equals("18"))
        {
            if (PlayerPrefs.GetInt("thq3_18", 0) == 1)
            {
                if (trigger)
                {
                    trigger = false;
                    m_levelController.CheckAnswer(0);
                }
            }
        }
    }
    /// <summary>
    /// Returns the shared controller UI to a neutral state: containers hidden, piece clicks and
    /// listeners removed, colors white, font 0, original answer names, flags reset and trigger
    /// cleared.
    /// </summary>
    public void ResetPrefabs()
    {
        for (int i = 0; i < _levelsContainer.Length; i++)
        {
            _levelsContainer[i].SetActive(false);
        }
        for (int j = 0; j < _prefabImages.Length; j++)
        {
            _prefabImages[j].raycastTarget = false;
            _prefabButtons[j].onClick.RemoveAllListeners();
            // All listeners on the controller's four answer buttons are removed, including any
            // added elsewhere, and one per button is added back below.
            m_levelController._answerButton[j].onClick.RemoveAllListeners();
            m_levelController._answerImage[j].color = Color.white;
            m_levelController._answerTexts[j].font = m_fonts[0];
        }
        PlayerPrefs.SetInt("thq3_18", 0);
        // Sets the lives value that LevelSeventeen raises to 3 back to 1.
        PlayerPrefs.SetInt("thq3_17_lives", 1);
        m_levelController._answerObjects[0].name = "FirstAnswer";
        m_levelController._answerObjects[1].name = "SecondAnswer";
        m_levelController._answerObjects[2].name = "ThirdAnswer";
        m_levelController._answerObjects[3].name = "FourthAnswer";
        // Each button passes its matching _answerObjects entry, read when clicked, so a later
        // rename of that object is seen by the click.
        m_levelController._answerButton[0].onClick.AddListener(delegate
        {
            m_levelController.OnAnswerClick(m_levelController._answerObjects[0]);
        });
        m_levelController._answerButton[1].onClick.AddListener(delegate
        {
            m_levelController.OnAnswerClick(m_levelController._answerObjects[1]);
        });
        m_levelController._answerButton[2].onClick.AddListener(delegate
        {
            m_levelController.OnAnswerClick(m_levelController._answerObjects[2]);
        });
        m_levelController._answerButton[3].onClick.AddListener(delegate
        {
            m_levelController.OnAnswerClick(m_levelController._answerObjects[3]);
        });
        trigger = false;
    }
    /// <summary>
    /// Toggles only Button.interactable on the four pieces; raycastTarget and the controller's own
    /// answer buttons are left as they are.
    /// </summary>
    public void DisablePrefabsButtons(bool disable)
    {
        for (int i = 0; i < _prefabButtons.Length; i++)
        {
            _prefabButtons[i].interactable = !disable;
        }
    }
}
