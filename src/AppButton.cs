/*
 * Displays an app's icon and, when clicked, opens that app's Google Play page; SetInformation must
 * be called first, since OnClick reads the index it stores.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;

/// <summary>
/// おもしろいことができるやつのボタン
/// </summary>
public class AppButton : MonoBehaviour
{
    /// iOS用のプラグインインターフェース
    [DllImport("__Internal")]
    private static extern void _showSKStoreProductViewController(int appID);

    public Image buttonImage;
    int indexNum;

    public void SetInformation(string name, int index)
    {
        //アプリのアイコンを読み込む
        string path = "Textures/icon/" + name;
        Sprite[] iconSprites;
        iconSprites = Resources.LoadAll <Sprite>(path);
        // If no sprites are found under that name, the firejump icon is used instead, and only the
        // first sprite found is shown.
        if(iconSprites.Length == 0)
        {
            iconSprites = Resources.LoadAll<Sprite>("Textures/icon/firejump");
            buttonImage.sprite = iconSprites[0];
        }
        else
        {
            buttonImage.sprite = iconSprites[0];
        }
        indexNum = index;
    }
    public void OnClick()
    {
        // indexNum must be a valid index into the store ID array.
        Application.OpenURL(string.Format("market://details?id={0}", Common.Define.APP_GOOGLE_PLAY_STORE_IDS[indexNum]));
    }
}
