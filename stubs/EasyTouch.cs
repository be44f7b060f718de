// Stand-in for the Easy Touch plug-in's on-screen joystick and button. The host holds the stick
// where a finger would; the scene joins the events as the inspector would.
using System;

public class ETCAxis
{
	public float axisValue;
}

public class ETCJoystick : UnityEngine.MonoBehaviour
{
	public ETCAxis axisX = new ETCAxis();
	public ETCAxis axisY = new ETCAxis();
	/// <summary>Raised every frame the stick is held off centre.</summary>
	public Action onMove;
	/// <summary>Raised once when the stick comes back to the centre.</summary>
	public Action onMoveEnd;
	bool held;

	void Update()
	{
		if (axisX.axisValue != 0f || axisY.axisValue != 0f)
		{
			held = true;
			if (onMove != null) onMove();
		}
		else if (held)
		{
			held = false;
			if (onMoveEnd != null) onMoveEnd();
		}
	}
}

public class ETCButton : UnityEngine.MonoBehaviour
{
	public bool activated = true;
}
