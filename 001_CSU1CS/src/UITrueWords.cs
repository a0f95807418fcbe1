using UnityEngine;

/// <summary>
/// The notice screen some channels show after the logo. It stays for ShowTime seconds and then
/// hands on to the resource update screen, as UILogo does for the other channels.
/// </summary>
public class UITrueWords : MonoBehaviour
{
    public const float ShowTime = 3.0f;

    float timer = 0.0f;

    public static void InitUI()
    {
        GameObject prefab = Resources.Load("Prefab/ResUpdator/ui_truewords") as GameObject;
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        obj.transform.SetParent(U1SceneObjs.UIRoot.transform);
        obj.AddComponent<UITrueWords>();
    }

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= ShowTime)
        {
            UIResUpdate.InitUI();
            gameObject.SetActive(false);
            Object.Destroy(gameObject);
        }
    }
}
