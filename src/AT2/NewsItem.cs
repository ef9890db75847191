/*
 * Plain data for one news entry, read by NewsItemDisplay.
 */
using UnityEngine;

namespace AT2
{
    public class NewsItem
    {
        public string title;
        public string description;
        public string type;

        // Targets
        public int target;

        /// <summary>
        /// Indexes into PlayerData's lists. A value of -1 means no target, and NewsItemDisplay
        /// skips that lookup.
        /// </summary>
        public int agentTarget = -1;
        public int actorTarget = -1;
        public int directorTarget = -1;
        public int studioTarget = -1;
        public int projectTarget = -1;
        public int roleTarget = -1;

        // Others
        public int newsImageIndex = 0;

        // Custom stats
        public string cash;
        /// <summary>
        /// Like cash, each of these strings replaces its matching %name% placeholder in the
        /// description.
        /// </summary>
        public string stars;
        public string fans;
        public string opinion;
        public string gig;
        public string festival;
        public string award;
        public string value;
    }
}
