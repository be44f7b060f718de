// Stand-in for the NGUI plug-in's label and sprite: components that hold what they would show.

public class UILabel : UnityEngine.MonoBehaviour
{
	public string text = "";
}

public class UISprite : UnityEngine.MonoBehaviour
{
	public float fillAmount = 1f;
}
