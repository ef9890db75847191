/*
 * Serializable class holding a single private string list, bookingActions.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AT2
{
    [System.Serializable]
    public class AgentSkillTree
    {
        private List<string> bookingActions;
    }
}
