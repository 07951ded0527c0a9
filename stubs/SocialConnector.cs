// Stand-in for the share-sheet plug-in (SocialConnector): prints what would be shared.
using System;

namespace SocialConnector
{
	public static class SocialConnector
	{
		public static void Share(string text, string url, string textureUrl)
		{
			Console.WriteLine("share: " + text + " | " + url + " | " + textureUrl);
		}
	}
}
