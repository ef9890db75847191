/*
 * Adds, removes and clears entries in PlayerData's news list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class NewsController
    {
        /// <summary>
        /// Fills only title, description and type, so targets and stats keep their defaults until
        /// they are set on the returned item. High items go to the front of the list and all others
        /// go to the end.
        /// </summary>
        public static NewsItem AddNewsItem(string title, string description, string type = "", bool high = false)
        {
            // Create news item
            NewsItem newsItem = new NewsItem();

            newsItem.title = title;
            newsItem.description = description;
            newsItem.type = type;

            if(high)
            {
                PlayerData.instance.news.Insert(0, newsItem);
            }
            else
            {
                PlayerData.instance.news.Add(newsItem);
            }

            return newsItem;
        }

        /// <summary>
        /// Matches by reference, so only that same object is removed. An item not in the list is
        /// ignored.
        /// </summary>
        public static void DeleteNewsItem(NewsItem newsItem)
        {
            if(PlayerData.instance.news.Exists(x => x == newsItem))
            {
                PlayerData.instance.news.Remove(newsItem);
            }
        }

        public static void ResetNews()
        {
            PlayerData.instance.news.Clear();
        }
    }
}
