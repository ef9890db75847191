/*
 * Serializable record of a contact, holding a studio index, a current project and a busy
 * countdown.
 */
using UnityEngine;
using QuateNix;

namespace AT2
{
    [System.Serializable]
    public class Contact
    {
        public int index;
        public string title;
        public string type;
        public int studioIndex;
        public Project currentProject;
        public int busyCountdown;
    }
}
