using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Overhead bars, panels and widgets, driven from lua/ui/main.lua through the game's bindings. The
/// UI prefabs that the game's art would hold are built here; pointer input is sent as the event
/// system would.
/// </summary>
public class UITests : IDisposable
{
    public UITests() { LuaRun.Start("ui"); }
    public void Dispose() { LuaRun.Stop(); }

    static object[] Call(string fn, params object[] args) { return GSEG.LuaScriptMgr.GetLuaFunction(fn).Call(args); }

    static string[] Log()
    {
        LuaInterface.LuaTable t = GSEG.LuaScriptMgr.GetLuaTable("log");
        string[] lines = new string[(int)LuaRun.Number("#log")];
        for (int i = 0; i < lines.Length; i++) lines[i] = (string)t[i + 1];
        return lines;
    }

    static void Send<T>(GameObject go, ExecuteEvents.EventFunction<T> f) where T : IEventSystemHandler
    {
        ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), f);
    }

    [Fact]
    public void LogoHandsOnToTheUpdateScreenAfterThreeSeconds()
    {
        Resources.Load<GameObject>("Prefab/ResUpdator/ui_logo").AddComponent<UILogo>();
        UILogo.InitUI();
        int frames = 0;
        while (UnityEngine.Object.FindObjectsOfType<UILogo>().Length > 0 && frames < 200)
        {
            LuaRun.Frames(1);
            frames++;
        }
        // 3 s at 30 frames a second (the summed frame times may fall a hair short at frame 90).
        Assert.InRange(frames, 90, 91);
        Assert.Equal("ui_resupdate(Clone)", UnityEngine.Object.FindObjectsOfType<UIResUpdate>().Single().name);
    }

    // A button at the given scale is pressed for a frame and let go; its pressed scale x, and the
    // log of the press and the six frames after it.
    static float PressAndRelease(float scale, out string[] log)
    {
        GameObject go = new GameObject("btn_ok");
        go.transform.localScale = new Vector3(scale, scale, 1f);
        UIButtonAnimate btn = go.AddComponent<UIButtonAnimate>();
        LuaRun.Frames(1);
        Call("ButtonPress", btn, go);
        Send(go, ExecuteEvents.pointerEnterHandler);
        Send(go, ExecuteEvents.pointerDownHandler);
        LuaRun.Frames(1);
        float pressed = go.transform.localScale.x;
        Send(go, ExecuteEvents.pointerUpHandler);
        LuaRun.Frames(6);
        log = Log().Skip(1).ToArray();
        return pressed;
    }

    [Fact]
    public void ButtonShrinksWhilePressedAndRecovers()
    {
        Assert.Equal(0.9f, PressAndRelease(1f, out string[] log), 4);
        Assert.Equal(new[] { "button down", "button up", "button scale 0.900", "button scale 0.942", "button scale 0.983", "button scale 1.025", "button scale 1.000" }, log);
    }

    // A button drawn at twice its size shrinks to 0.9 of that size and grows back to it.
    [Fact]
    public void ScaledButtonShrinksFromItsOwnSizeAndRecovers()
    {
        Assert.Equal(1.8f, PressAndRelease(2f, out string[] log), 4);
        Assert.Equal(new[] { "button down", "button up", "button scale 1.800", "button scale 1.883", "button scale 1.967", "button scale 2.050", "button scale 2.000" }, log);
    }

    [Fact]
    public void CurveScalesAndReportsItsEnd()
    {
        GameObject go = new GameObject("title");
        UIAnimationCurveScale curve = go.AddComponent<UIAnimationCurveScale>();
        curve.animCurve = AnimationCurve.Linear(0f, 0f, 0.1f, 1f);
        LuaRun.Frames(1);
        Call("CurvePlay", curve, go);
        LuaRun.Frames(5);
        Assert.Equal(new[] { "curve scale 0.000", "curve scale 1.333", "curve scale 1.667", "curve end 0.10", "curve scale 2.000" }, Log().Skip(1));
    }

    // A fade shown two seconds into the game plays its curve from the start, and stops when told.
    [Fact]
    public void AlphaCurveFadesFromWhenItStartsAndStops()
    {
        LuaRun.Frames(60);
        GameObject go = new GameObject("tips");
        CanvasGroup group = go.AddComponent<CanvasGroup>();
        UIAnimationCurveAlpha fade = go.AddComponent<UIAnimationCurveAlpha>();
        fade.animCurve = AnimationCurve.Linear(0f, 0f, 0.5f, 1f);
        LuaRun.Frames(3);
        Assert.Equal(0.2f, group.alpha, 3);
        fade.isWorking = false;
        LuaRun.Frames(3);
        Assert.Equal(0.2f, group.alpha, 3);
    }

    [Fact]
    public void TweenRunsToItsEndAndCallsLua()
    {
        GameObject go = new GameObject("panel");
        BGCUDoTweenAnimation tween = go.AddComponent<BGCUDoTweenAnimation>();
        tween.target = go.transform;
        Call("TweenMove", tween, go, 10.0, 0.1);
        LuaRun.Frames(2);
        Assert.Equal(6.667f, go.transform.localPosition.x, 3);
        LuaRun.Frames(3);
        Assert.Equal(new[] { "tween done at x 10.00" }, Log().Skip(1));
    }

    // The list cell's script: the row it shows.
    class Cell : MonoBehaviour
    {
        public int row;
        void ScrollCellIndex(int idx) { row = idx; }
    }

    static int[] Rows(LoopVerticalScrollRect scroll)
    {
        return Enumerable.Range(0, scroll.content.childCount).Select(i => scroll.content.GetChild(i).GetComponent<Cell>().row).ToArray();
    }

    // A list of 7 rows 60 high in a view 250 high, as its prefab would hold it; its end lies 170 (7 x 60 - 250) past its start.
    static LoopVerticalScrollRect List(string path, LoopScrollRect.MovementType movementType)
    {
        GameObject item = Resources.Load<GameObject>(path + "_item");
        item.AddComponent<RectTransform>();
        item.AddComponent<Cell>();
        item.AddComponent<LayoutElement>().preferredHeight = 60;
        GameObject list = Resources.Load<GameObject>(path);
        list.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 250);
        RectTransform content = new GameObject("content").AddComponent<RectTransform>();
        content.SetParent(list.transform);
        content.anchorMin = new Vector2(0, 1);
        content.anchorMax = new Vector2(1, 1);
        content.pivot = new Vector2(0.5f, 1);
        content.gameObject.AddComponent<VerticalLayoutGroup>();
        LoopVerticalScrollRect scroll = list.AddComponent<LoopVerticalScrollRect>();
        scroll.content = content;
        scroll.prefabSource.prefab = item;
        scroll.movementType = movementType;

        GameObject go = (GameObject)Call("CreateList", path)[0];
        scroll = go.GetComponent<LoopVerticalScrollRect>();
        scroll.totalCount = 7;
        scroll.RefillCells();
        LuaRun.Frames(1);
        return scroll;
    }

    // The world y of a corner: 0 the bottom left, 1 the top left.
    static float Edge(Transform rect, int corner)
    {
        Vector3[] corners = new Vector3[4];
        ((RectTransform)rect).GetWorldCorners(corners);
        return corners[corner].y;
    }

    [Fact]
    public void LoopListFillsItsViewAndRecyclesRows()
    {
        LoopVerticalScrollRect scroll = List("UI/list", LoopScrollRect.MovementType.Elastic);
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Rows(scroll));
        scroll.velocity = new Vector2(0, 3000);
        LuaRun.Frames(3);
        int[] rows = Rows(scroll);
        Assert.True(rows[0] > 0, string.Join(",", rows));
        Assert.Equal(Enumerable.Range(rows[0], rows.Length), rows);
        LuaRun.Frames(60);
        Assert.Equal(6, Rows(scroll).Last());
        Assert.Equal(Edge(scroll.transform, 0), Edge(scroll.content.GetChild(scroll.content.childCount - 1), 0), 2);
    }

    [Fact]
    public void AClampedLoopListStopsAtEitherEnd()
    {
        LoopVerticalScrollRect scroll = List("UI/list_clamped", LoopScrollRect.MovementType.Clamped);
        scroll.velocity = new Vector2(0, 2500);
        LuaRun.Frames(60);
        Assert.Equal(6, Rows(scroll).Last());
        Assert.Equal(Edge(scroll.transform, 0), Edge(scroll.content.GetChild(scroll.content.childCount - 1), 0), 2);
        scroll.velocity = new Vector2(0, -2500);
        LuaRun.Frames(60);
        Assert.Equal(0, Rows(scroll)[0]);
        Assert.Equal(Edge(scroll.transform, 1), Edge(scroll.content.GetChild(0), 1), 2);
    }

    [Fact]
    public void PointerEventsReachTheLuaHandler()
    {
        GameObject go = new GameObject("hot_area");
        LuaEventHandler handler = go.AddComponent<LuaEventHandler>();
        Call("Listen", handler);
        Send(go, ExecuteEvents.pointerEnterHandler);
        Send(go, ExecuteEvents.pointerDownHandler);
        Send(go, ExecuteEvents.pointerUpHandler);
        Send(go, ExecuteEvents.pointerClickHandler);
        Send(go, ExecuteEvents.pointerExitHandler);
        LuaRun.Frames(1);
        Assert.Equal(new[] { "event enter", "event down", "event up", "event click", "event exit" }, Log().Skip(1));
    }

    static BGCUFastDecalCanvas Canvas(string path, params string[] sprites)
    {
        BGCUFastDecalCanvas canvas = Resources.Load<GameObject>(path).AddComponent<BGCUFastDecalCanvas>();
        foreach (string n in sprites)
        {
            BGCUFastDecalSprite s = new GameObject(n).AddComponent<BGCUFastDecalSprite>();
            s.transform.SetParent(canvas.transform);
            s.size = new Vector2(100, 10);
            canvas.sprites.Add(s);
        }
        return canvas;
    }

    [Fact]
    public void HeroBarFollowsTheBattlesHpWithMarks()
    {
        GameObject root = Resources.Load<GameObject>(UIDisplayHealthBarBase.HealthBarRootName);
        foreach (string n in new[] { "building_node", "unit_node", "hero_node", "neutral_node", "flyfont_node" })
        {
            new GameObject(n).transform.SetParent(root.transform);
        }
        Canvas(UIDisplayHeroHealthBar.HeroBarRedName, "bg", "hp_bar", "timer", "hp_hit_bar", "old_soldier_hp_bar", "high_light_cover");
        Canvas(UIDisplayHeroHealthBar.HeroBarMark, "mark");

        Call("Hero", "Prefab/Unit/u101", 2500.0);
        Call("HeroBar", 2500.0);
        LuaRun.Frames(2);
        BGCUFastDecalCanvas bar = UnityEngine.Object.FindObjectsOfType<BGCUFastDecalCanvas>().Single(c => c.sprites.Count > 6);
        // Max 2500 with a mark every 1000: marks at 0.4 and 0.8 of the 100-wide bar.
        Assert.Equal(new[] { -10f, 30f }, bar.sprites.Skip(6).Select(m => (float)Math.Round(m.anchoredPosition.x, 3)));
        Call("Damage", 1500.0);
        LuaRun.Frames(2);
        Assert.Equal(0.6f, bar.GetSpriteByName("hp_bar").fillAmount, 4);
        // The white hit trail covers the lost 0.4, then shrinks 5 width units a second.
        Assert.Equal(0.4f - 5f / 100 / 30, bar.GetSpriteByName("hp_hit_bar").fillAmount, 4);
        Assert.Equal(new[] { 1f, 0f }, bar.sprites.Skip(6).Select(m => m.localScale.x));
    }

    // The GGG battle's bar container and blue bar, as the UI prefabs would hold them.
    static RectTransform GGGBarPrefab()
    {
        GameObject layer = new GameObject("ui_battle_top_layer_ggg");
        layer.transform.SetParent(GameObject.Find("/u1_uiroot").transform);
        RectTransform con = new GameObject("hp_bar_con").AddComponent<RectTransform>();
        con.SetParent(layer.transform);
        GameObject prefab = Resources.Load<GameObject>("Prefab/UIPrefab/UIBattle/OverHead_FD/ggg_health_bar/ggg_health_bar_blue_v2");
        prefab.AddComponent<RectTransform>().sizeDelta = new Vector2(142, 10);
        foreach (string n in new[] { "hp_while", "power_layer", "curhp", "cursd", "curmp_l", "curmp", "slip_1", "slip_2", "slip_3", "slip_4" })
        {
            GameObject c = new GameObject(n);
            c.AddComponent<RectTransform>().sizeDelta = new Vector2(0, 10);
            c.AddComponent<Image>();
            c.transform.SetParent(prefab.transform);
        }
        prefab.transform.Find("hp_while").gameObject.AddComponent<BGCUDoTweenAnimation>();
        return con;
    }

    // A damaged unit's bar, hidden for a wave and taken from the pool again, shows the unit's HP.
    [Fact]
    public void GGGBarShowsTheHpAgainWhenRetaken()
    {
        RectTransform con = GGGBarPrefab();
        Call("Hero", "Prefab/Unit/u101", 1000.0);
        Call("GGGBar");
        LuaRun.Frames(2);
        RectTransform hp = (RectTransform)con.GetChild(1).Find("curhp");
        Assert.Equal(134f, hp.sizeDelta.x, 3);
        Call("GGGWave", 3, 600.0);
        LuaRun.Frames(1);
        Assert.Equal(80.4f, hp.sizeDelta.x, 3);
        Call("GGGWave", 0, 600.0);
        LuaRun.Frames(1);
        Assert.Equal(-10000f, hp.parent.localPosition.x);
        Call("GGGWave", 3, 600.0);
        LuaRun.Frames(1);
        Assert.Equal(80.4f, hp.sizeDelta.x, 3);
    }

    // A bar whose power layer was shown, hidden for a wave and taken again (which hides the layer),
    // shows the layer again when asked.
    [Fact]
    public void GGGBarShowsItsPowerLayerAgainWhenRetaken()
    {
        RectTransform con = GGGBarPrefab();
        Call("Hero", "Prefab/Unit/u101", 1000.0);
        Call("GGGBar");
        LuaRun.Frames(2);
        BGUUIDisplayController ui = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy((int)LuaRun.Number("heroID")).CUIDisplay;
        UIDisplayUnitHealthBarGGG bar = (UIDisplayUnitHealthBarGGG)typeof(BGUUIDisplayController).GetField("mObjHealthBarggg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
        GameObject layer = con.GetChild(1).Find("power_layer").gameObject;
        bar.ShowPowerLayer(true);
        Call("GGGWave", 0, 1000.0);
        LuaRun.Frames(1);
        Call("GGGWave", 3, 1000.0);
        LuaRun.Frames(1);
        Assert.False(layer.activeSelf);
        bar.ShowPowerLayer(true);
        Assert.True(layer.activeSelf);
    }

    // A baked number "000", as its prefab would hold it (size 16, glyphs baked at 32: a glyph is
    // 8 wide).
    static TextBake BakedText()
    {
        GameObject go = new GameObject("num");
        go.AddComponent<RectTransform>();
        go.AddComponent<MeshRenderer>();
        go.AddComponent<MeshFilter>();
        return go.AddComponent<TextBake>();
    }

    // Another text fills the font atlas, which is rebuilt: the baked text's mesh takes its glyphs'
    // new places.
    [Fact]
    public void BakedTextFollowsItsGlyphsWhenTheFontAtlasIsRebuilt()
    {
        GameObject go = BakedText().gameObject;
        LuaRun.Frames(1);
        Font font = TextBakeMgr.GetFontFromOS("Arial");
        font.RequestCharactersInTexture(new string(Enumerable.Range(0x4E00, 1100).Select(c => (char)c).ToArray()), TextBakeMgr.defaultSize);
        font.GetCharacterInfo('0', out CharacterInfo info, TextBakeMgr.defaultSize, FontStyle.Normal);
        Assert.Equal(info.uvTopLeft, go.GetComponent<MeshFilter>().sharedMesh.uv[0]);
    }

    // A text moved out of its mask is hidden; a font atlas rebuild then leaves it hidden.
    [Fact]
    public void BakedTextOutsideItsMaskStaysHiddenWhenTheFontAtlasIsRebuilt()
    {
        GameObject canvas = new GameObject("canvas");
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();
        GameObject mask = new GameObject("mask");
        mask.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        mask.transform.SetParent(canvas.transform, false);
        TextBake text = BakedText();
        text.transform.SetParent(mask.transform, false);
        mask.AddComponent<RectMask2D>();
        LuaRun.Frames(2);
        ((RectTransform)text.transform).anchoredPosition = new Vector2(500, 0);
        LuaRun.Frames(2);
        Mesh mesh = text.GetComponent<MeshFilter>().sharedMesh;
        Assert.Equal(0, mesh.vertexCount);
        TextBakeMgr.GetFontFromOS("Arial").RequestCharactersInTexture(new string(Enumerable.Range(0x5000, 1100).Select(c => (char)c).ToArray()), TextBakeMgr.defaultSize);
        Assert.Equal(0, mesh.vertexCount);
    }

    // The atlas of a font no other test uses is filled; the text's own glyphs rebuild it as it starts,
    // before its mesh exists: it still starts and shows its three glyphs.
    [Fact]
    public void BakedTextStartsWhenItsOwnGlyphsRebuildTheFontAtlas()
    {
        TextBakeMgr.GetFontFromOS("Verdana").RequestCharactersInTexture(new string(Enumerable.Range(0x4E00, 1024).Select(c => (char)c).ToArray()), TextBakeMgr.defaultSize);
        TextBake text = BakedText();
        text.sysFont = "Verdana";
        LuaRun.Frames(1);
        Assert.Equal(12, text.GetComponent<MeshFilter>().sharedMesh?.vertexCount);
    }

    // A character the text was not baked with, then a bold style, show from the next frame's bake.
    [Fact]
    public void BakedTextShowsANewCharacterAndANewStyle()
    {
        TextBake text = BakedText();
        LuaRun.Frames(1);
        Mesh mesh = text.GetComponent<MeshFilter>().sharedMesh;
        text.text = "0A";
        LuaRun.Frames(2);
        // The "A" quad's top right corner: after the 8 wide "0", 8 more.
        Assert.Equal(16f, mesh.vertices[5].x);
        text.fontStyle = FontStyle.Bold;
        LuaRun.Frames(1);
        // A bold glyph is 9 wide.
        Assert.Equal(9f, mesh.vertices[1].x);
    }

    // The shadow, turned on and off, adds and drops its quad under each glyph with the same text.
    [Fact]
    public void BakedTextTakesItsShadowOnAndOff()
    {
        TextBake text = BakedText();
        LuaRun.Frames(1);
        Mesh mesh = text.GetComponent<MeshFilter>().sharedMesh;
        text.shadow = true;
        LuaRun.Frames(1);
        Assert.Equal(24, mesh.vertexCount);
        text.shadow = false;
        LuaRun.Frames(1);
        Assert.Equal(12, mesh.vertexCount);
    }

    // Size 32, the size glyphs are baked at, draws them at their own width.
    [Fact]
    public void BakedTextTakesANewSize()
    {
        TextBake text = BakedText();
        LuaRun.Frames(1);
        text.size = 32;
        LuaRun.Frames(1);
        Assert.Equal(16f, text.GetComponent<MeshFilter>().sharedMesh.vertices[1].x);
    }

    // Captures every 0.1 s after the 10 s delay keep at most ten textures.
    [Fact]
    public void ScreenCapturesStayBounded()
    {
        CaptureScreenUtil cap = new GameObject("capture").AddComponent<CaptureScreenUtil>();
        cap.internalTime = 0.1f;
        LuaRun.Frames(360);
        Assert.Equal(10, cap.capPictures.Count);
        // Nothing is written on quit.
        cap.capPictures.Clear();
    }

    [Fact]
    public void ArmyFlagScalesWithTheUnitsDepthAndGrowsItsLine()
    {
        GameObject flag = new GameObject("army_flag");
        Transform line = new GameObject("line_root").transform;
        line.SetParent(flag.transform);
        Transform lineBody = new GameObject("line").transform;
        lineBody.SetParent(line);
        new GameObject("weld_point").transform.SetParent(lineBody);
        UIArmyBelongFlagCtrl ctrl = flag.AddComponent<UIArmyBelongFlagCtrl>();
        Transform team = new GameObject("team").transform;
        Transform root = new GameObject("flag_ui").transform;
        root.SetParent(team);
        Call("Hero", "Prefab/Unit/u101", 2500.0);
        LuaRun.Frames(40);
        Call("ArmyFlag", ctrl, U1SceneObjs.UICamera.GetComponent<Camera>(), root, team);
        LuaRun.Frames(6);
        // Depth 88 lies halfway between 70 and 106: scale 1 - 0.5 * (1 - 0.4).
        Assert.Equal(88f, flag.transform.position.z, 3);
        Assert.Equal(0.7f, root.localScale.x, 4);
        Assert.Equal(6 * 4f / 30, line.localScale.y, 4);
        LuaRun.Frames(10);
        Assert.Equal(2f, line.localScale.y, 3);
    }

    [Fact]
    public void NpcInfoPanelShowsTheUnitsStats()
    {
        NpcInfoPrefab();
        BGCUCompCache cc = new GameObject("unit").AddComponent<BGCUCompCache>();
        Call("NpcInfo", cc, 15000.0);
        Text[] texts = UnityEngine.Object.FindObjectsOfType<Text>();
        Assert.Equal("攻速： 1.5", texts.Single(t => t.name == "atk_speed").text);
        Assert.Equal("BUFF： 2001; 2002; ", texts.Single(t => t.name == "buff_id").text);
        Assert.Equal(new Vector2(187, -512), ((RectTransform)texts[0].transform.parent).anchoredPosition);
    }

    // The unit whose panel was taken over leaves the new owner's panel alone when it dies.
    [Fact]
    public void NpcInfoPanelStaysWithItsNewOwner()
    {
        NpcInfoPrefab();
        Call("NpcInfoTakenOver", new GameObject("a").AddComponent<BGCUCompCache>(), new GameObject("b").AddComponent<BGCUCompCache>());
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Text>(), t => t.text == "攻速： 2");
    }

    static void NpcInfoPrefab()
    {
        GameObject prefab = Resources.Load<GameObject>("Prefab/UIPrefab/Comm/gm_npcinfo");
        // The placeholder outlives a test, its children do not: a node left from an earlier test goes.
        for (int i = prefab.transform.childCount - 1; i >= 0; i--) prefab.transform.GetChild(i).SetParent(null);
        GameObject node = new GameObject("node");
        node.AddComponent<RectTransform>();
        node.AddComponent<Image>();
        node.transform.SetParent(prefab.transform);
        foreach (string n in new[] { "res_id", "hp", "mp", "atk", "atk_speed", "atk_distance", "m_enhance", "def", "def_per", "mdef", "dodge", "hp_re", "buff_id" })
        {
            new GameObject(n).AddComponent<Text>().transform.SetParent(node.transform);
        }
    }
}
