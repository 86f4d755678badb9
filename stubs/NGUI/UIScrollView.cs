// Stand-in for NGUI's scroll view, slider, draggable camera and NGUIMath (UI library is not rebuilt): no input, plain math.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	// Nothing is laid out or scrolled, so there is nothing to reset.
	public void ResetPosition() { }
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIDraggableCamera : MonoBehaviour
{
	public Transform rootForBounds;
}

public static class NGUIMath
{
	// Bounds of the widgets under root, each centred on its position (pivots are ignored).
	public static Bounds CalculateAbsoluteWidgetBounds(Transform root)
	{
		UIWidget[] widgets = root.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
		Bounds bounds = new Bounds(widgets[0].transform.position, Vector3.zero);
		foreach (UIWidget widget in widgets)
		{
			Vector3 scale = widget.transform.lossyScale;
			bounds.Encapsulate(new Bounds(widget.transform.position, new Vector3(widget.width * scale.x, widget.height * scale.y, 0f)));
		}
		return bounds;
	}

	// The offset that keeps the rect inside the area (NGUI's rule).
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
		if (contentX > areaX) { minArea.x -= contentX - areaX; maxArea.x += contentX - areaX; }
		if (contentY > areaY) { minArea.y -= contentY - areaY; maxArea.y += contentY - areaY; }
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}
}
