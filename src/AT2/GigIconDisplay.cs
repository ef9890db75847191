/*
 * Draws one gig as a card: its localized title, a colored summary of its effects, star range
 * sliders, and either the assigned actor with a remove button or an add button. Adding an actor
 * passes the gig to the jobs sheet's actor selection. Removing goes through GigController and then
 * redraws the card.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace AT2{
public class GigIconDisplay : MonoBehaviour {
    public Gig gig;
    public TextMeshProUGUI title;
    public TextMeshProUGUI description;
    public Slider minStars;
    public Slider maxStars;
    public ActorIconDisplay actorIcon;
    public GameObject addActorButton;
    public GameObject removeActorButton;
    public GameObject working;

    public void Open(Gig newGig){
        gig = newGig;
        UpdateDisplay();
        gameObject.SetActive(true);
    }
    public void UpdateDisplay(){
        title.text = QuateNix.Loc.Key(gig.title);
        // Each stat adds at most one line. Cash above 5 shows two plus signs, above 0 one plus,
        // and below 0 a red minus; exactly 0 adds nothing. So cash 3 with fans 0.5 shows Cash+ and
        // Fans++.
        string descriptionText = "";
        if(gig.cash>5){
            descriptionText +="<b><color=#55B56D>"+ QuateNix.Loc.Key("ui_cash")+"++</color></b>\n";
        }else if(gig.cash>0){
            descriptionText +="<b><color=#55B56D>"+ QuateNix.Loc.Key("ui_cash")+"+</color></b>\n";
        }else if(gig.cash<0){
            descriptionText +="<b><color=#FF615E>"+ QuateNix.Loc.Key("ui_cash")+"-</color></b>\n";
        }

        if(gig.fans>0.3){
            descriptionText +="<b><color=#55B56D>"+ QuateNix.Loc.Key("ui_fans")+"++</color></b>\n";
        }else if(gig.fans>0){
            descriptionText +="<b><color=#55B56D>"+ QuateNix.Loc.Key("ui_fans")+"+</color></b>\n";
        }else if(gig.fans<0){
            descriptionText +="<b><color=#FF615E>"+ QuateNix.Loc.Key("ui_fans")+"-</color></b>\n";
        }
        // Opinion has no double-plus tier, so any positive value shows a single plus.
        if(gig.opinion>0){
            descriptionText +="<b><color=#55B56D>"+ QuateNix.Loc.Key("ui_opinion")+"+</color></b>\n";
        }else if(gig.opinion<0){
            descriptionText +="<b><color=#FF615E>"+ QuateNix.Loc.Key("ui_opinion")+"-</color></b>\n";
        }
        description.text = descriptionText;

        minStars.value = gig.minStars;
        maxStars.value = gig.maxStars;

        // -1 marks a gig with no actor; the actor icon is only refreshed when an index is set.
        if(gig.assigedActorIndex!=-1){
            actorIcon.UpdateDisplay(gig.assigedActorIndex);
            removeActorButton.SetActive(true);
            addActorButton.SetActive(false);
        }else{
            removeActorButton.SetActive(false);
            addActorButton.SetActive(true);
        }
    }
    public void AddActor(){
        // With no hired actors, the selection sheet is skipped and a localized notice is shown
        // instead.
        if(PlayerData.instance.hiredActors.Count>0){
            WindowManager.instance.jobsSheet.OpenActorSelection(gig);
        }else{
            WindowManager.instance.popUp.Open(QuateNix.Loc.Key("ui_nohiredactors"));
        }
    }

    public void RemoveActor(){
        GigController.RemoveActorFromGig(gig.index);
        UpdateDisplay();
    }
    public void Close(){
        gameObject.SetActive(false);
    }
}
}
