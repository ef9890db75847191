/*
 * Runs the dilemma window: it gets a Dilemma, either generated and stored on PlayerData or passed
 * in, shows icons for its targets, and fills the title, description and buttons with the target
 * names in place of the %target1% and %target2% placeholders. UpdateDisplay has to run before
 * MakeChoice, because MakeChoice builds the outcome text from the names UpdateDisplay stored. An
 * empty dilemma id means there is nothing to show. MakeChoice applies the chosen option.
 * ApprovePopup then refreshes the other windows and hides this one.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

using QuateNix;

namespace AT2{
	public class DilemmaDisplay : MonoBehaviour {
		/// <summary>
		/// These names persist between dilemmas. UpdateDisplay overwrites one only when its target
		/// type is actor, director or studio; target 2 of type "same" takes target 1's name.
		/// </summary>
		private string target1Name = "";
		private string target2Name = "";

		public Dilemma dilemma;
		public TextMeshProUGUI title;
		public TextMeshProUGUI description;
		public Image bg;
		public Image image;
		public AvatarDisplay agent1;
		public ActorIconDisplay actor1;
		public DirectorIconDisplay director1;
		public StudioIconDisplay studio1;
		public GameObject option1button;
		public TextMeshProUGUI option1text;

		public ActorIconDisplay actor2;
		public DirectorIconDisplay director2;
		public StudioIconDisplay studio2;
		public GameObject option2button;
		public TextMeshProUGUI option2text;

		public Animator mainWindowOpenAnimation;
		public GameObject outcomePopup;
		public TextMeshProUGUI outcomeText;

		/// <summary>
		/// Replaces PlayerData's current dilemma with a freshly generated one. If its id is empty,
		/// the window is not shown; it goes straight to ApprovePopup, which refreshes the menus and
		/// closes.
		/// </summary>
		public void OpenAndGenerate(){
			outcomePopup.SetActive(false);
			PlayerData.instance.dilemma = DilemmaGenerator.GenerateRandomDilemma();
			dilemma = PlayerData.instance.dilemma;

			if(dilemma.id != ""){
				UpdateDisplay();
				
				// The open flag is cleared before the object is activated and set again
				// afterwards, so the Animator sees it turn on even when the window was already
				// open.
				mainWindowOpenAnimation.SetBool("open",false);
				this.gameObject.SetActive(true);
				mainWindowOpenAnimation.SetBool("open",true);
			}else{
				ApprovePopup();
			}
		}

		/// <summary>
		/// Unlike OpenAndGenerate, this does not write to PlayerData. With an empty id it only
		/// hides the outcome popup and leaves the window as it was.
		/// </summary>
		public void OpenDilemma(Dilemma newDilemma){
			outcomePopup.SetActive(false);
			dilemma = newDilemma;
			
			if(dilemma.id != ""){
				UpdateDisplay();

				mainWindowOpenAnimation.SetBool("open",false);
				this.gameObject.SetActive(true);
				mainWindowOpenAnimation.SetBool("open",true);
			}
		}

		/// <summary>
		/// Hides every icon slot first, so at most one icon per target matches the current dilemma.
		/// A target type that is not listed below shows no icon and keeps the name from the
		/// previous dilemma.
		/// </summary>
		public void UpdateDisplay(){
			agent1.gameObject.SetActive(false);

			actor1.gameObject.SetActive(false);
			director1.gameObject.SetActive(false);
			studio1.gameObject.SetActive(false);

			actor2.gameObject.SetActive(false);
			director2.gameObject.SetActive(false);
			studio2.gameObject.SetActive(false);

			if(dilemma.target1Type == "none"){
				// Type "none" for target 1 shows the player's own avatar, and target1Name is left
				// unchanged.
				agent1.DisplayAvatar(PlayerData.instance.playerAgent.avatar, 50, "");
				agent1.gameObject.SetActive(true);
			}else if(dilemma.target1Type == "actor"){
				// The target index is used directly as a position in the PlayerData list, while
				// the icon display is given the entity's own index field.
				Actor a = PlayerData.instance.actors[dilemma.target1Index];
				target1Name = a.firstName+" "+a.lastName;
				actor1.UpdateDisplay(a.index);
				actor1.gameObject.SetActive(true);
			}else if(dilemma.target1Type == "director"){
				Director d = PlayerData.instance.directors[dilemma.target1Index];
				target1Name = d.firstName+" "+d.lastName;
				director1.UpdateDisplay(d.index);
				director1.gameObject.SetActive(true);
			}else if(dilemma.target1Type == "studio"){
				Studio s = PlayerData.instance.studios[dilemma.target1Index];
				target1Name = s.title;
				studio1.UpdateDisplay(s.index);
				studio1.gameObject.SetActive(true);
			}

			if(dilemma.target2Type == "actor"){
				Actor a = PlayerData.instance.actors[dilemma.target2Index];
				target2Name = a.firstName+" "+a.lastName;
				actor2.UpdateDisplay(a.index);
				actor2.gameObject.SetActive(true);
			}else if(dilemma.target2Type == "director"){
				Director d = PlayerData.instance.directors[dilemma.target2Index];
				target2Name = d.firstName+" "+d.lastName;
				director2.UpdateDisplay(d.index);
				director2.gameObject.SetActive(true);
			}else if(dilemma.target2Type == "studio"){
				Studio s = PlayerData.instance.studios[dilemma.target2Index];
				target2Name = s.title;
				studio2.UpdateDisplay(s.index);
				studio2.gameObject.SetActive(true);
			}else if(dilemma.target2Type == "same"){
				target2Name = target1Name;
			}

			// Button text highlights names in yellow, while the title and description below use
			// bold. Every string then goes through Formulas.ReplaceCash, and only the description
			// passes true.
			string button1Loc = Loc.Key(dilemma.button1);
			button1Loc = button1Loc.Replace("%target1%","<color=yellow>"+target1Name+"</color>");
			button1Loc = button1Loc.Replace("%target2%","<color=yellow>"+target2Name+"</color>");
			button1Loc = Formulas.ReplaceCash(button1Loc, false);
			option1text.text = button1Loc;

			// An empty button2 marks a one-option dilemma: the second button is hidden, and
			// MakeChoice later skips the outcome popup.
			option2button.SetActive(dilemma.button2 != "");
			if(dilemma.button2 != ""){
				string button2Loc = Loc.Key(dilemma.button2);
				button2Loc = button2Loc.Replace("%target1%","<color=yellow>"+target1Name+"</color>");
				button2Loc = button2Loc.Replace("%target2%","<color=yellow>"+target2Name+"</color>");
				button2Loc = Formulas.ReplaceCash(button2Loc, false);
				option2text.text = button2Loc;
			}
			
			string titleLoc = Loc.Key(dilemma.title);
			titleLoc = titleLoc.Replace("%target1%","<b>"+target1Name+"</b>");
			titleLoc = titleLoc.Replace("%target2%","<b>"+target2Name+"</b>");
			titleLoc = Formulas.ReplaceCash(titleLoc, false);
			title.text = titleLoc;
			
			string descLoc = Loc.Key(dilemma.description);
			descLoc = descLoc.Replace("%target1%","<b>"+target1Name+"</b>");
			descLoc = descLoc.Replace("%target2%","<b>"+target2Name+"</b>");
			descLoc = Formulas.ReplaceCash(descLoc, true);
			// FixParagraphs is applied only to the description and the outcome text, not to the
			// title or buttons.
			descLoc = Formulas.FixParagraphs(descLoc);
			description.text = descLoc;

		}

		/// <summary>
		/// The option is applied through DilemmaController before any text is shown. A choice of 2
		/// shows outcome2, and any other value shows outcome1, with names in purple. The popup
		/// stays open until ApprovePopup is called.
		/// </summary>
		public void MakeChoice(int choice){
			DilemmaController.TriggerDilemmaOption(dilemma, choice);

			if(dilemma.button2 != ""){
				string outcome = "";
				if(choice == 2){
					outcome = Loc.Key(dilemma.outcome2);
				}else{
					outcome = Loc.Key(dilemma.outcome1);
				}
				outcome = outcome.Replace("%target1%","<color=purple>"+target1Name+"</color>");
				outcome = outcome.Replace("%target2%","<color=purple>"+target2Name+"</color>");
				outcome = Formulas.ReplaceCash(outcome, false);
				outcome = Formulas.FixParagraphs(outcome);
				outcomeText.text = outcome;
				outcomePopup.SetActive(true);
			}else{
				ApprovePopup();
			}
		}

		public void ApprovePopup(){
			WindowManager.instance.mainMenu.UpdateDisplay();
			// The gathering display is refreshed only when it is active and enabled; the main menu
			// is always refreshed.
			if(WindowManager.instance.gatheringDisplay.isActiveAndEnabled){
				WindowManager.instance.gatheringDisplay.UpdateDisplay();
			}
			Close();
		}

		/// <summary>
		/// Only deactivates the window; the dilemma and stored target names remain for the next
		/// UpdateDisplay.
		/// </summary>
		public void Close(){
			gameObject.SetActive(false);
		}
	}
}
