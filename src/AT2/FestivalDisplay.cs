/*
 * Plays one festival's award ceremony. Open selects the winners, marks the festival attended and
 * starts ActorAwards. ActorAwards runs the male and then the female category in sequence. Each
 * category reveals four nominees and then a winner, filling slots that have no real nominee with
 * fake ones drawn from the festival country's cultures. Once both categories have played, it
 * resets the festival, refreshes the main menu, restores the game music, saves and closes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace AT2{
	public class FestivalDisplay : MonoBehaviour {
		/// <summary>
		/// Set by Open and read by every coroutine, so it must be assigned before ActorAwards
		/// starts.
		/// </summary>
		private Festival festival;

		public TextMeshProUGUI festivalHeader;
		public TextMeshProUGUI nomineesHeader;
		public NomineeDisplay winner;
		public List<NomineeDisplay> nominees;

		public void Open(int festivalIndex){
			festival = PlayerData.instance.festivals[festivalIndex];

			// Winners are selected before the coroutines run, so the winner fields already hold
			// their values when each category reads them.
			FestivalController.SelectWinners(festivalIndex);
			festival.attended = true;

			festivalHeader.text = QuateNix.Loc.Key(festival.title);

			HideAll();
			
			// The object is activated before StartCoroutine, since Unity cannot start a coroutine
			// on an inactive GameObject.
			gameObject.SetActive(true);

			StartCoroutine(ActorAwards());
		}

		public IEnumerator ActorAwards(){
			SoundManager.instance.PlayAwardShowMusic();
			HideAll();
			
			// Yielding the nested coroutine waits for it to finish, so the two categories play one
			// after the other rather than at once.
			yield return StartCoroutine(MaleActorNominees());
			
			HideAll();
			yield return StartCoroutine(FemaleActorNominees());

			// The reset comes only after both categories have read their nominees and winners.
			FestivalController.ResetFestival(festival.index);
			
			Debug.Log(festival.femaleRoleConsiderations.Count);

			WindowManager.instance.mainMenu.UpdateDisplay();
			
			SoundManager.instance.PlayMainGameMusic();
			Manager.instance.GameSave();

			Close();
			yield return true;
		}

		public IEnumerator MaleActorNominees(){
			nomineesHeader.text = QuateNix.Loc.Key("ui_maleactornominees");

			Country festivalCountry = DataFinder.FindCountry(festival.countryID);

			// Always fills four slots, so the nominees list needs at least four entries. With 1 s
			// per nominee, 2 s before the winner and a 5 s hold, each category lasts about 11 s.
			for(int i=0; i<4; i++){
				yield return new WaitForSeconds(1);

				if(i < festival.maleRoleNominees.Count){
					nominees[i].OpenReal(festival.maleRoleNominees[i]);
				}else{
					string randomCulture = festivalCountry.culturesID[Random.Range(0,festivalCountry.culturesID.Count)];
					nominees[i].OpenFake("male",randomCulture);
				}
			}

			yield return new WaitForSeconds(2);

			// A winner of -1 means there is no real winner. The winner panel then copies a random
			// one of the four slots; Random.Range(0,4) yields 0 to 3, and the slot it picks may be
			// a fake nominee.
			if(festival.maleRoleWinner != -1){
				winner.OpenReal(festival.maleRoleWinner);
			}else{
				int randomNom = Random.Range(0,4);
				winner.fullName.text = nominees[randomNom].fullName.text;
				winner.projectTitle.text = nominees[randomNom].projectTitle.text;
				winner.avatar.DisplayAvatar(nominees[randomNom].randomAvatar, 90, "");
				winner.OpenPreupdated();
			}

			yield return new WaitForSeconds(5);
			yield return true;
		}

		/// <summary>
		/// Mirrors MaleActorNominees; only the header key, the nominee and winner fields and the
		/// gender passed to OpenFake differ.
		/// </summary>
		public IEnumerator FemaleActorNominees(){
			nomineesHeader.text = QuateNix.Loc.Key("ui_femaleactornominees");
			
			Country festivalCountry = DataFinder.FindCountry(festival.countryID);

			for(int i=0; i<4; i++){
				yield return new WaitForSeconds(1);
				if(i < festival.femaleRoleNominees.Count){
					nominees[i].OpenReal(festival.femaleRoleNominees[i]);
				}else{
					string randomCulture = festivalCountry.culturesID[Random.Range(0,festivalCountry.culturesID.Count)];
					nominees[i].OpenFake("female",randomCulture);
				}
			}
			
			yield return new WaitForSeconds(2);

			if(festival.femaleRoleWinner != -1){
				winner.OpenReal(festival.femaleRoleWinner);
			}else{
				int randomNom = Random.Range(0,4);
				winner.fullName.text = nominees[randomNom].fullName.text;
				winner.projectTitle.text = nominees[randomNom].projectTitle.text;
				winner.avatar.DisplayAvatar(nominees[randomNom].randomAvatar, 90, "");
				winner.OpenPreupdated();
			}

			yield return new WaitForSeconds(5);
			yield return true;
		}

		public void HideAll(){
			winner.Hide();
			foreach(NomineeDisplay n in nominees){
				n.Hide();
			}
		}

		public void Close(){
			gameObject.SetActive(false);
		}
	}
}
