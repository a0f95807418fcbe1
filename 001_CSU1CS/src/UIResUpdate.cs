/*
 * Resource update screen pieces: a table of message ids, a reusable OK/Cancel dialog, and the
 * screen component. InitUI spawns the screen prefab under the UI root and attaches UIResUpdate,
 * which polls each frame and removes the screen once game initialization reports done.
 * ResUpdateOKCancelBox wraps an existing dialog transform: InitWithRoot must run once before Show
 * or Hide, and Show swaps in a new OK action each time.
 */
using UnityEngine;

using UnityEngine.UI;






/// <summary>
/// Integer message ids numbered 0 to 45 with no gaps or repeats; a new id takes the next free
/// number.
/// </summary>
internal class UIResUpdateWords

{

    // error message

    public const int USSE_UPDATE_FAIL = 0;



    // downloading progress information

    public const int USSE_DOWNLOAD_PROGRESS = 1;



    //checking update

    public const int USSE_CHECKUPDATE_BEGIN = 2;



    //checkupdate success

    public const int USSE_CHECKUPDATE_SUCCESS = 3;



    //checkupdate fail

    public const int USSE_CHECKUPDATE_FAIL = 4;



    //download fail

    public const int USSE_DOWNLOAD_FAIL = 5;



    // download success

    public const int USSE_DOWNLOAD_SUCCESS = 6;



    // validate data

    public const int USSE_VALIDATE_BEGIN = 7;



    // validate progress

    public const int USSE_VALIDATE_PROGRESS = 8;



    // validate complete

    public const int USSE_VALIDATE_END = 9;



    // all finished complete

    public const int USSE_UPDATE_SUCCESS = 10;



    // ask update dialog pre

    public const int USSE_UPDATE_ASK_PRE = 11;



    // ask update dialog suf

    public const int USSE_UPDATE_ASK_SUF = 12;



    // downloading failed need download full package

    public const int USSE_NEED_DOWNLOAD_FULL_PKG = 13;



    // need restart

    public const int USSE_NEED_RESTART = 14;



    // http connect failed

    public const int USSE_SERVER_BROKEN = 15;



    // disk not enough space

    public const int USSE_NOT_ENOUGH_SPACE = 16;



    // error code is....

    public const int USSE_ERROR_CODE_IS = 17;



    // enter game info

    public const int USSE_ENTERING = 18;



    // loading

    public const int USSE_LOADING = 19;



    // extracting

    public const int USSE_EXTRACTING = 20;



    // ok

    public const int USSE_BTN_OK = 21;



    // cancel

    public const int USSE_BTN_CANCEL = 22;



    //begin downloading

    public const int USSE_DOWNLOAD_BEGIN = 23;



    // fix client

    public const int USSE_FIX_CLIENT = 24;



    // repair message

    public const int USSE_REPAIR_MSG = 25;



    // show warning msg

    public const int USSE_WARNING = 26;



    // show network confirm

    public const int USSE_NETWORK_CONFIRM = 27;



    public const int USSE_RUERR_UNKNOWN = 28;

    public const int USSE_RUERR_PATCHLIST_DOWNLOAD_FAIL = 29;

    public const int USSE_RUERR_PATCHLIST_PARSE_FAIL = 30;

    public const int USSE_RUERR_DOWNLOAD_TIMEOUT = 31;

    public const int USSE_RUERR_DOWNLOAD_CONNECT_FAIL = 32;

    public const int USSE_RUERR_DOWNLOAD_MD5CHECK_ERROR = 33;

    public const int USSE_RUERR_DISK_WRITE_ERROR = 34;

    public const int USSE_RUERR_VERSION_WRITE_ERROR = 35;

    public const int USSE_RUERR_PATCHLIST_VERSION_ERROR = 36;

    public const int USSE_RUERR_PATCH_PRIFIX_DOWNLOAD_ERR = 37;

    public const int USSE_RUERR_PATCH_PRIFIX_PARSE_ERR = 38;



    public const int USSE_DEVICE_NOT_SUPPORTED = 39;

    public const int USSE_VERSION_NOMORE_SUPPORT = 40;



    public const int USSE_TEST_NETWORK = 41;

    public const int USSE_TEST_NETWORK_TIPS = 42;



    public const int USSE_WARMUP_SHADER = 43;



	public const int USSE_UPGRADE = 44;



	public const int USSE_EXIT = 45;



    public UIResUpdateWords()

    {

    }

}



/// <summary>
/// Wraps a prefab subtree and creates nothing, so the root must already hold msg_bg with txt_msg,
/// title/txt_title, btn_ok and btn_cancel, each button with a lable child.
/// </summary>
class ResUpdateOKCancelBox

{

    Transform mOkCancelBox;

    Text mOkCancelBoxTitle;

    Text mOkCancelBoxMsg;

    Button mOkBtn;

    Button mCancelBtn;



    Vector2 mOkBtnOrigPos;

    RectTransform mOkBtnTran;



    public ResUpdateOKCancelBox( )

    {

        

    }



    public void InitWithRoot(Transform root, string txtOk, string txtCancel)

    {

        mOkCancelBox = root;

        // Stays hidden until Show is called.
        mOkCancelBox.gameObject.SetActive( false );



        // Transform.Find returns null for a missing child, so a wrong layout fails here with
        // NullReferenceException.
        mOkCancelBoxMsg = mOkCancelBox.Find("msg_bg").Find("txt_msg").GetComponent<Text>();

        mOkCancelBoxTitle = mOkCancelBox.Find("msg_bg").Find("title").Find("txt_title").GetComponent<Text>();

        mOkBtn = mOkCancelBox.Find("msg_bg").Find("btn_ok").GetComponent<Button>();

        mCancelBtn = mOkCancelBox.Find("msg_bg").Find("btn_cancel").GetComponent<Button>();



        mOkBtn.transform.Find("lable").GetComponent<Text>().text = txtOk;

        mCancelBtn.transform.Find("lable").GetComponent<Text>().text = txtCancel;

        // Cancel is wired once here and only hides; it runs no caller action.
        mCancelBtn.onClick.AddListener(() => { this.Hide(); });

    }



    public void Show(string title, string msg, UnityEngine.Events.UnityAction call)

    {

        mOkCancelBoxTitle.text = title;

        mOkCancelBoxMsg.text = msg;

        // Clears the previous action so only the latest callback fires. OK does not hide the box
        // by itself; the callback must call Hide if the box should close.
        mOkBtn.onClick.RemoveAllListeners();

        mOkBtn.onClick.AddListener(call);

                

        mOkCancelBox.gameObject.SetActive(true);

    }



    public void Hide()

    {

        mOkCancelBox.gameObject.SetActive(false);

    }

}



/// <summary>
/// The resource update screen. It stays up while WELLANOGameInit checks and extracts the game's
/// files, and goes once the game init is done and Lua takes over.
/// </summary>
public class UIResUpdate : MonoBehaviour

{

    public static void InitUI()

    {

        GameObject prefab = Resources.Load("Prefab/ResUpdator/ui_resupdate") as GameObject;

        GameObject obj = GameObject.Instantiate(prefab) as GameObject;

        obj.transform.SetParent(U1SceneObjs.UIRoot.transform);

        // The polling component is attached here at runtime.
        obj.AddComponent<UIResUpdate>();

    }



    void Update()

    {

        // Checked every frame; the screen stays until this reports true.
        if (U1G.WELLANOGameInit.IsGameInitDone())

        {

            // Inactive at once so it stops drawing and updating this frame, before the deferred
            // Destroy.
            gameObject.SetActive(false);

            Object.Destroy(gameObject);

        }

    }

}
