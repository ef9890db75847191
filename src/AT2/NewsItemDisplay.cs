/*
 * Renders one news entry. It localizes the title and description and fills %name% placeholders
 * from the referenced studio, project, director or actor and from the item's stat strings. It also
 * chooses between a studio logo, an avatar and an empty image. The buttons delete the item through
 * the news display or open the sheet that the item's target and type point to.
 */
using UnityEngine;
using TMPro;
using QuateNix;
using UnityEngine.UI;

namespace AT2
{
    public class NewsItemDisplay : MonoBehaviour
    {
        public NewsItem newsItem;

        public TextMeshProUGUI title;
        public TextMeshProUGUI description;

        public AvatarDisplay avatar;
        public Image empty;
        public Image image;

        /// <summary>
        /// Starts from the empty-image state. Each target that is set replaces it, in the order
        /// studio, project, director, actor, so the last set target decides which visual shows.
        /// Example: an item with both projectTarget and actorTarget set shows the actor's avatar,
        /// though both names are filled in.
        /// </summary>
        public void UpdateDisplay(NewsItem targetNews)
        {
            // The item is kept so that DeleteNewsItem and OpenTarget act on the item shown last.
            newsItem = targetNews;

            // The visuals are reset so nothing from a previously shown item stays active.
            empty.gameObject.SetActive(true);
            image.gameObject.SetActive(false);
            avatar.gameObject.SetActive(false);

            title.text = Loc.Key(newsItem.title);

            string newDescription = Loc.Key(newsItem.description);

            if(newsItem.studioTarget != -1)
            {
                Studio studio = PlayerData.instance.studios[newsItem.studioTarget];

                // Names are wrapped in TextMeshPro bold and color rich-text tags.
                newDescription = newDescription.Replace("%studio%", "<b><color=purple>" + studio.title + "</color></b>");

                image.sprite = LogoData.instance.logos[studio.logoIndex];
                image.color = LogoData.instance.colors[studio.logoColorIndex];

                empty.gameObject.SetActive(false);
                image.gameObject.SetActive(true);
                avatar.gameObject.SetActive(false);
            }

            if (newsItem.projectTarget != -1)
            {
                // A project has no logo of its own, so the logo of the studio at
                // project.studioIndex is shown.
                Project project = PlayerData.instance.projects[newsItem.projectTarget];

                newDescription = newDescription.Replace("%project%", "<b><color=purple>" + project.title + "</color></b>");

                Studio studio = PlayerData.instance.studios[project.studioIndex];
                image.sprite = LogoData.instance.logos[studio.logoIndex];
                image.color = LogoData.instance.colors[studio.logoColorIndex];

                empty.gameObject.SetActive(false);
                image.gameObject.SetActive(true);
                avatar.gameObject.SetActive(false);
            }

            if(newsItem.directorTarget != -1)
            {
                Director director = PlayerData.instance.directors[newsItem.directorTarget];

                newDescription = newDescription.Replace("%director%", "<b><color=purple>" + director.firstName + " " + director.lastName + "</color></b>");

                avatar.DisplayAvatar(director.avatar, director.opinion);

                empty.gameObject.SetActive(false);
                image.gameObject.SetActive(false);
                avatar.gameObject.SetActive(true);
            }

            if(newsItem.actorTarget != -1)
            {
                Actor actor = PlayerData.instance.actors[newsItem.actorTarget];

                newDescription = newDescription.Replace("%actor%", "<b><color=purple>" + actor.firstName + " " + actor.lastName + "</color></b>");

                avatar.DisplayAvatar(actor.avatar, actor.opinion);

                empty.gameObject.SetActive(false);
                image.gameObject.SetActive(false);
                avatar.gameObject.SetActive(true);
            }

            // Placeholders that are absent from the text are left alone. A null stat string adds
            // nothing, so the tags wrap empty text.
            newDescription = newDescription.Replace("%cash%", "<b><color=#55B56D>" + newsItem.cash + "</color></b>");
            newDescription = newDescription.Replace("%stars%", "<b><color=blue>" + newsItem.stars + "</color></b>");
            newDescription = newDescription.Replace("%fans%", "<b><color=blue>" + newsItem.fans + "</color></b>");
            newDescription = newDescription.Replace("%opinion%", "<b><color=pink>" + newsItem.opinion + "</color></b>");
            newDescription = newDescription.Replace("%value%", "<b><color=blue>" + newsItem.value + "</color></b>");
            newDescription = newDescription.Replace("%gig%", "<b><color=blue>" + newsItem.gig + "</color></b>");
            newDescription = newDescription.Replace("%festival%", "<b><color=blue>" + newsItem.festival + "</color></b>");
            newDescription = newDescription.Replace("%award%", "<b><color=blue>" + newsItem.award + "</color></b>");

            description.text = newDescription;
        }

        /// <summary>
        /// Removal goes through the news display rather than NewsController.
        /// </summary>
        public void DeleteNewsItem()
        {
            WindowManager.instance.newsDisplay.DeleteNewsItem(newsItem);
        }

        /// <summary>
        /// Opens at most one sheet, checking actor, studio, project and director in that order. A
        /// target counts only if the item's type also matches, and audition items open the studio
        /// sheet. With no match the click does nothing.
        /// </summary>
        public void OpenTarget()
        {
            if(newsItem.actorTarget != -1)
            {
                if(newsItem.type == "actor" || newsItem.type == "actors")
                {
                    WindowManager.instance.actorSheet.OpenSheet(newsItem.actorTarget);
                    return;
                }
            }

            if (newsItem.studioTarget != -1)
            {
                if (newsItem.type == "audition" || newsItem.type == "studio" || newsItem.type == "studios")
                {
                    WindowManager.instance.studioSheet.OpenSheet(newsItem.studioTarget);
                    return;
                }
            }

            if(newsItem.projectTarget != -1)
            {
                if (newsItem.type == "project" || newsItem.type == "projects")
                {
                    WindowManager.instance.projectSummarySheet.Open(newsItem.projectTarget);
                    return;
                }
            }

            if(newsItem.directorTarget != -1)
            {
                if (newsItem.type == "director" || newsItem.type == "directors")
                {
                    WindowManager.instance.directorSheet.Open(newsItem.directorTarget);
                    return;
                }
            }
        }
    }
}
