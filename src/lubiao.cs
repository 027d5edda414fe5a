using UnityEngine;

public class lubiao : MonoBehaviour
{
	public GameObject temp;
	public GameObject laoshu;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Mirrors laoshu's active state onto temp, calling SetActive only when it differs.
		if (laoshu.active == true) {
			if (temp.active == false) {
				temp.SetActive(true);
			}
		}else{
			if (temp.active == true) {
				temp.SetActive(false);
			}
		}
	}
}
