using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    public class MessageController : MonoBehaviour
    {
        /// <summary>
        /// Adds a localisation key for one actor message; the key's suffix is picked from the
        /// actor's attitude.
        /// </summary>
        public static void AddMessage(int actorIndex, string message, string emoji = "friendly", string color = "", string replace = "")
        {
            // Get actor
            Actor actor = PlayerData.instance.actors[actorIndex];

            // Calculate attitude index
            int attitudeIndex = Mathf.CeilToInt((float)actor.attitude / 34);

            // Create message key and add the appropiate attitude
            string messageKey = message + "_" + attitudeIndex;

            // Create emoji list
            List<string> emojis = new List<string>
            {
                "angry",
                "ashamed",
                "confused",
                "cool",
                "crying",
                "dead",
                "embarrassed",
                "friendly",
                "frustrated",
                "happy",
                "humble",
                "inlove",
                "joyful",
                "laughing",
                "neutral",
                "playful",
                "proud",
                "relaxed",
                "scared",
                "sick",
                "smiling",
                "surprised"
            };

            // An emoji name not in the list is stored as -1.
            int emojiIndex = emojis.FindIndex(x => x == emoji);

            // Add message to player data
            actor.messages.Add(messageKey);
            // messages and messagesEmojis stay index-aligned, one entry each per message.
            actor.messagesEmojis.Add(emojiIndex);

            // If no chat message is set yet, set it to the given color
            if(actor.chatMessage == "")
            {
                actor.chatMessage = color;
            }
        }

    }
}
