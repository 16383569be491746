/*
 * On Start, hides its own object, then creates one button per app name under content and tells
 * each its name and position.
 */
using UnityEngine;

public class AppListScrollViewController : MonoBehaviour
{
    public RectTransform content;
    public GameObject appButton;

    private void Start()
    {
        gameObject.SetActive(false);
        for (int i = 0; i < Common.Define.APP_NAMES.Length; i++)
        {
            GameObject _obj = Instantiate(appButton);
            //もし生成がうまくいかなければ確認して、()内に--親オブジェクト設定時に座標がずれなかったのでここなら大丈夫か--
            _obj.transform.SetParent(content, false);
            //このボタンが何を生成するものかを伝える
            _obj.GetComponent<AppButton>().SetInformation(Common.Define.APP_NAMES[i], i);
        }
    }
}
