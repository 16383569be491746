// The start does the engine's part: builds the scene, runs frames, sends a tap and a contact.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static AppListScrollViewController list;
    public static GameObject bonus, next, enemy;
    public static Animator chair, spotLight;

    public static void Build()
    {
        // Clearing first lets Build run again for each test, since every new GameObject adds
        // itself to this same scene list.
        Engine.scene.Clear();
        // Screen size is set before the camera controller is added, because AddComponent runs
        // Awake and OnEnable at once.
        Screen.width = 1080;
        Screen.height = 2340;
        new GameObject("Main Camera").AddComponent<Camera>().orthographicSize = 5;
        Camera.main.gameObject.AddComponent<CameraViewRectController>();
        GameObject prefab = new("appButton");
        // The template goes inactive before its components are added, so only Awake runs on it;
        // OnEnable and Start never do.
        prefab.SetActive(false);
        prefab.AddComponent<AppButton>().buttonImage = prefab.AddComponent<Image>();
        list = new GameObject("AppList").AddComponent<AppListScrollViewController>();
        list.content = new GameObject("content").AddComponent<RectTransform>();
        list.appButton = prefab;
        bonus = new GameObject("bonusBtn").AddComponent<Image>().gameObject;
        next = new("continueBtn");
        next.SetActive(false);
        Wire(new GameObject("Bonus").AddComponent<BonusButtonController>(), "bonusBtn", bonus, "continueBtn", next);
        chair = new GameObject("Chair").AddComponent<Animator>();
        spotLight = new GameObject("SpotLight").AddComponent<Animator>();
        Wire(chair.gameObject.AddComponent<ChairController>(), "animator", chair, "spotLightAnimator", spotLight);
        // NameToLayer gives -1 if "Enemy" is not listed in TagManager.asset.
        enemy = new("Enemy") { layer = LayerMask.NameToLayer("Enemy") };
        // The enemy stays inactive until SetEnemyColor is called, so ChangeColor's OnEnable runs
        // only once the colour values are set.
        enemy.SetActive(false);
        enemy.AddComponent<Collider2D>();
        Wire(enemy.AddComponent<ChangeColor>(), "img", enemy.AddComponent<SpriteRenderer>());
        // 75 of 100 is in the same band as 70 of 100 in the tests, so Main prints _Hue 295.
        enemy.GetComponent<ChangeColor>().SetEnemyColor(75, 100);
        enemy.SetActive(true);
    }

    // Sets private serialized fields, as the engine's loader does.
    static void Wire(object script, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            // Arguments come in name, value pairs, so an odd count throws. A name not found on the
            // script's type gives a null field and throws.
            script.GetType().GetField((string)fields[i], Component.All).SetValue(script, fields[i + 1]);
        }
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            // Each frame adds 1/60 s to Time.time, so Run(240) moves on 4 s.
            Engine.Frame(1f / 60);
        }
    }

    /// <summary>
    /// This throws KeyNotFoundException until something has set _Hue on this material.
    /// </summary>
    public static float Hue() => enemy.GetComponent<SpriteRenderer>().material.floats["_Hue"];

    public static void Main()
    {
        Build();
        Run(240);
        // App buttons are found as the objects parented to the list's content.
        AppButton[] buttons = Engine.scene.Where(o => o.transform.parent == list.content).Select(o => o.GetComponent<AppButton>()).ToArray();
        Console.WriteLine($"camera size {Camera.main.orthographicSize}");
        Console.WriteLine($"list shown {list.gameObject.activeSelf}, icons {string.Join(" ", buttons.Select(b => b.buttonImage.sprite.name))}");
        Array.ForEach(buttons, b => b.OnClick());
        Console.WriteLine($"bonus shown {bonus.activeSelf}, continue shown {next.activeSelf}");
        // This hands the enemy's collider to every component on the chair, as a physics contact
        // would.
        chair.gameObject.SendMessage("OnTriggerStay2D", enemy.GetComponent<Collider2D>());
        Console.WriteLine($"chair {string.Join(" ", chair.triggers)}, spotlight {string.Join(" ", spotLight.triggers)}");
        Console.WriteLine($"enemy _Hue {Hue()}");
    }
}
