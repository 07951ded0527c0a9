// Stand-in for the TextMesh Pro text component (TMPro): a text the console host prints.
using UnityEngine;

namespace TMPro
{
	public class TextMeshProUGUI : Behaviour
	{
		public string text = "";

		public void SetText(string value)
		{
			text = value;
		}
	}
}
