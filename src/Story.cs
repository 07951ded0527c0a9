/*
 * Starts a story once from a button, moving Sstart from 0 to 1 and then to 2. When Sno is below
 * 99, it fades in first.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;       //.NET Frameworkで使えるコレクションを定義してる。


public class Story : MonoBehaviour
{
	public int Sno;
	public static int no;
	public static int Sstart;

	void Start()
	{
	}
	
	void Update()
	{
	}

	public void StoryStart()
	{
		// This class never sets Sstart back to 0, so later calls return here.
		if(Sstart > 0)
		{
			return;
		}

		se.toto[1] = 1;
		Sstart = 1;
		no = Sno;
		if(no < 99)
		{
			FadeScript.In = 0.3f;
			Invoke("sutogo", 0.6f);
		}
		else
		{
			Sstart = 2;
		}
	}

	void sutogo()
	{
		Sstart = 2;
	}

	public void tyuuend()
	{
		se.toto[1] = 1;
		menubutton.TyuutoNow = 999;
	}
}
