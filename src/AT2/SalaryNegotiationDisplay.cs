/*
 * Lets the player set a salary multiplier and a residual percentage for an actor on a role.
 * OpenDisplay caches the actor, role and base salary, then resets the sliders. UpdateOffer
 * recomputes the offer, the commission and an audition chance with its background colour. Offer
 * passes the slider values to the project sheet's AddActorToRole and shows a confirmation.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using QuateNix;

namespace AT2
{
    public class SalaryNegotiationDisplay : MonoBehaviour
    {
        [SerializeField] public Actor actor;
        [SerializeField] public Role role;
        [SerializeField] public string formatID;

        [SerializeField] public int baseSalary;
        [SerializeField] public Slider salarySlider;
        [SerializeField] public TextMeshProUGUI salary;
        [SerializeField] public Slider residualsSlider;
        [SerializeField] public TextMeshProUGUI residuals;
        [SerializeField] public TextMeshProUGUI commission;

        [SerializeField] public Image statusBG;
        [SerializeField] public TextMeshProUGUI statusText;

        public void OpenDisplay(int actorIndex, int roleIndex)
        {
            actor = PlayerData.instance.actors[actorIndex];
            role = PlayerData.instance.roles[roleIndex];
            Project project = PlayerData.instance.projects[role.projectIndex];
            formatID = project.format;
            baseSalary = Formulas.StarsToMaxSalary(actorIndex, roleIndex);
                        
            salarySlider.maxValue = (float)PlayerData.instance.playerAgent.maxSalary;
            salarySlider.value = 0.6f;
            residualsSlider.value = 0f;
            UpdateOffer();
            gameObject.SetActive(true);
        }

        public void UpdateOffer()
        {
            // The slider acts as a multiplier on baseSalary: a base of 10000 at 0.6 offers 6000.
            int salaryOfferScore = Mathf.RoundToInt(baseSalary * salarySlider.value);
            salary.text = Formulas.ShowCurrency(salaryOfferScore);
            residuals.text = residualsSlider.value.ToString("F1") + " %";
            int commissionScore = Formulas.CalculateCommission(actor.index, salaryOfferScore);
            commission.text = Formulas.ShowCurrency(commissionScore);

            // A slider value of 0.5 leaves the chance unscaled, 0.6 scales it by about 0.9 and 0.4
            // by about 1.1. With AuditionChances 0.75 at 0.6, the chance is FloorToInt(75 x 0.9) =
            // 67, kept within 0..100.
            float salaryReduction = 1 - (salarySlider.value - 0.5f);

            int chances = Formulas.NoMoreNoLess(Mathf.FloorToInt(Formulas.AuditionChances(actor.index, role.index) * 100f * salaryReduction), 0, 100);
            statusText.text = chances + "%";
            
            double percentage = chances * 0.01f;
            
            byte redPart = 255;
            byte greenPart = 255;
            // Convert.ToByte rounds to the nearest value. At 67%, pass is 0.34 and 255 x 0.34
            // rounds to 87, giving Color32(168, 255, 0, 255). At 20%, pass is 0.6, giving
            // Color32(255, 102, 0, 255). At exactly 50% both channels stay 255.
            if(percentage < 0.5)
            {
                double pass = ((1.0-percentage) - 0.5) * 2.0;
                redPart -= System.Convert.ToByte(255 * pass);
            }
            else if(percentage > 0.5)
            {
                double pass = (percentage - 0.5) * 2.0;
                greenPart -= System.Convert.ToByte(255 * pass);
            }
            statusBG.color = new Color32(greenPart, redPart, 0, 255);

        }

        public void Offer()
        {
            // The salary goes over as the slider multiplier and the residuals as the slider
            // percentage, not as currency amounts.
            WindowManager.instance.studioSheet.projectSheet.AddActorToRole(actor.index, role.index, salarySlider.value, residualsSlider.value);
            
            string message = Loc.Key("ui_auditionconfirmation");
            message = message.Replace("%actor%", actor.firstName);
            WindowManager.instance.popUp.Open(message);

        }

        public void CloseDisplay()
        {
            gameObject.SetActive(false);
        }
    }
}
