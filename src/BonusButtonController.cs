/*
 * Drains the bonus button's radial fill over time, then hides it and shows the continue button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BonusButtonController : MonoBehaviour
{
    [SerializeField]
    private GameObject continueBtn, bonusBtn;
    private Image img;
    private float speed = 0.3f;
    private float waitTime = 0.01f;

    private void Start()
    {
        img = bonusBtn.GetComponent<Image>();
        StartCoroutine("CountDown");
    }

    private IEnumerator CountDown()
    {
        while (true)
        {
            // Each resume removes 0.3 per second of the last frame, so when it resumes once per
            // frame a full fill of 1 empties in about 3.3 seconds.
            img.fillAmount -= speed * Time.deltaTime;
            if (img.fillAmount <= 0)
            {
                break;
            }
            yield return new WaitForSeconds(waitTime);
        }
        bonusBtn.SetActive(false);
        continueBtn.SetActive(true);
        yield break;
    }
}
