/*
 * Runs the chosen option of a dilemma: option 2 triggers actions2 on target2Index, and any other
 * value runs option 1.
 */
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Net.NetworkInformation;
using UnityEngine;
using QuateNix;

namespace AT2 {
    public class DilemmaController : MonoBehaviour
    {
        public static void TriggerDilemmaOption(Dilemma dilemma, int option){
            
            if(option == 2){
                Actions.TriggerAllActions(dilemma.actions2, dilemma.target2Index);
            } else {
                Actions.TriggerAllActions(dilemma.actions1, dilemma.target1Index);
            }

        }
    }
}
