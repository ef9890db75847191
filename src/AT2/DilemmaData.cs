/*
 * Holds a static list of dilemmas and its per-phase lists (dev, pre-production, production,
 * post-production, post-release). SortData runs only the duplicate pass on the main list, and the
 * phase lists are left untouched.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace AT2
{
	[Serializable]
	public class DilemmaData
	{
		public static List<Dilemma> dilemmas = new List<Dilemma>();
		// Dev
		[NonSerialized] public static List<Dilemma> devDilemmas = new List<Dilemma>();
		// Pre-production
		[NonSerialized] public static List<Dilemma> preDilemmas = new List<Dilemma>();
		// Production
		[NonSerialized] public static List<Dilemma> proDilemmas = new List<Dilemma>();
		// Post-production
		[NonSerialized] public static List<Dilemma> posDilemmas = new List<Dilemma>();
		// Post-release
		[NonSerialized] public static List<Dilemma> disDilemmas = new List<Dilemma>();

		public static void SortData() {
			RemoveDuplicates();
		}
        
		/// <summary>
		/// Same pass as for awards: with ids [A, B, A] the first A is nulled and the last copy of
		/// each id remains, with order kept.
		/// </summary>
		public static void RemoveDuplicates() {
			for (int i = 0; i < dilemmas.Count; i++)
			{
				Dilemma asset = dilemmas[i];
				if (asset == null) continue;
				for (int j = 0; j < dilemmas.Count; j++)
				{
					Dilemma asset2 = dilemmas[j];
					if (asset2 != null && asset.id == asset2.id && i != j)
					{
						dilemmas[i] = null;
						break;
					}
				}
			}

			dilemmas.RemoveAll(item => item == null);
		}
	}
}
