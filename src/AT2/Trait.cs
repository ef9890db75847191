/*
 * Serializable trait definition made of an id, a list of condition strings and a chance value.
 */
using UnityEngine;
using QuateNix;
using UnityEngine.UI;
using System.Collections.Generic;

namespace AT2
{
    [System.Serializable]
    public class Trait
    {
       public string id = "";
       public List<string> conditions = new List<string>();
       public int chances;
    }
}
