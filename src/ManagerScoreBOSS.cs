/*
 * Same counter as ManagerScore but with a fixed target of 1, so the first AddScore shows the win
 * object; its static _score is reset in Start.
 */
using UnityEngine;

public class ManagerScoreBOSS : MonoBehaviour {
	
	UILabel	_lbScore;
	private float _nhiemvu;
	public static float _score;
	public GameObject _youwin;
	// Use this for initialization
	void Start () 
	{
		_score=0;
		_nhiemvu = 1;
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
