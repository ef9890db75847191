/*
 * Holds one week's scheduled events as lists of actor, director and project indices. The calendar
 * is indexed by week number.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;

namespace AT2 {
    [System.Serializable]
    public class Calendar {
        public int week;
        public List<int> birthdaysActors = new List<int>();
        public List<int> birthdaysDirectors = new List<int>();
        public List<int> deathsActors = new List<int>();
        public List<int> deathsDirectors = new List<int>();
        public List<int> returnsActors = new List<int>();
        public List<int> release = new List<int>();
        /// <summary>
        /// Index of the festival held this week, or -1 for none.
        /// </summary>
        public int festival = -1;
    }
}
