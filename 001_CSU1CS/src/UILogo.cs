/*
 * Startup logo screen: InitUI spawns the logo prefab under the UI root, and the component's Start
 * picks a sound and animation by platform and system language. Update counts time and, after 5 s
 * for the first variant or 3 s for the second, opens the next startup screen by game channel and
 * destroys the logo, whose OnDestroy unloads unused assets.
 */
using UnityEngine;




public class UILogo : MonoBehaviour
{
    private float timer;
    bool needShowHero = true;

    public static void InitUI()
    {
        //run once in a whole launch game
        _initReal();
    }

    static void _initReal()
    {
        GameObject prefab = Resources.Load("Prefab/ResUpdator/ui_logo") as GameObject;
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        obj.transform.SetParent(U1SceneObjs.UIRoot.transform);
    }

    #region Unity自动调用函数

    // Use this for initialization
    void Start()
    {
        // True only off the Windows player and editor with a Chinese system language; this
        // replaces the field's default of true.
        needShowHero = Application.platform != RuntimePlatform.WindowsPlayer &&
            Application.platform != RuntimePlatform.WindowsEditor &&
            (Application.systemLanguage == SystemLanguage.Chinese ||
            Application.systemLanguage == SystemLanguage.ChineseSimplified ||
            Application.systemLanguage == SystemLanguage.ChineseTraditional);
            
        AudioManager.Initialize_FirstMusic();

        var ani = gameObject.GetComponent<Animator>();
        // Without an Animator the sounds are not posted either.
        if (ani != null)
        {
            if (needShowHero)
            {
                AkSoundEngine.PostEvent("logo_hero", U1SceneObjs.UICamera);
                ani.runtimeAnimatorController = Resources.Load("Prefab/ResUpdator/an/ui_logo 1") as RuntimeAnimatorController;
            }
            else
            {
                AkSoundEngine.PostEvent("logo_norbenor", U1SceneObjs.UICamera);
                ani.runtimeAnimatorController = Resources.Load("Prefab/ResUpdator/an/ui_logo 2") as RuntimeAnimatorController;
            }
        }

        timer = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        bool shouldChangescene = false;

        if (needShowHero && timer >= 5.0f)
        {
            shouldChangescene = true;
        }
        else if (!needShowHero && timer >= 3.0f)
        {
            shouldChangescene = true;
        }

        if (shouldChangescene)
        {
            // One channel gets UITrueWords; every other channel goes to the resource update
            // screen.
            if (U1G.WELLANOGameInit.GetGameChannel() == "lordevo")
            {
                UITrueWords.InitUI();
            }
            else
            {
                UIResUpdate.InitUI();
            }
            // Deactivating first stops further Update calls, since Destroy takes effect only at
            // the end of the frame.
            gameObject.SetActive(false);
            Object.Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }

    #endregion
}
