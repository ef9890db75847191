/*
 * Contract offer window for one actor, used both to hire and to renegotiate. OpenDisplay refuses
 * actors with more stars than the player's agent; otherwise it resets the commission and duration
 * sliders and calls UpdateOffer. UpdateOffer recomputes the hire chance from the sliders and tints
 * the status panel from red through yellow to green. Offer rolls against a freshly computed
 * chance, shows the matching message, and either hires through ActorController or lowers the
 * actor's opinion. Every path ends in CloseDisplay, which reopens the actor sheet.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using QuateNix;

namespace AT2 {
    public class ContractDisplay : MonoBehaviour
    {

        public Actor actor;

        public GameObject renegotiate;
        public ActorIconDisplay actorIcon;
        public Slider commissionSlider;
        public TextMeshProUGUI commission;
        public Slider expiresSlider;
        public TextMeshProUGUI expires;
        public Image statusBG;
        public TextMeshProUGUI statusText;
        /// <summary>
        /// Percent from 0 to 100 returned by Formulas.HireChances for the current slider values.
        /// </summary>
        public int chances;
        
        public void OpenDisplay(int actorIndex)
        {
            actor = PlayerData.instance.actors[actorIndex];
            if(PlayerData.instance.playerAgent.stars >= actor.stars){
                actorIcon.UpdateDisplay(actorIndex);

                commissionSlider.maxValue = PlayerData.instance.playerAgent.maxCommission;
                // Default offer is 12% commission and 100 weeks; commission can go up to the
                // agent's maxCommission.
                commissionSlider.value = 12;
                expiresSlider.value = 100;
                UpdateOffer();
                gameObject.SetActive(true);
            } else {
                WindowManager.instance.popUp.Open(Loc.Key("ui_agentstarsbelowactorstars"));
            }
        }

        public void UpdateOffer()
        {
            renegotiate.SetActive(actor.hired);

            commission.text = commissionSlider.value + "%";
            expires.text = expiresSlider.value + " " + Loc.Key("ui_weeks");

            chances = Formulas.HireChances(actor.index, Mathf.RoundToInt(commissionSlider.value), Mathf.RoundToInt(expiresSlider.value));

            double doublechance = (double)chances / 100;

            byte leftRed = 255;
            byte rightGreen = 255;
            byte blue = 0;

            // At exactly 50% neither branch runs and the colour stays (255,255,0), yellow.
            if(doublechance < 0.5)
            {
                // Below half, the green channel drops: chances 20 gives (0.5-0.2)*2 = 0.6, so
                // leftRed becomes 255-153 = 102 and the colour is (255,102,0).
                double getRed = (1 - doublechance - 0.5) * 2;
                
                leftRed -=  System.Convert.ToByte(255*getRed);
            }
            else if(doublechance > 0.5)
            {
                // Above half, the red channel drops: chances 80 gives 0.6, so rightGreen becomes
                // 102 and the colour is (102,255,0).
                double getGreen = (doublechance - 0.5) * 2;

                rightGreen -=  System.Convert.ToByte(255*getGreen);
            }

            // rightGreen fills the red channel and leftRed the green channel.
            statusBG.color = new Color32(rightGreen,leftRed,blue,255);
            statusText.text = chances.ToString() + " %";
        }

        public void Offer()
        {
            // Recomputed here so the roll uses the slider values at the moment of the offer.
            chances = Formulas.HireChances(actor.index, Mathf.RoundToInt(commissionSlider.value), Mathf.RoundToInt(expiresSlider.value));
    
            // The hired-actor cap only blocks new hires; renegotiating an already hired actor
            // skips this check.
            if(!actor.hired && PlayerData.instance.playerAgent.maxHiredActors <= PlayerData.instance.hiredActors.Count){
                WindowManager.instance.popUp.Open(QuateNix.Loc.Key("ui_maxactors"));
                CloseDisplay();
            }
            else {
                // Random.Range(0,100) yields 0 to 99, so 100% always succeeds and 0% never does.
                if(Random.Range(0,100) < chances){
                
                    if(!actor.hired){
                        string txt = Loc.Key("ui_hired");
                        txt = txt.Replace("%actor%", actor.firstName);
                        WindowManager.instance.popUp.Open(txt);
                    } else {
                        string txt = Loc.Key("ui_renegotiated");
                        txt = txt.Replace("%actor%", actor.firstName);
                        WindowManager.instance.popUp.Open(txt);
                    }
                    
                    ActorController.HireActor(actor.index, Mathf.RoundToInt(commissionSlider.value), Mathf.RoundToInt(expiresSlider.value));
                    CloseDisplay();
                } else {
                    if(!actor.hired){
                        string txt = Loc.Key("ui_nothired");
                        txt = txt.Replace("%actor%", actor.firstName);
                        WindowManager.instance.popUp.Open(txt);
                    } else {
                        string txt = Loc.Key("ui_notrenegotiated");
                        txt = txt.Replace("%actor%", actor.firstName);
                        WindowManager.instance.popUp.Open(txt);
                    }
                    
                    // A refusal costs 10 opinion, passed to Formulas.NoMoreNoLess with bounds 1
                    // and 99.
                    actor.opinion = Formulas.NoMoreNoLess(actor.opinion - 10, 1, 99);
                    CloseDisplay();
                }   
            }
        }

        public void CloseDisplay()
        {
            // Returns to the actor sheet of the same actor instead of the previous window.
            WindowManager.instance.actorSheet.OpenSheet(actor.index);
            gameObject.SetActive(false);
        }
    }
}
