/*
 * Draws a string as a mesh of quads built from an OS font's glyphs. PreBakeText requests every
 * character of bakeStr at a default size and caches each glyph's corners, UVs and advance, scaled
 * by size. RebuildMesh lays the cached glyphs of text left to right, and when shadow is on it
 * writes an offset copy before them. Setters raise isDirty or isBakeDirty, and Update rebakes and
 * then rebuilds. For clipping, the component registers with the nearest RectMask2D and, on each
 * canvas pre-render callback, hides the mesh when its rect falls outside the mask's rect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Rendering;

[ExecuteInEditMode]
[RequireComponent(typeof(MeshRenderer))]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(RectTransform))]
public class TextBake : MonoBehaviour, IClippable{
	/// <summary>
	/// Set by text or shadow changes and by re-bakes; Update rebuilds the mesh once and clears it.
	/// </summary>
	public bool isDirty = false;
	/// <summary>
	/// Set by size, style or glyph-set changes; Update re-caches glyphs and then rebuilds the mesh
	/// from them.
	/// </summary>
	public bool isBakeDirty = false;

	/// <summary>
	/// Becomes false while the component is disabled or culled. Update then skips all work, and the
	/// dirty flags wait until drawing resumes.
	/// </summary>
	public bool drawable = true;

	/// <summary>
	/// Filled only from bakeStr. A character of text that is missing here is skipped by
	/// RebuildMesh.
	/// </summary>
	private Dictionary<char, ChInfoCache> chInfos = new Dictionary<char, ChInfoCache>();

	public String _text = "000";
	public String text {
		get { return _text; }
		set {_text = value; isDirty = true;}}
	public Color color = Color.white;
	public String _bakeStr = "0123456789.";
	public String bakeStr {
		get { return _bakeStr; }
		set {_bakeStr = value; isBakeDirty = true;}}

	public String sysFont = "Arial";
	public int _size = 16;
	public int size {
		get { return _size; }
		// Glyphs are fetched at TextBakeMgr.defaultSize and then scaled. For example, with a
		// defaultSize of 16, a size of 32 gives a scale of 2.0.
		set {_size = value; _sizeScale = _size * 1.0f / TextBakeMgr.defaultSize; isBakeDirty = true;}}


	public bool _shadow = false;

	public bool shadow{
		get { return _shadow; }
		set {_shadow = value; isDirty = true;}}
	[Toggle("_shadow", true)]
	public Vector2 shadowOffset = new Vector2(1,-1);
	[Toggle("_shadow", true)]
	public Color shadowColor = Color.black;

	/// <summary>
	/// Holds the shadow state of the last rebuild, so the switch from shadow to no shadow can be
	/// detected.
	/// </summary>
	public bool _lastShadow = false;

	public FontStyle _fontStyle = FontStyle.Normal;
	public FontStyle fontStyle{
		get { return _fontStyle; }
		set {_fontStyle = value; isBakeDirty = true;}}

	public bool cacheCharacter = true;

	public float _sizeScale = 1.0f;

	private Font font = null;

	private Mesh mesh;
	private MeshRenderer meshRender;
	private MeshFilter meshFilter;

	public string sortingLayerName = "Default";

	private Vector3[] vertices = new Vector3[0];
	private int[] triangles = new int[0];
	private Vector2[] uv = new Vector2[0];
	private Color[] colors = new Color[0];

	/// <summary>
	/// Scratch state for RebuildMesh. offset is the first slot of the main glyphs. maxVert and
	/// maxTri are the highest indices written; buffer entries past them are zeroed.
	/// </summary>
	private int index = 0;
	private int offset = 0;
	private int maxVert = 0;
	private int maxTri = 0;

	/// <summary>
	/// A font atlas rebuild moves glyph UVs, so the glyphs are cached again and the mesh is rebuilt,
	/// but only for this component's font and once Start has made the mesh (Start's own pre-bake
	/// and rebuild follow a rebuild it causes). A text that is not drawable keeps its mesh as it
	/// is and is re-baked by Update once it is drawn again.
	/// </summary>
	private void OnFontTextureRebuilt(Font changedFont)
	{
		if (changedFont != font || mesh == null)
			return;
		if (!drawable) {
			isBakeDirty = true;
			return;}

		PreBakeText();
		RebuildMesh();
	}

	private void OnEnable() {
		drawable = true;
		UpdateClipParent();
	}

	private void OnDisable() {
		drawable = false;
		if (m_ParentMask != null) {
			m_ParentMask.RemoveClippable(this);}
	}

	void RebuildMesh() {
		if (_shadow) {
			// The buffers only grow. Shadow doubles the quads, at 4 vertices and 6 indices per
			// glyph per copy, so a shadowed "12" needs 16 vertices and 24 indices.
			if (vertices.Length < _text.Length * 4 * 2) {
				vertices = new Vector3[_text.Length * 4 * 2];}
			if (triangles.Length < _text.Length * 6 * 2) {
				triangles = new int[_text.Length * 6 * 2];}
			if (uv.Length < _text.Length * 4 * 2) {
				uv = new Vector2[_text.Length * 4 * 2];}
			if (colors.Length < _text.Length * 4 * 2) {
				colors = new Color[_text.Length * 4 * 2];}
		} else {
			if (vertices.Length < _text.Length * 4) {
				vertices = new Vector3[_text.Length * 4];}
			if (triangles.Length < _text.Length * 6) {
				triangles = new int[_text.Length * 6];}
			if (uv.Length < _text.Length * 4) {
				uv = new Vector2[_text.Length * 4];}
			if (colors.Length < _text.Length * 4) {
				colors = new Color[_text.Length * 4];}
			// Turning the shadow off reallocates at the unshadowed size so the old shadow half is
			// not kept around. The mesh is cleared too, as its triangles still index that half.
			if (_lastShadow != _shadow) {
				vertices = new Vector3[_text.Length * 4];
				uv = new Vector2[_text.Length * 4];
				colors = new Color[_text.Length * 4];
				triangles = new int[_text.Length * 6];
				mesh.Clear();}}
		_lastShadow = _shadow;

		if (_shadow) {
			// The main glyphs fill the second half of the slots, from text.Length to
			// 2*text.Length-1. The shadow quads therefore come first in the index buffer.
			offset = _text.Length;
		} else {
			offset = 0;}

		Vector3 cursor = Vector3.zero;
		maxVert = 0;
		maxTri = 0;
		for (int i=0; i<_text.Length; i++) {
			ChInfoCache chInfoCache = null;
			if (chInfos.ContainsKey(_text[i])) {
				chInfoCache = chInfos[_text[i]];
			} else {
				WELLANOLog.LogWarn("TextBake have one uncached character:" + _text[i] + "【" + _text + "】");
				// The setter appends the character to bakeStr and raises isBakeDirty, so Update's
				// rebake includes it. The cursor does not advance for it on this pass.
				if (_bakeStr.IndexOf(_text[i]) < 0) bakeStr += _text[i];
				isBakeDirty = true;
				continue;}
			// For example, with shadowed text of length 3, glyph 1 lands in slot 4, which uses
			// vertices 16 to 19 and triangle entries 24 to 29.
			index = i + offset;
			vertices[4 * index + 0] = cursor + chInfoCache.vertices[0];
			vertices[4 * index + 1] = cursor + chInfoCache.vertices[1];
			vertices[4 * index + 2] = cursor + chInfoCache.vertices[2];
			vertices[4 * index + 3] = cursor + chInfoCache.vertices[3];
			if (maxVert < 4 * index + 3) {
				maxVert = 4 * index + 3;}
			colors[4 * index + 0] = color;
			colors[4 * index + 1] = color;
			colors[4 * index + 2] = color;
			colors[4 * index + 3] = color;
			uv[4 * index + 0] = chInfoCache.uv[0];
			uv[4 * index + 1] = chInfoCache.uv[1];
			uv[4 * index + 2] = chInfoCache.uv[2];
			uv[4 * index + 3] = chInfoCache.uv[3];
			triangles[6 * index + 0] = 4 * index + 0;
			triangles[6 * index + 1] = 4 * index + 1;
			triangles[6 * index + 2] = 4 * index + 2;
			triangles[6 * index + 3] = 4 * index + 0;
			triangles[6 * index + 4] = 4 * index + 2;
			triangles[6 * index + 5] = 4 * index + 3;
			if (maxTri < 6 * index + 5) {
				maxTri = 6 * index + 5;}
			// The advance is already scaled, so spacing follows the font's advance times the size
			// scale.
			cursor += new Vector3(chInfoCache.advance, 0, 0);
		}
		if (_shadow) {
			for (int i=0; i<_text.Length; i++) {
				index = i + offset;
				// Shadow quad i copies main quad i, shifted by shadowOffset, with shadowColor and
				// the same UVs.
				vertices[4 * i + 0] = vertices[4 * index + 0] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
				vertices[4 * i + 1] = vertices[4 * index + 1] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
				vertices[4 * i + 2] = vertices[4 * index + 2] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
				vertices[4 * i + 3] = vertices[4 * index + 3] + new Vector3(shadowOffset.x, shadowOffset.y, 0);
				colors[4 * i + 0] = shadowColor;
				colors[4 * i + 1] = shadowColor;
				colors[4 * i + 2] = shadowColor;
				colors[4 * i + 3] = shadowColor;
				uv[4 * i + 0] = uv[4 * index + 0];
				uv[4 * i + 1] = uv[4 * index + 1];
				uv[4 * i + 2] = uv[4 * index + 2];
				uv[4 * i + 3] = uv[4 * index + 3];
				triangles[6 * i + 0] = 4 * i + 0;
				triangles[6 * i + 1] = 4 * i + 1;
				triangles[6 * i + 2] = 4 * i + 2;
				triangles[6 * i + 3] = 4 * i + 0;
				triangles[6 * i + 4] = 4 * i + 2;
				triangles[6 * i + 5] = 4 * i + 3;}}
		// Clears the tail left over from longer earlier text. Its vertices collapse to the origin
		// and its triangles point at vertex 0, so they draw nothing.
		for (int i=maxVert+1; i<vertices.Length; i++) {
			vertices[i] = Vector3.zero;
			uv[i] = Vector2.zero;}
		for (int i=maxTri+1; i<triangles.Length; i++) {
			triangles[i] = 0;}
		// Vertices are assigned before triangles, so the new index buffer never refers past the
		// vertex count when the mesh checks the indices.
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.colors = colors;
	}

	[ExecuteInEditMode]
	void Start () {
		// Set to the current value so the first RebuildMesh does not see a change of shadow state.
		_lastShadow = _shadow;
		font = TextBakeMgr.GetFontFromOS(sysFont);

		_sizeScale = _size * 1.0f / TextBakeMgr.defaultSize;

		Font.textureRebuilt += OnFontTextureRebuilt;

		PreBakeText();

		mesh = new Mesh();
		meshFilter = GetComponent<MeshFilter>();
		meshFilter.mesh = mesh;

		meshRender = GetComponent<MeshRenderer>();
		// The glyph UVs address the font's texture, so the renderer uses the font's material.
		meshRender.sharedMaterial = font.material;
		meshRender.sortingLayerName = sortingLayerName;
		meshRender.receiveShadows = false;
		meshRender.shadowCastingMode = ShadowCastingMode.Off;

		RebuildMesh();

		// RebuldCull runs at position 51 in WillRenderCanvasMgr's list before each canvas render.
		// OnDestroy removes it again.
		U1MonoSingleton<WillRenderCanvasMgr>.Instance.Regist(RebuldCull, 51);
	}

	void PreBakeText() {
		// The glyphs must be in the font texture before GetCharacterInfo returns usable data. A
		// request can rebuild the atlas, which raises Font.textureRebuilt.
		font.RequestCharactersInTexture(_bakeStr, TextBakeMgr.defaultSize, _fontStyle);

		chInfos.Clear();
		for (int i=0; i<_bakeStr.Length; i++) {
			CharacterInfo chInfo;
			font.GetCharacterInfo(_bakeStr[i], out chInfo, TextBakeMgr.defaultSize, _fontStyle);
			ChInfoCache chInfoCache = new ChInfoCache();
			chInfoCache.vertices = new Vector3[4];
			// The corners run clockwise from the top-left. This matches the UV order and the 0-1-2
			// and 0-2-3 triangles in RebuildMesh.
			chInfoCache.vertices[0] = new Vector3(chInfo.minX * _sizeScale, chInfo.maxY * _sizeScale, 0);
			chInfoCache.vertices[1] = new Vector3(chInfo.maxX * _sizeScale, chInfo.maxY * _sizeScale, 0);
			chInfoCache.vertices[2] = new Vector3(chInfo.maxX * _sizeScale, chInfo.minY * _sizeScale, 0);
			chInfoCache.vertices[3] = new Vector3(chInfo.minX * _sizeScale, chInfo.minY * _sizeScale, 0);
			chInfoCache.uv = new Vector2[4];
			chInfoCache.uv[0] = chInfo.uvTopLeft;
			chInfoCache.uv[1] = chInfo.uvTopRight;
			chInfoCache.uv[2] = chInfo.uvBottomRight;
			chInfoCache.uv[3] = chInfo.uvBottomLeft;
			chInfoCache.advance = chInfo.advance * _sizeScale;
			// bakeStr must hold each character only once, because Dictionary.Add throws on a
			// duplicate key.
			chInfos.Add(_bakeStr[i], chInfoCache);}
	}

	// Update is called once per frame
	void Update () {
		if (!drawable) {
			return;}
		// A rebake always forces a rebuild, because the cached quads and UVs have changed.
		if (isBakeDirty) {
			PreBakeText();
			isBakeDirty = false;
			isDirty = true;}

		if (isDirty) {
			RebuildMesh();
			isDirty = false;}
	}


	void OnDestroy()
	{
		Font.textureRebuilt -= OnFontTextureRebuilt;

		U1MonoSingleton<WillRenderCanvasMgr>.Instance.UnRegist(RebuldCull, 51);
	}




	public RectTransform rectTransform
	{
		get { return transform as RectTransform; }
	}
	
    public void RecalculateClipping() { 
    	UpdateClipParent();
    }

    private Rect clipRect;
    private bool validRect;
    /// <summary>
    /// Only stores the mask rect and its validity. The show-or-hide decision happens later in
    /// CullAfter, which runs through RebuldCull.
    /// </summary>
    public void Cull(Rect clipRect, bool validRect) {
    	this.clipRect = clipRect;
        this.validRect = validRect;
    }

    private void CullAfter() {
		Rect canvasRect = GetCanvasRect(rectTransform);
		// The text is hidden unless the mask rect is valid and contains the text's rect, with both
		// rects in root canvas space.
		bool removed = !validRect || !RectContain(clipRect, canvasRect);
		if (removed) {
			if (drawable) {
				// The mesh is cleared once, on the switch to hidden. Becoming visible sets both
				// flags, so Update rebakes and rebuilds the cleared mesh.
				mesh.Clear();
			}
			drawable = false;
		} else {
			if(!drawable) {
				isBakeDirty = true;
				isDirty = true;
			}
			drawable = true;}
    }

    /// <summary>
    /// Horizontally, the child needs only one edge strictly inside the parent, but vertically both
    /// edges must be strictly inside. With a parent spanning x 0 to 100, a child spanning x 90 to
    /// 120 passes, while a child whose yMin equals the parent's yMin fails.
    /// </summary>
    public bool RectContain(Rect parent, Rect child) {
    	bool ret = false;

    	if ((child.xMin > parent.xMin && child.xMin < parent.xMax) ||
    		(child.xMax > parent.xMin && child.xMax < parent.xMax)) {
    		ret = true;
    	} else {
    		ret = false;}

    	if (ret) {
    		if ((child.yMin > parent.yMin && child.yMin < parent.yMax) &&
    			(child.yMax > parent.yMin && child.yMax < parent.yMax)) {
    			ret = true;
    		} else {
    			ret = false;}}
    	return ret;
    }

	/// <summary>
	/// Neither argument is read. The method only caches the first Canvas found upward and its root
	/// canvas transform for GetCanvasRect.
	/// </summary>
	public void SetClipRect(Rect value, bool validRect)
	{
		Canvas[] canvasArr = gameObject.GetComponentsInParent<Canvas>(false);
		if (canvasArr != null && canvasArr.Length > 0) {
			canvas = canvasArr[0];
			canvasTran = GetRootCanvasTransform(canvas);
		}
	}

	private Canvas canvas;
	private Transform canvasTran;
	public Rect GetCanvasRect (RectTransform rectTransform) {
		// Until a canvas is cached, this returns the local rect rather than a rect in canvas
		// space.
		if (canvas == null) {
			return rectTransform.rect;}
		if (canvasTran == null) {
			canvasTran = GetRootCanvasTransform(canvas);}
		return GetRootRect(rectTransform, canvasTran);
	}

    private readonly Vector3[] m_WorldCorners = new Vector3[4];
    private readonly Vector3[] m_CanvasCorners = new Vector3[4];
	/// <summary>
	/// GetWorldCorners gives the corners in the order bottom-left, top-left, top-right,
	/// bottom-right. Corners 0 and 2 therefore span the rect in the root canvas's local space.
	/// </summary>
	public Rect GetRootRect (RectTransform t, Transform ct) {
		t.GetWorldCorners(m_WorldCorners);
        for (int i = 0; i < 4; ++i) {
            m_CanvasCorners[i] = ct.InverseTransformPoint(m_WorldCorners[i]);}
        return new Rect(
            m_CanvasCorners[0].x,
            m_CanvasCorners[0].y,
            m_CanvasCorners[2].x - m_CanvasCorners[0].x,
            m_CanvasCorners[2].y - m_CanvasCorners[0].y
        );
	}

    [NonSerialized]
    RectMask2D m_ParentMask;
	/// <summary>
	/// Moves this component's registration to the first RectMask2D found on this object or its
	/// active parents, and removes it from the previous mask if that mask differs.
	/// </summary>
	void UpdateClipParent()
	{
		RectMask2D[] masks = gameObject.GetComponentsInParent<RectMask2D>(false);
		RectMask2D newParent = null;
        if (masks.Length > 0) {
            newParent = masks[0];}
        if (m_ParentMask != null && newParent != m_ParentMask) {
            m_ParentMask.RemoveClippable(this);}
        if (newParent != null) {
            newParent.AddClippable(this);}
        m_ParentMask = newParent;

        // Before Start has made the mesh, or without an enabled mask, the text is simply made
        // drawable.
        if (m_ParentMask != null && mesh != null && m_ParentMask.enabled) {
        	Rect clipRect = GetCanvasRect(m_ParentMask.rectTransform);
			Cull(clipRect, true);
        } else {
        	drawable = true;
        }
	}

	public void RebuldCull() {
		// Without an enabled mask no culling happens, and drawable keeps its current value.
		if (m_ParentMask == null || !m_ParentMask.enabled) {
            return;}
        CullAfter();
	}

	private Transform GetRootCanvasTransform (Canvas canvas) {
		if (canvas.rootCanvas != null) {
			return canvas.rootCanvas.transform;
		}
		return canvas.transform;
	}
#region ichppingMeshInterface
    GameObject IClippable.gameObject {
        get { return gameObject; }
    }
#endregion

	/// <summary>
	/// Holds one glyph's quad corners and advance, already scaled by _sizeScale, together with its
	/// atlas UVs.
	/// </summary>
	private class ChInfoCache{
		public Vector3[] vertices;
		public Vector2[] uv;
		public float advance;}
}
