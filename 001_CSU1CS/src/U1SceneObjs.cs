/*
 * Caches the main scene objects, found by absolute hierarchy path when U1G.Init runs. The camera
 * and fog lookups call GetComponent on the Find result, so a missing object throws
 * NullReferenceException instead of leaving a null.
 */
using UnityEngine;



public class U1SceneObjs
{

    public static GameObject UICamera;

    public static GameObject UIRoot;

    public static Camera U1MainCamera;

    public static Camera UIOverModelCamera;

    public static FOWSystem FOW;



    public static void Init()

    {

        UIRoot = GameObject.Find("/u1_uiroot/");

        UICamera = GameObject.Find("/u1_uiroot/uiCamera");

        U1MainCamera = GameObject.Find("/CamPosCtrl/mainCamera").GetComponent<Camera>();

        UIOverModelCamera = GameObject.Find("/u1_uiroot/uiOverModelCamera").GetComponent<Camera>();

        FOW = GameObject.Find("/FowSystem").GetComponent<FOWSystem>();

    }

}
