using UnityEngine;

public class formap : MonoBehaviour {
public Texture[]     textures ;                   
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Each enable resets the image to the first texture, so at least one is needed.
	/// </summary>
	void OnEnable()
	{
		gameObject.GetComponent<GUITexture>().texture=textures[0];
	
	}
}
