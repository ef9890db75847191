/*
 * Keeps a static list of awards and prunes it through SortData, which first collapses entries that
 * share an id and then drops any nulls left in the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
	[Serializable]
	public class AwardData
	{
		public static List<Award> awards = new List<Award>();
		
		public static void SortData() {
			RemoveDuplicates();
			LinkData();
		}

		/// <summary>
		/// For ids [A, B, A], index 0 is nulled on meeting index 2, and index 2 finds no live twin,
		/// so the last copy of each id survives.
		/// </summary>
		public static void RemoveDuplicates() {
			for (int i = 0; i < awards.Count; i++)
			{
				Award asset = awards[i];
				if (asset == null) continue;
				for (int j = 0; j < awards.Count; j++)
				{
					Award asset2 = awards[j];
					if (asset2 != null && asset.id == asset2.id && i != j)
					{
						awards[i] = null;
						break;
					}
				}
			}

			awards.RemoveAll(item => item == null);
		}

		public static void LinkData() {
			awards.RemoveAll(item => item == null);
		}
	}
}
