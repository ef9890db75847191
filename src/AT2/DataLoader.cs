/*
 * Loads the content of each used pack from JSON and merges it into the shared DataManager
 * container. LoadAllData builds the list of data names and makes one DataContainer per pack.
 * LoadData, a member of the partial class, reads each name, and ReadJson writes into whatever
 * temporaryContainer points to at that moment. MergeAllData then joins the per-pack containers in
 * pack order, so the order of usedPacks decides which duplicate the first-match lookups in
 * DataFinder return.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using QuateNix;
using UnityEngine.Analytics;
using Loc = QuateNix.Loc;

namespace AT2
{
	public partial class DataLoader
	{
		public static List<string> loadableData = new List<string>();
		public static DataContainer temporaryContainer = new DataContainer();
		public static List<DataContainer> loadedContainers = new List<DataContainer>();

		/// <summary>
		/// full false loads only cities, countries, cultures and genres; true adds the other eleven
		/// kinds, so a partial load leaves those lists empty after merging.
		/// </summary>
		public static void LoadAllData(bool full)
		{
			// If usedpacks is empty, load all packs
			if (PlayerData.instance.usedPacks.Count == 0)
			{
				// Runs before the log loop, so the log and analytics see the packs it chooses.
				LoadAllPacks();
			}
			// Log packs being loaded
			string packLog = "Packs being used: ";
			foreach (string pack in PlayerData.instance.usedPacks)
			{
				packLog += pack + ", ";
				Analytics.CustomEvent("pack_loaded", new Dictionary<string, object> { { "pack_name", pack } });
			}
			Debug.Log(packLog);
			
			ClearAll();

			// Load localized text of the used packs
			LocalizationManager.instance.LoadLocalizedText(PlayerData.instance.usedPacks);
			
			// Create list with the data to be loaded
			loadableData = new List<string>();
			loadableData.Add("cities");
			loadableData.Add("countries");
			loadableData.Add("cultures");
			loadableData.Add("genres");
			
			if (full)
			{
				loadableData.Add("skillTrees");
				loadableData.Add("formats");
				loadableData.Add("gatherings");
				loadableData.Add("gigs");
				loadableData.Add("dilemmasGatherings");
				loadableData.Add("dilemmasRandom");
				loadableData.Add("traits");
				loadableData.Add("festivals");
				loadableData.Add("customActors");
				loadableData.Add("customDirectors");
				loadableData.Add("customStudios");
			}
			
			// Load every data of every pack
			loadedContainers.Clear();
			PlayerData.instance.usedPacks.ForEach(pack =>
			{
				// The new container is added to loadedContainers before anything is read into it.
				// Reads for this pack fill it through temporaryContainer, and the next pack
				// switches that field to a new container.
				temporaryContainer = new DataContainer();
				loadedContainers.Add(temporaryContainer);
				loadableData.ForEach(data =>
				{
					WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loading_" + data) + "...", 50);
					Debug.Log(Loc.Key("ui_loading_" + data) + "...");
				
					LoadData(pack, data);
				});
			});

			// Merge all data together
			WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loading_merging"), 90);
			MergeAllData();
			
			WindowManager.instance.loadingScreen.UpdateDisplay(Loc.Key("ui_loading_loadedalldata"), 90);
		}

		public static void ReadJson(string targetPath)
		{
			// FromJsonOverwrite only sets fields present in the JSON, so several files read for
			// one pack add up in the same container, and a later file that has the same field
			// replaces it.
			JsonUtility.FromJsonOverwrite(File.ReadAllText(targetPath), temporaryContainer);
		}
		
		public static void ClearAll()
		{
			loadableData = new List<string>();
			temporaryContainer = new DataContainer();
			loadedContainers = new List<DataContainer>();
		}

		/// <summary>
		/// DataManager.dataContainer is replaced, not added to, so content from any earlier load is
		/// dropped. Duplicate ids across packs are all kept.
		/// </summary>
		public static void MergeAllData()
		{
			DataManager.dataContainer = new DataContainer();
			
			// Add all data into data container
			loadedContainers.ForEach(pack =>
			{
				DataManager.dataContainer.cities.AddRange(pack.cities);
				DataManager.dataContainer.countries.AddRange(pack.countries);
				DataManager.dataContainer.cultures.AddRange(pack.cultures);
				DataManager.dataContainer.skillTrees.AddRange(pack.skillTrees);
				DataManager.dataContainer.formats.AddRange(pack.formats);
				DataManager.dataContainer.genres.AddRange(pack.genres);
				DataManager.dataContainer.gatherings.AddRange(pack.gatherings);
				DataManager.dataContainer.gigs.AddRange(pack.gigs);
				DataManager.dataContainer.dilemmasGatherings.AddRange(pack.dilemmasGatherings);
				DataManager.dataContainer.dilemmasRandom.AddRange(pack.dilemmasRandom);
				DataManager.dataContainer.traits.AddRange(pack.traits);
				DataManager.dataContainer.festivals.AddRange(pack.festivals);
				DataManager.dataContainer.customActors.AddRange(pack.customActors);
				DataManager.dataContainer.customDirectors.AddRange(pack.customDirectors);
				DataManager.dataContainer.customStudios.AddRange(pack.customStudios);
			});
		}
	}
}
