using UnityEngine;

/// <summary>
/// Script of the "loading" scene. Every level change sets Gamemanage.CurLoadScene and then loads
/// "loading"; this loads the scene it names.
/// </summary>
public class loading : MonoBehaviour
{
	void Start ()
	{
		Application.LoadLevel (Gamemanage.CurLoadScene);
	}
}
