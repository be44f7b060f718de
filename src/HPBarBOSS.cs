/*
 * Draws a yellow-on-red IMGUI health bar at the screen position of this object's child
 * "PointViewHP". Update projects that point through the "Main Camera" and rebuilds a background
 * rect and a fill rect. OnGUI draws both with one texture, but only while the point is on screen.
 * HP and maxHP are set-only, and the fill is their ratio.
 */
using UnityEngine;

public class HPBarBOSS : MonoBehaviour
{
	private Camera maincamera;
	private GameObject  cameraO;
	private float _HP;
	private float HPMax;
	public Texture pic;

	private Rect _barRect;
	private Rect _barRectHP;

	private bool _visible;
	private Vector3 _screenPosition = new Vector3 ();
	private Transform vtHP;

	public float barWidth= 35f;
	private Color colorHp = Color.yellow;
	private Color colorBg = Color.red;

	public float HP
	{
		set
		{
			_HP = value;
		}
	}
	
	public float maxHP
	{
		set
		{
			HPMax = value;
		}
	}
	
	public Color BarColor{
		get { return colorBg;}
		set { colorBg = value;}
	}
	
	
	void Start ()
	{
		cameraO = GameObject.Find("Main Camera");
		maincamera = cameraO.GetComponent<Camera>();
		vtHP = this.transform.FindChild("PointViewHP");			
	}
	
	
	void Update ()
	{
		ViewHPUpdate();
	}
	
	
	private void ViewHPUpdate ()
	{
		// Viewport x and y run from 0 to 1 across the screen. Negative z means the point is behind
		// the camera.
		Vector3 vector = maincamera.WorldToViewportPoint(vtHP.transform.position);
		
		// Kiem tra object co nam ngoai camera
		_visible = vector.x >= 0 && vector.x <= 1 && vector.y >= 0 && vector.y <= 1
			&& vector.z >= 0;
		
		if (_visible) {
			
			_screenPosition = maincamera.WorldToScreenPoint(vtHP.transform.position);
			
			float _Xpo = _screenPosition.x - barWidth /2;
			// Screen y grows upward but GUI y grows downward, so the value is flipped against the
			// screen height.
			float _Ypo = Screen.height - _screenPosition.y;
			
			// The fill shares the background's left edge and shrinks with the ratio: 200 of 400 HP
			// at barWidth 35 gives 17.5 pixels.
			float _HPset = barWidth *_HP/HPMax;
			
			_barRectHP = new Rect(_Xpo, _Ypo, _HPset, 15);
			_barRect =  new Rect(_Xpo, _Ypo, barWidth, 15);
		}
	}
	
	void OnGUI ()
	{
		if (_visible) 
		{
			// The background is drawn first so the fill paints over it. BarColor changes only this
			// background color.
			GUI.color = colorBg;
			GUI.DrawTexture(_barRect, pic);
			GUI.color= colorHp;
			GUI.DrawTexture(_barRectHP, pic);
			
		}
	}
}
