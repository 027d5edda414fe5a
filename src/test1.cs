using UnityEngine;

public class test1 : MonoBehaviour {

	/// <summary>
	/// Closes the panel and unpauses the game.
	/// </summary>
	public void MyClickFunction(GameObject g){
		g.SetActive(false);
		Debug.Log("Iwas clicked!");
		Time.timeScale = 1;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
