/*
 * Serializable gathering guest: a type string ("actor", "director" or "studio" in the generator),
 * an index and a used flag.
 */
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class Guest
    {
        public string type;
        public int index;
        public bool used;
    }
}
