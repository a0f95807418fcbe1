/*
 * Drives an interactive path-finding test through Lua. Awake loads a Lua module and fetches three
 * global functions. Update turns released left clicks into positions sent to Lua, alternating
 * start and end through isSetBeginPos: the first release sets the start, the second sets the end,
 * and the third starts over. OnGUI draws a pixel grid and then asks Lua for map blocks.
 */
using UnityEngine;
using LuaInterface;
using CSU1CS;

public class PathFindMainTest : MonoBehaviour {
   
    Vector2 beginPos, endPos;

    //表示是否执行设置起点
    bool isSetBeginPos = false;

    //通用控制台渲染矩形的工具
    public Material rectMat;
    public Shader shader = null;
    private LuaScriptMgr lua;

     //lua函数
    LuaFunction luaGetMapBlockForTest;
    LuaFunction luaPathFindTestSetEndPos;
    LuaFunction luaPathFindTestSetBeginPos;

        /// <summary>
        /// The functions are looked up only after DoFile has loaded the module, and Update and
        /// OnGUI call them, so this must run first, which Awake does. The manager is created once,
        /// but Start and DoFile run on every call.
        /// </summary>
        void InitLua() {
            if (lua == null)
            {
                lua = new LuaScriptMgr();
            }
            lua.Start();
            string luaModulePath = "U1/PathFind/PathFindMainTest";
            lua.DoFile(luaModulePath);

		    luaGetMapBlockForTest = lua.GetLuaFunction("U1GetMapBlockForTest");
                luaPathFindTestSetEndPos = lua.GetLuaFunction("U1PathFindTestSetEndPos");
                luaPathFindTestSetBeginPos = lua.GetLuaFunction("U1PathFindTestSetBeginPos");
        }

    void Awake() {
        InitLua();
        rectMat = new Material(shader);        
    }

    // Use this for initialization
    void Start() {
        
    }

    // Update is called once per frame
    void Update()  {
            //计算点击的地图位置（单个block长度）
            if(Input.GetMouseButtonUp(0)){
                 Vector3 mousePos = Input.mousePosition;
                 //开始位置
                 if(!isSetBeginPos) {
                     // Mouse pixels are multiplied by testPixelToPos (10) to get position units,
                     // the inverse of DrawLine, so a click at (35,42) becomes (350,420).
                     beginPos = new Vector2(mousePos.x * GSConfigFindPath.testPixelToPos,mousePos.y * GSConfigFindPath.testPixelToPos);
                       luaPathFindTestSetBeginPos.Call(new object[]
                        {
                             beginPos.x,
                             beginPos.y
                        }
                        );
                     isSetBeginPos = true;
                 }
                 else {
                     endPos = new Vector2(mousePos.x * GSConfigFindPath.testPixelToPos,mousePos.y * GSConfigFindPath.testPixelToPos);
                        luaPathFindTestSetEndPos.Call(new object[]
                            {
                                endPos.x,
                                endPos.y
                            }
                        );
                     isSetBeginPos = false;    
                 }
            }
    }

    void OnGUI()
    {
        // The material pass is set before any GL drawing so the grid lines render with rectMat's
        // shader.
        rectMat.SetPass (0);    
        DrawCordinator ();

		int mapX = 200;
        int mapY = 400;
        // OnGUI can run several times per frame, once per GUI event, so this Lua call repeats with
        // it.
        luaGetMapBlockForTest.Call(new object[]{mapX,mapY});
 
    }

    private void DrawCordinator()
    {
        GL.PushMatrix();
        GL.LoadPixelMatrix();
        GL.Begin(GL.LINES);
        GL.Color(new Color(0.0f, 0f, 0f, 0.2f));
        // Lines are spaced testPerGridPixels apart to match DrawBlock's cells, so a
        // 1920-pixel-wide screen gets 192 vertical lines at 10 pixels each.
        for (int i = 0; i * GSConfigFindPath.testPerGridPixels < Screen.width; i++)
        {
            GL.Vertex3(i * GSConfigFindPath.testPerGridPixels, 0, 0);
            GL.Vertex3(i * GSConfigFindPath.testPerGridPixels, Screen.height, 0);
        }
        for (int j = 0; j * GSConfigFindPath.testPerGridPixels < Screen.height; j++)
        {
            GL.Vertex3(0, j * GSConfigFindPath.testPerGridPixels, 0);
            GL.Vertex3(Screen.width, j * GSConfigFindPath.testPerGridPixels, 0);
        }
        GL.End();
        GL.PopMatrix();
    }
}
