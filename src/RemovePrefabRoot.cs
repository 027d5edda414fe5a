/*
 * On Start, detaches each listed child from this object, then destroys it after the last one; an
 * empty array leaves it alive.
 */
using UnityEngine;

public class RemovePrefabRoot : MonoBehaviour {
	public GameObject [] children;
	void Start () {
		for(int i = 0;i<children.Length;i++) {
			children[i].transform.parent=null;
			if (i >= children.Length -1) {
				Destroy(gameObject);
			}
		}
	}
}
