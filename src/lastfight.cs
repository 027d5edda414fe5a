using UnityEngine;
public class lastfight : MonoBehaviour
{
	public GameObject boss1;
	public GameObject chuansongmen;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps boss1 active once ishowboss is set. A destroyed boss1 compares equal to null.
		if(Gamemanage.ishowboss && boss1!=null && !boss1.active){
						boss1.SetActive(true);

		}
	}
}
