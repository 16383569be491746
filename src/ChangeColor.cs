/*
 * Tints a sprite by the enemy's remaining health ratio each time it is enabled, and cycles the hue
 * for rare enemies; SetEnemyColor must run before enabling, or the earlier ratio (0 at first) is
 * used.
 */
using System.Collections;
using UnityEngine;

public class ChangeColor : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer img;
    public bool isRare;
    private float rate;

    private void OnEnable()
    {
        // Example: hp 65 of 100 gives rate 0.65 and hue 0; below 0.6 gives 70, and 0.8 or above
        // gives 220.
        if (rate < 0.6f)
        {
            img.material.SetFloat("_Hue", 70f);
        }
        else if (rate >= 0.6f && rate < 0.7f)
        {
            img.material.SetFloat("_Hue", 0f);
        }
        else if (rate >= 0.7f && rate < 0.8f)
        {
            img.material.SetFloat("_Hue", 295f);
        }
        else
        {
            img.material.SetFloat("_Hue", 220f);
        }

        if (isRare)
        {
            StartCoroutine("ChangeColorRotation");
        }
    }

    public void SetEnemyColor(float hp, float hpMax)
    {
        rate = hp / hpMax;
    }

    private IEnumerator ChangeColorRotation()
    {
        float wait = 0.01f;
        float hue = 0f;
        while (true)
        {
            if (hue > 1080f)
            {
                hue = 0f;
            }
            // The counter runs 0 to 1080 before restarting, so this sets hue values from 0 to 4320
            // in steps of 4.
            img.material.SetFloat("_Hue", hue * 4f);
            hue = hue + 1;
            yield return new WaitForSeconds(wait);
        }
    }
}
