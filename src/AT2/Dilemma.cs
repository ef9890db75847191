/*
 * Serializable two-choice event with an overall chance and conditions; each option has a button,
 * outcome text, conditions, action strings and a target index, -1 by default.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Dilemma
    {
        public string id = "";
        public string title = "";
        public string description = "";
        public int chances = 100;
        public List<string> conditions = new List<string>();
        public string target1Type = "";
        public string button1 = "";
        public string outcome1 = "";
        public List<string> conditions1 = new List<string>();
        public List<string> actions1 = new List<string>();
        public int target1Index = -1;
        public string target2Type = "none";
        public string button2 = "";
        public string outcome2 = "";
        public List<string> conditions2 = new List<string>();
        public List<string> actions2 = new List<string>();
        public int target2Index = -1;
    }
}
