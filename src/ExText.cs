/*
 * Builds a mesh that draws a string with an ExFont, one textured quad per glyph; characters the
 * font lacks are skipped. RefreshMesh first measures the total advance to place the pen for the
 * chosen alignment. It then emits vertices, UVs, colours and per-page triangle lists, one sub-mesh
 * per font page. At run time the mesh is rebuilt in Start and on each SetText call; in the editor
 * it is rebuilt every frame, so edits show at once.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class ExText : MonoBehaviour
{
	public string _text;
	public ExFont _font;
	public Color _defaultColor = Color.white;
	
	public HAlign _hAlign = HAlign.Center;
	public enum HAlign {Left = 0, Center, Right}
	public VAlign _vAlign = VAlign.Center;
	public enum VAlign {Top = 0, Center, Bottom}

	private Mesh _mesh;

	public void SetText(string t)
	{
		_text = t;
		RefreshMesh();
	}

	void Start()
	{
		MeshRenderer meshRenderer = this.GetComponent<MeshRenderer>();
		
		// An empty material list on the renderer is filled with the font's page materials.
		if(meshRenderer.sharedMaterials.Length == 0){
			meshRenderer.sharedMaterials = _font._materials;
		}
		RefreshMesh();
	}

	void Update()
	{
		if(Application.isPlaying)
			return;
		MeshRenderer meshRenderer = this.GetComponent<MeshRenderer>();
		
		if(meshRenderer.sharedMaterials.Length == 0){
			meshRenderer.sharedMaterials = _font._materials;
		}
		
		RefreshMesh();
	}
	
	private void RefreshMesh()
	{
		if(_mesh == null) _mesh = new Mesh();
		else _mesh.Clear();
		Mesh mesh = _mesh;
		
		List<Vector3> vertices = new List<Vector3>();
		List<Vector2> uvs = new List<Vector2>();
		List<Color> colors = new List<Color>();
		// One triangle list per font page; a glyph's page must be below the page count, or the
		// lookup below throws.
		List<int>[] tList = new List<int>[_font._xmlFontElement._common._pageCount];
		
		for(int i=0; i < tList.Length ; i++) {
			tList[i] = new List<int>();	
		}
		
		// Height is fixed at one font-size unit, so only the width depends on the text.
		Vector2 drawSize = new Vector2(0,1);
		foreach(char c in _text) {
			ExChrInfo charInfo;
			
			if( !_font._charPresets.TryGetValue(c, out charInfo) ) continue;
			
			drawSize.x += charInfo.xAdvance;
		}
		
		Vector2 pos = new Vector2();
		// Left keeps x at 0; for a total advance of 2.5, Center starts at -1.25 and Right starts
		// at -2.5.
		switch(_hAlign) {
			case HAlign.Right: 		pos.x = -drawSize.x;	break;
			case HAlign.Center: 	pos.x = -drawSize.x * 0.5f;	break;
		}
		// Top keeps y at 0, Center starts at 0.5 and Bottom at 1. Glyphs extend downward from
		// there because their offsets are subtracted.
		switch(_vAlign) {
			case VAlign.Bottom: 	pos.y = drawSize.y; break;
			case VAlign.Center: 	pos.y = drawSize.y *.5f; break;
		}
		
		foreach(char c in _text) {
			ExChrInfo charInfo;
			
			if( !_font._charPresets.TryGetValue(c, out charInfo) ) continue;
			
			int vCount = vertices.Count;
			List<int> triangles = tList[charInfo.subMesh];
			// Two triangles per quad, over vertices ordered top-left, top-right, bottom-left,
			// bottom-right.
			triangles.Add(vCount);
			triangles.Add(vCount+1);
			triangles.Add(vCount+2);
			triangles.Add(vCount+1);
			triangles.Add(vCount+3);
			triangles.Add(vCount+2);
			
			Vector2 v1 = new Vector2(pos.x + charInfo.offset1.x, pos.y - charInfo.offset1.y);
			Vector2 v2 = new Vector2(pos.x + charInfo.offset2.x, pos.y - charInfo.offset2.y);
			vertices.Add(new Vector2(v1.x, v1.y));
			vertices.Add(new Vector2(v2.x, v1.y));
			vertices.Add(new Vector2(v1.x, v2.y));
			vertices.Add(new Vector2(v2.x, v2.y));
			
			pos.x += charInfo.xAdvance;
			
			// Top vertices take the upper v from uv2 and bottom vertices the lower v from uv1,
			// matching that vertex order.
			Vector2 uv1 = new Vector2(charInfo.uv1.x, charInfo.uv2.y);
			Vector2 uv2 = new Vector2(charInfo.uv2.x, charInfo.uv2.y);
			Vector2 uv3 = new Vector2(charInfo.uv1.x, charInfo.uv1.y);
			Vector2 uv4 = new Vector2(charInfo.uv2.x, charInfo.uv1.y);
			uvs.Add(uv1);
			uvs.Add(uv2);
			uvs.Add(uv3);
			uvs.Add(uv4);
			
			Color color = _defaultColor;
	
			colors.Add(color);
			colors.Add(color);
			colors.Add(color);
			colors.Add(color);
		}
	
		mesh.vertices = vertices.ToArray();
		mesh.uv = uvs.ToArray();
		mesh.colors = colors.ToArray();
		
		// Pages that received no glyphs get no triangles and stay empty sub-meshes.
		mesh.subMeshCount = _font._xmlFontElement._common._pageCount;
		for(int i=0; i < tList.Length ; i++) {
			if( tList[i].Count > 0 )
				mesh.SetTriangles(tList[i].ToArray(), i);
		}
		
		MeshFilter meshFilter = this.GetComponent<MeshFilter>();
		meshFilter.mesh = mesh;
	}
}
