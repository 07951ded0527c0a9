/*
 * Start and Update are empty, so the component does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class kyarasyousai2 : MonoBehaviour
{

    void Start()
    {
    }

    void Update()
    {
    }
}
