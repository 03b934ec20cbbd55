/*
 * When OnVictoryEnd is called, plays the clip named victoryIdle on the assigned Animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class VictoryAnimation : MonoBehaviour {

    public Animation victoryAnimations;

    public void OnVictoryEnd()
    {
        victoryAnimations.Play("victoryIdle");
    }
}
