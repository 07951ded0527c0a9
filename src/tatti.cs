/*
 * On each left click or tap, converts the pointer position to world space through the main camera
 * and logs the name of the 2D collider under it, if there is one.
 */
using UnityEngine;

public class tatti : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 if (Input.GetMouseButtonDown(0)){
		Vector3 pos =  Camera.main.ScreenToWorldPoint(Input.mousePosition) ;
		Collider2D  col = Physics2D.OverlapPoint( pos ) ;
		if(col){
			GameObject  obj = col.transform.gameObject ; 
			Debug.Log( obj.name ) ;
		}
	}
	}
}
