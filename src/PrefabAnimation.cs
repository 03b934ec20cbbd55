/*
 * Caches the Animator; OnAnimationEnds sets its Idle trigger and then deactivates this object.
 */
using UnityEngine;

public class PrefabAnimation : MonoBehaviour {

    Animator _animator;

	void Awake () {
        _animator = GetComponent<Animator>();
	}

    public void OnAnimationEnds()
    {
        _animator.SetTrigger("Idle");
        gameObject.SetActive(false);
    }
}
