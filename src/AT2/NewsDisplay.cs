/*
 * Shows the player's news as a list of instantiated item panels, rebuilt from PlayerData whenever
 * the panel opens, the filter changes or an item is deleted. UpdateDisplay picks the items through
 * FilterDisplay, and PopulateNews clears the previous panels via ResetDisplay before spawning one
 * per item. objectsToDelete is the shared record of live panels that both the clearing and the
 * empty-state check rely on.
 */
using QuateNix;
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class NewsDisplay : MonoBehaviour
    {
        /// <summary>
        /// Current news type shown; "all" skips the type comparison, and any other value must match
        /// NewsItem.type exactly.
        /// </summary>
        public string filter = "all";

        public GameObject newsContainer;
        public GameObject newsItemPrefab;
        public GameObject newsSummaryPrefab;

        /// <summary>
        /// Every panel spawned by PopulateNews; it is the only record used to destroy them, so
        /// panels created elsewhere are not cleared.
        /// </summary>
        public List<GameObject> objectsToDelete = new List<GameObject>();
        
        public GameObject noNews;

        public void Open()
        {
            // update for new upgrades/news whenever panel opens
            filter = "all";
            UpdateDisplay();

            // Set position as at the top
            newsContainer.transform.position = new Vector3(newsContainer.transform.position.x, 0, newsContainer.transform.position.z);

            gameObject.SetActive(true);
        }

        public void UpdateDisplay(string newFilter ="")
        {
            // An empty argument keeps the stored filter, so DeleteNewsItem refreshes with whatever
            // type was already selected.
            if (newFilter != "")
            {
                filter = newFilter;
            }

            PopulateNews(FilterDisplay(filter));
            // The no-news placeholder shows only when the filter produced zero panels.
            noNews.SetActive(objectsToDelete.Count == 0);
        }

        public void PopulateNews(List<NewsItem> filteredSelection)
        {
            // destroy any existing items
            ResetDisplay();

            foreach (NewsItem newsItem in filteredSelection)
            {
                // set the panel prefab
                GameObject panel = Instantiate(newsItemPrefab, newsContainer.transform);

                // link things together
                panel.GetComponent<NewsItemDisplay>().UpdateDisplay(newsItem);

                // add object to list for deletion later
                objectsToDelete.Add(panel);
            }
        }

        public void ResetDisplay()
        {
            // destroy the old gameobjects and clear list
            if (objectsToDelete.Count > 0)
            {
                foreach (GameObject gameObject in objectsToDelete)
                {
                    Destroy(gameObject.gameObject);
                }
            }
            objectsToDelete.Clear();
        }

        public List<NewsItem> FilterDisplay(string newsType = "all")
        {
            var filteredSelection = new List<NewsItem>();
            if (newsType == "all")
            {
                filteredSelection.AddRange(PlayerData.instance.news);
            }
            else
            {
                foreach (NewsItem newsItem in PlayerData.instance.news)
                {
                    if (newsItem.type == newsType) filteredSelection.Add(newsItem);
                }

            }
            return filteredSelection;
        }

        public void DeleteNewsItem(NewsItem newsItem)
        {
            // remove from data
            NewsController.DeleteNewsItem(newsItem);

            // update the display
            UpdateDisplay();
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

    }
}
