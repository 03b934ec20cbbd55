/*
 * Fades the attached Image's alpha to a target value over 0.4 seconds in a coroutine, always
 * setting the color to black.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopUpAnimation : MonoBehaviour
{
    Image popUpImage;
    float _speed = 0.4f;

    private void Awake()
    {
        popUpImage = this.gameObject.GetComponent<Image>();
    }

    public void OnPopUpStart(float alpha)
    {
        // A second call before the first fade ends runs both fades at the same time.
        StartCoroutine(FadeTo(alpha, _speed));
    }

    IEnumerator FadeTo(float aValue, float aTime)
    {
        float alpha = popUpImage.color.a;

        // t grows by deltaTime/0.4 each frame, about 0.042 at 60 fps. The fade therefore takes
        // about 24 frames, and the last step may stop just short of aValue.
        for (float t=0.0f; t<=1.0f; t+=Time.deltaTime/aTime)
        {
            Color newColor = new Color(0, 0, 0, Mathf.Lerp(alpha, aValue, t));
            popUpImage.color = newColor;
            yield return null;
        }
    }
}
