/*
 * A scene component that holds the logo sprites and colors and hands out random picks. Awake sets
 * it as the static instance.
 */
using System.Collections.Generic;
using UnityEngine;
using QuateNix;

namespace AT2
{
	public class LogoData : MonoBehaviour
	{
		public static LogoData instance;
		public List<Sprite> logos;
		public List<Color> colors;

		private void Awake()
		{
			instance = this;
		}

		public Sprite RandomLogo()
		{
			return logos[Random.Range(0, logos.Count)];
		}

		public int RandomLogoIndex()
		{
			int index = -1;
			// Draws again until the index differs from the player agency's logo, so two or more
			// logos are needed for the loop to end.
			while (index == -1 || index == PlayerData.instance.playerAgent.agencyLogoIndex)
			{
				index = Random.Range(0, logos.Count);
			}
			return index;
		}

		public int RandomColorIndex()
		{
			return Random.Range(0, colors.Count);
		}
	}
}
