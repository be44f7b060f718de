/*
 * Counts kills toward a target read from the NHIEMVU preference, shows them as score/target on the
 * UILabel on this object, and activates _youwin once the count reaches the target.
 */
using UnityEngine;

public class ManagerScore : MonoBehaviour {

	UILabel	_lbScore;
	private float _nhiemvu;
	public static float _score;
	public GameObject _youwin;
	// Use this for initialization
	void Start () 
	{
		_score=0;
		_nhiemvu = PlayerPrefs.GetFloat("NHIEMVU");Debug.Log ("NHIEMVU");
		_lbScore = GetComponent<UILabel>();
		UpdateView();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void AddScore()
	{
		_score++;		
		UpdateView();
		CheckScore();
	}

	void CheckScore()
	{
		if(_score>=_nhiemvu)
			{
			_youwin.SetActive(true);
			}
	}
	public void UpdateView()
	{
		_lbScore.text = _score.ToString()+"/"+_nhiemvu.ToString();
	}
}
