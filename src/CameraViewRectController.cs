/*
 * Adjusts the main camera at startup so its visible width equals that of a 9:16 frame.
 */
using UnityEngine;

//カメラのフレームをアスペクト比で9：16固定にするスクリプト
public class CameraViewRectController : MonoBehaviour
{
    private void Awake()
    {
        float targetAspectRatio = 9f / 16f;

        // 現在のアスペクト比を算出
        float realAspectRatio = (float)Screen.width / (float)Screen.height;
        // 現在のアスペクト比/目標アスペクト比
        
        float t = realAspectRatio / targetAspectRatio;
        
        //　カメラのサイズを調整する
        Camera c = Camera.main;
        // Example: a 3:4 screen gives t = 0.75 / 0.5625 ≈ 1.33, so the size shrinks to 0.75 of its
        // value.
        c.orthographicSize *= 1f / t;
    }
}
