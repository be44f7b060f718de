using UnityEngine;

/// <summary>
/// UI button hooks that forward add and subtract presses to NhiemVuUI.
/// </summary>
public class ButtonAddNV : MonoBehaviour {

	public NhiemVuUI _NhiemVuUI;	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ONADD(){
		_NhiemVuUI.AddNV();
	}
	public void ONSUB(){
		_NhiemVuUI.SubNV();
	}
}
