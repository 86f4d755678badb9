// Stand-in for NGUI's widgets (UI library is not rebuilt): labels, sprites, atlases and panels as plain data, nothing drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public int width = 100;
	public int height = 100;
	public int depth;
	public Pivot pivot = Pivot.Center;
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	public UISpriteData GetAtlasSprite()
	{
		return (atlas == null) ? null : atlas.GetSprite(spriteName);
	}

	// Sizes the sprite to its atlas image.
	public void MakePixelPerfect()
	{
		UISpriteData data = GetAtlasSprite();
		if (data == null) return;
		width = data.width + data.paddingLeft + data.paddingRight;
		height = data.height + data.paddingTop + data.paddingBottom;
	}
}

public class UISpriteData
{
	public string name;
	public int width;
	public int height;
	public int paddingLeft;
	public int paddingRight;
	public int paddingTop;
	public int paddingBottom;
}

public class UIAtlas : MonoBehaviour
{
	// A blank placeholder atlas has no sprites.
	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public float pixelSize = 1f;

	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(sprite => sprite.name == name);
	}
}

public class UIPanel : MonoBehaviour
{
	public int depth;
}
