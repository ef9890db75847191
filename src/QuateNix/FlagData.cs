/*
 * Scene singleton with the country flag sprites, looked up by sprite name equal to a country id;
 * GetFlag returns null when no sprite matches.
 */
using System.Collections.Generic;
using UnityEngine;

namespace QuateNix {
    public class FlagData : MonoBehaviour
    {

        public static FlagData instance;

        //COUNTRY FLAGS
        public List<Sprite> flags;

        void Awake()
        {
            instance = this;    
        }

        public Sprite GetFlag(string countryID){
            return flags.Find(x => x.name == countryID);
        }
    }
}
