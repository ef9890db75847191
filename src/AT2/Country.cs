/*
 * Serializable country record with its cultures, flag, currency symbol and exchange rate (default
 * "$" and 1), festivals and favoured skill.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Country
    {
        public string id;
        public string title;
        public List<string> culturesID;
        public string flagID;

        public string currency = "$";
        public double exchange = 1;
        public List<string> festivalsID;
        public string favSkill;
        public bool behindAmount = false;
    }
}
