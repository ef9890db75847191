/*
 * Serializable record holding one actor's identity, stats, career state and appearance. Other code
 * reads and changes its fields directly: the gig code sets status, busy and gig, the gathering
 * generator reads away, stars and the best-friend indices, and the icon display reads name,
 * avatar, stars and chatMessage.
 */
using UnityEngine;
using System.Collections.Generic;
using QuateNix;

namespace AT2
{
    [System.Serializable]
    public class Actor
    {
        public string pack = "";
        public int index;
        public string id;
        public bool hired = false;
        /// <summary>
        /// The gig code in this document switches this between "waiting" and "gig".
        /// </summary>
        public string status = "waiting";

        /// <summary>
        /// Set by gig assignment; while true, AssignGig leaves the actor unchanged.
        /// </summary>
        public bool busy = false;
        public bool notification = false;
        public List<string> messages = new List<string>();
        public List<int> messagesEmojis = new List<int>();
        /// <summary>
        /// ActorIconDisplay shows a notification only for "green", "blue" or "red".
        /// </summary>
        public string chatMessage = "";

        public string cultureID = "";
        public string countryID = "";
        public string firstName = "";
        public string lastName = "";
        public QuateNix.Avatar avatar = new QuateNix.Avatar();
        public string gender = "";
        public int age = 18;
        public int birthWeek;
        public int deathAge = 100;
        /// <summary>
        /// An empty string means available; any other value hides the actor from gathering guest
        /// and host picks.
        /// </summary>
        public string away = "";
        public int awayReturnWeek = -1;
        public int weeksWithoutWork;
        public string likes = "";
        public string likesTitle = "";
        public string dislikes = "";
        public string dislikesTitle = "";
        /// <summary>
        /// CompleteGig adds the gig's opinion to this and passes the result through
        /// Formulas.NoMoreNoLess with bounds 1 and 99.
        /// </summary>
        public int opinion = 50;
        public int commission;
        public int expires;
        public int stars = 1;
        public int fans = 1;
        public int looks;
        public int looksPotential = 100;
        public int talent;
        public int talentPotential = 100;
        public int attitude;
        public int attitudePotential = 100;
        public List<int> genres = new List<int> { 50, 50, 50, 50, 50, 50, };
        public List<string> skills = new List<string>();
        public List<string> traits = new List<string>();
        /// <summary>
        /// -1 means no best friend; otherwise it is an index into PlayerData.instance.directors.
        /// </summary>
        public int bestFriendDirector = -1;
        public int bestFriendActor = -1;
        /// <summary>
        /// -1 when the actor has no gig; otherwise the assigned gig's index.
        /// </summary>
        public int gig = -1;
        public int currentRole = -1;
        public List<int> roles = new List<int>();
        public List<string> awards = new List<string>();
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
        public string customImage = "";
    }
}
