/*
 * Serializable state of a director. It holds identity, appearance, fame, preferences and links to
 * a project and to best friends. Index fields use -1 to mean "none".
 */
using QuateNix;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Director
    {
        
        /// <summary>
        /// This must equal the director's position in PlayerData.directors, as DirectorGenerator
        /// sets it.
        /// </summary>
        public int index;
        public string id;
        public bool alive = true;
        public string cultureID = "";
        public string countryID = "";
        public Avatar avatar = new Avatar();
        public string firstName = "";
        public string lastName = "";
        public string gender;
        public int age = 18;
        public int deathAge = 80;
        public int birthWeek;
        /// <summary>
        /// Stars are derived from fans by DirectorController.IncreaseFans. Generated directors get
        /// 10 to 50 in steps of 10.
        /// </summary>
        public int stars;
        public int fans;
        /// <summary>
        /// Both favourites start at -1, which means none is chosen.
        /// </summary>
        public int favStudioIndex = -1;
        public int favActorIndex = -1;
        public int opinion = 50;
        public string favFormat;
        public string favGenre;
        /// <summary>
        /// -1 means the director has no project. DirectorDisplay then shows "waiting", and
        /// FinishProject resets the field to -1.
        /// </summary>
        public int currentProjectIndex = -1;
        public List<int> projectIndex;
        /// <summary>
        /// Both best-friend links stay -1 until DirectorGenerator calls the AddBestFriend methods.
        /// </summary>
        public int bestFriendDirector = -1;
        public int bestFriendActor = -1;
        public int backgroundColorIndex;
        public double skinColor;
        public double wrinkles;
        public int eyesIndex;
        public int glassesIndex;
        public int clothesIndex;
        public int clothesColorIndex;
        public int hairIndex;
        public int beardIndex;
        public int hairColorIndex;
        public string customImage;
        public string pack = "";
        
    } 
}
