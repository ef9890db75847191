/*
 * Serializable gig record: its star range, its cash, opinion and fans values, and the actor
 * assigned to it.
 */
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Gig
    {
        public string id;
        public int index;
        public string title;
        public string description;
        public int minStars;
        public int maxStars;
        public int cash;
        public int opinion;
        public double fans;
        /// <summary>
        /// -1 means no actor is assigned.
        /// </summary>
        public int assigedActorIndex = -1;
    }
}
