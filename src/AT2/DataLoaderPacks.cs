using System;
using System.IO;
using UnityEngine;

namespace AT2
{
	public partial class DataLoader
	{
		/// <summary>
		/// Adds every pack folder under StreamingAssets/Packs to usedPacks, in name order; a pack
		/// already listed is not added again.
		/// </summary>
		public static void LoadAllPacks()
		{
			string[] packFolders = Directory.GetDirectories(Application.streamingAssetsPath + "/Packs");
			Array.Sort(packFolders, StringComparer.Ordinal);
			foreach (string folder in packFolders)
			{
				string pack = Path.GetFileName(folder);
				if (!PlayerData.instance.usedPacks.Contains(pack))
				{
					PlayerData.instance.usedPacks.Add(pack);
				}
			}
		}

		/// <summary>
		/// Reads Packs/pack/Data/data.json into temporaryContainer; a pack without that file keeps
		/// the empty list.
		/// </summary>
		public static void LoadData(string pack, string data)
		{
			string path = Application.streamingAssetsPath + "/Packs/" + pack + "/Data/" + data + ".json";
			if (File.Exists(path))
			{
				ReadJson(path);
			}
		}
	}
}
