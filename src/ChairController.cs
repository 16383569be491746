/*
 * Plays the chair and spotlight animations while an Enemy-layer collider is in its trigger.
 */
using UnityEngine;

public class ChairController : MonoBehaviour
{
    [SerializeField]
    Animator animator;
    [SerializeField]
    Animator spotLightAnimator;

    private void OnTriggerStay2D(Collider2D other)
    {
        // OnTriggerStay2D runs each physics step during the overlap, so both triggers are set
        // repeatedly.
        if (other.gameObject.layer == LayerMask.NameToLayer("Enemy"))
        {
            //アニメーションを再生
            animator.SetTrigger("isMove");
            //スポットライトも再生
            spotLightAnimator.SetTrigger("isTurnOn");
        }
    }
}
