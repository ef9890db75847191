/*
 * Shows one gathering guest as an actor, director or studio icon, chosen by its type string, with
 * an interact button that starts a dilemma. Interacting marks the guest used, spends one of the
 * gathering's uses and redraws the whole gathering panel.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace AT2{
public class GuestIconDisplay : MonoBehaviour {
    public Gathering gathering;
    public Guest guest;
    public ActorIconDisplay actorIcon;
    public DirectorIconDisplay directorIcon;
    public StudioIconDisplay studioIcon;
    public GameObject interactButton;

    public void Open(Guest newGuest, Gathering newGathering){
        guest = newGuest;
        gathering = newGathering;
        gameObject.SetActive(true);
        UpdateDisplay();
    }
    public void UpdateDisplay(){
        // The button needs both an unused guest and at least one remaining use on the gathering.
        interactButton.gameObject.SetActive(!guest.used&&gathering.uses>0);

        if(guest.type=="actor"){
            actorIcon.UpdateDisplay(guest.index);
            // Open activates the icon first, but these lines can hide it again: actors by their
            // away field, directors unless alive.
            gameObject.SetActive(PlayerData.instance.actors[guest.index].away=="");
        }else if(guest.type=="director"){
            directorIcon.UpdateDisplay(guest.index);
            gameObject.SetActive(PlayerData.instance.directors[guest.index].alive==true);
        }else if(guest.type=="studio"){
            studioIcon.UpdateDisplay(guest.index);
        }

        actorIcon.gameObject.SetActive(guest.type=="actor");
        directorIcon.gameObject.SetActive(guest.type=="director");
        studioIcon.gameObject.SetActive(guest.type=="studio");
    }
    public void OpenDilemma(){
        guest.used = true;
        gathering.uses--;
        Dilemma dilemma = DilemmaGenerator.GenerateGatheringDilemma(guest.type,guest.index);
        WindowManager.instance.dilemmaSheet.OpenDilemma(dilemma);
        WindowManager.instance.gatheringDisplay.UpdateDisplay();
    }
    public void Close(){
        gameObject.SetActive(false);
    }
}
}
