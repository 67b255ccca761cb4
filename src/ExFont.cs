/*
 * Loads a bitmap font description from an XML text asset in Awake and turns each glyph entry into
 * an ExChrInfo keyed by character code; ExText reads this table to build text meshes. Offsets and
 * advance are scaled to units of the font size, and texture coordinates to the 0 to 1 range of the
 * page. The page number picks the sub-mesh, and so the material. ExecuteInEditMode makes Awake run
 * in the editor as well, so the table exists there.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Text;

[ExecuteInEditMode]
public class ExFont : MonoBehaviour
{
	public TextAsset _font;

	public Material[] _materials;
	
	[XmlRoot("font")]
	[System.Serializable] 
	public class XmlFontElement {
		[XmlElement(ElementName = "common")]
		public XmlCommonElement	 _common;

		[XmlElement(ElementName = "info")]
		public XmlInfoElement _info;
	
		[XmlArray("chars")]
		[XmlArrayItem("char")]
		public XmlCharElement[] _chars;
	}	
	
	[System.Serializable] 
	public class XmlCommonElement {
		[XmlAttribute(AttributeName = "scaleW")]
		public float _scaleW;
		
		[XmlAttribute(AttributeName = "scaleH")]
		public float _scaleH;
		
		[XmlAttribute(AttributeName = "pages")]
		public int _pageCount;
	}
	
	[System.Serializable] 
	public class XmlInfoElement {
		[XmlAttribute(AttributeName = "size")]
		public float _size;
	}
	
	[System.Serializable]
	public class XmlCharElement {
		[XmlAttribute(AttributeName = "id")]
		public int _id;
		
		[XmlAttribute(AttributeName = "x")]
		public float _x;
		
		[XmlAttribute(AttributeName = "y")]
		public float _y;
		
		[XmlAttribute(AttributeName = "width")]
		public float _width;
		
		[XmlAttribute(AttributeName = "height")]
		public float _height;
		
		[XmlAttribute(AttributeName = "xoffset")]
		public float _xOffset;
		
		[XmlAttribute(AttributeName = "yoffset")]
		public float _yOffset;
		
		[XmlAttribute(AttributeName = "xadvance")]
		public float _xAdvance;

		[XmlAttribute(AttributeName = "page")]
		public int _page;
	}
	
	public XmlFontElement _xmlFontElement;
	protected float _fontSize;
	public float fontSize { get { return _fontSize; } }
	
	public Dictionary<int, ExChrInfo> _charPresets = new Dictionary<int, ExChrInfo>();
	
	void Awake()
	{
		string readData = System.Text.Encoding.UTF8.GetString(_font.bytes).Trim();
	    StringReader reader = new StringReader(readData);
    	XmlSerializer serializer = new XmlSerializer(typeof(XmlFontElement));
		_xmlFontElement = serializer.Deserialize(reader) as XmlFontElement;
			
		_fontSize = _xmlFontElement._info._size;
		
		foreach(XmlCharElement charElement in _xmlFontElement._chars){
			ExChrInfo charInfo = new ExChrInfo();
			
			charInfo.subMesh = charElement._page;
			
			// uv
			charInfo.offset1 = new Vector2(charElement._xOffset / _fontSize, charElement._yOffset / _fontSize);
			charInfo.offset2 = new Vector2((charElement._xOffset + charElement._width) / _fontSize, (charElement._yOffset + charElement._height) / _fontSize);
			
			// The code measures y from the page top while v runs from the bottom. For example, x
			// 32, y 0, width 16 and height 32 on a 256 by 256 page give uv1 (0.125, 0.875) and uv2
			// (0.1875, 1).
			charInfo.uv1 = new Vector2(charElement._x /  _xmlFontElement._common._scaleW, 1 - (charElement._y + charElement._height) / _xmlFontElement._common._scaleH);
			charInfo.uv2 = new Vector2((charElement._x + charElement._width) /  _xmlFontElement._common._scaleW, 1 - charElement._y / _xmlFontElement._common._scaleH);
			 
			charInfo.xAdvance = charElement._xAdvance /  _xmlFontElement._info._size;
			
			// A repeated id makes Dictionary.Add throw, which stops the rest of the load.
			_charPresets.Add(charElement._id, charInfo);
		}
	}
}

/// <summary>
/// uv1 is the lower-left and uv2 the upper-right texture corner; offset1 and offset2 are the
/// glyph's top-left and bottom-right corners relative to the pen position.
/// </summary>
public class ExChrInfo
{
	public int subMesh;
	public Vector2 uv1;
	public Vector2 uv2;
	public Vector2 offset1;
	public Vector2 offset2;
	public float xAdvance;
}
