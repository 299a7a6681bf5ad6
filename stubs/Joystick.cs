// Stand-in for the on-screen Joystick of Unity's mobile standard assets: its screen area is the
// pixelInset of the GUITexture beside it (y from the bottom); a press inside it is followed while
// held, giving position -1..1 per axis from the area's centre, and zero again on release.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;
	bool dragging;

	void Update()
	{
		var area = guiTexture ? guiTexture.pixelInset : new Rect();
		var m = Input.mousePosition;
		if (Input.GetMouseButtonDown(0) && area.Contains(m)) dragging = true;
		if (!Input.GetMouseButton(0)) dragging = false;
		if (!dragging)
		{
			position = new Vector2(0, 0);
			return;
		}
		position.x = Mathf.Clamp((m.x - area.x) / area.width * 2 - 1, -1, 1);
		position.y = Mathf.Clamp((m.y - area.y) / area.height * 2 - 1, -1, 1);
	}

	/// <summary>Lets go: back to the centre until the next press.</summary>
	public void ResetJoystick()
	{
		dragging = false;
		position = new Vector2(0, 0);
	}
}
