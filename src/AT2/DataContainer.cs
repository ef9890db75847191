/*
 * Groups each kind of pack content into its own list, so one JSON file can fill any of them and
 * packs can be merged list by list.
 */
using System.Collections.Generic;

namespace AT2
{
	public class DataContainer
	{
		public List<City> cities;
		public List<Country> countries;
		public List<Culture> cultures;
		public List<Festival> festivals;
		public List<SkillTree> skillTrees;
		public List<Format> formats;
		public List<Genre> genres;
		public List<string> skills;
		public List<Trait> traits;
		public List<Gathering> gatherings;
		public List<Gig> gigs;
		public List<Dilemma> dilemmasGatherings;
		public List<Dilemma> dilemmasRandom;
		public List<Actor> customActors;
		public List<Director> customDirectors;
		public List<Studio> customStudios;

		/// <summary>
		/// Each list starts empty rather than null, so a pack whose JSON lacks a section still
		/// hands MergeAllData a list that AddRange can read.
		/// </summary>
		public DataContainer()
		{
			cities = new List<City>();
			countries = new List<Country>();
			cultures = new List<Culture>();
			festivals = new List<Festival>();
			skillTrees = new List<SkillTree>();
			formats = new List<Format>();
			genres = new List<Genre>();
			// skills is the only list created with entries; MergeAllData copies no skills, so the
			// merged container keeps just these five.
			skills = new List<string>
			{
				"singing",
				"dancing",
				"riding",
				"combat",
				"accents"
			};
			traits = new List<Trait>();
			gatherings = new List<Gathering>();
			gigs = new List<Gig>();
			dilemmasGatherings = new List<Dilemma>();
			dilemmasRandom = new List<Dilemma>();
			customActors = new List<Actor>();
			customDirectors = new List<Director>();
			customStudios = new List<Studio>();
		}
	}
}
