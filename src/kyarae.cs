/*
 * Plays a bounce on this object's y scale whenever the static ugoku is set to 1, stepping through
 * phases 2–5 stored in that same shared field, so every instance reads and changes one common
 * state.
 */
using UnityEngine;

public class kyarae : MonoBehaviour
{

    /// <summary>
    /// Phases: 1 grows y at 3 per second until it passes 1.45, and 2 shrinks it at 3 per second
    /// below 1.25. Phase 3 grows it at 1 per second past 1.35, 4 shrinks it below 1.3, and 5 sets a
    /// uniform 1.3 scale and returns to 0. If y is already below 1.25 in phase 1, the bounce jumps
    /// straight to phase 3.
    /// </summary>
    public static int ugoku;
    private int syokai;

    void Start()
    {
    }

    void Update()
    {

        if (ugoku >= 1)
        {
            // An instance's first trigger is only consumed; because ugoku is shared, clearing it
            // also stops the bounce for the other instances.
            if (syokai == 0)
            {
                syokai = 1;
                ugoku = 0;
            }
            else if (ugoku == 5)
            {
                ugoku = 0;
                transform.localScale = new Vector3(1, 1, 1);
                transform.localScale = new Vector3(transform.localScale.x + 0.3f, transform.localScale.y + 0.3f, transform.localScale.z + 0.3f);

            }
            else if (transform.localScale.y < 1.3 && ugoku == 4)
            {
                ugoku = 5;
            }
            else if (ugoku == 4)
            {
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - Time.deltaTime * 1, transform.localScale.z);
            }
            else if (transform.localScale.y > 1.35 && ugoku == 3)
            {
                ugoku = 4;
            }
            else if (transform.localScale.y < 1.25 || ugoku == 3)
            {
                ugoku = 3;
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + Time.deltaTime * 1, transform.localScale.z);
            }
            else if (transform.localScale.y > 1.45 || ugoku == 2)
            {
                ugoku = 2;
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - Time.deltaTime * 3, transform.localScale.z);
            }
            else if (ugoku == 1)
            {
                transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + Time.deltaTime * 3, transform.localScale.z);
            }
        }
    }
}
