/*
 * Destroys its own GameObject whenever this component is disabled.
 */
using UnityEngine;
public class OnDisableYO : MonoBehaviour {

	void OnDisable()
	{
		Destroy(this.gameObject);
	}
}
