/*
 * Serializable record of a person's name, gender, age, avatar, profession and two pronoun strings.
 */
using UnityEngine;
using QuateNix;
using System;

namespace AT2
{
	[System.Serializable]
    public class Human
    {
		public string firstName;
		public string lastName;
		public string gender;
		public int age;
		public Avatar avatar;
		public string profession;
		public string heshe;
		public string hisher;

	}
}
