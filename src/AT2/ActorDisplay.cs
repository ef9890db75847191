/*
 * A single sheet in the scene presents one actor, chosen by index into PlayerData.instance.actors.
 * OpenSheet stores the index, and UpdateDisplay re-reads the actor and fills every widget from its
 * fields. Trait icons and role cards are built from prefabs and tracked in lists so the next
 * refresh or CloseSheet can destroy them. Button handlers call ActorController, then refresh the
 * sheet so it shows the changed state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace AT2
{
	public class ActorDisplay : MonoBehaviour
	{
		public static ActorDisplay instance;
		public int actorIndex;
		/// <summary>
		/// This is a cached reference set by UpdateDisplay. Other methods read it only after a
		/// refresh.
		/// </summary>
		public Actor actor;

		[Header("BASIC")]
		public Image flag;
		public TextMeshProUGUI fullName;
		public QuateNix.AvatarDisplay avatar;
		public GameObject genderMale;
		public GameObject genderFemale;
		public TextMeshProUGUI age;
		public Slider stars;
		public TextMeshProUGUI fans;
		public Slider fansSlider;
		
		[Header("CONTRACT")]
		public TextMeshProUGUI likes;
		public TextMeshProUGUI dislikes;
		public Slider opinion;
		public TextMeshProUGUI commission;
		public TextMeshProUGUI expires;
		
		[Header("STATS")]
		public Slider looks;
		public Slider looksPotential;
		public Slider talent;
		public Slider talentPotential;
		public Slider attitude;
		public Slider attitudePotential;
		public GenreCircleDisplay genres;
		public GameObject award;

		[Header("SKILLS")]
		public QuateNix.SelectedHighlight skillSinging;
		public QuateNix.SelectedHighlight skillDancing;
		public QuateNix.SelectedHighlight skillRiding;
		public QuateNix.SelectedHighlight skillCombat;
		public QuateNix.SelectedHighlight skillAccents;
		
		[Header("TRAITS")]
		public GameObject traitContainer;
		public GameObject traitPrefab;
		public List<GameObject> traitsToDelete = new List<GameObject>();
		
		[Header("ROLES")]
		public GameObject rolesButton;
		public GameObject roleContainer;
		public GameObject rolePrefab;
		public List<GameObject> rolesToDelete = new List<GameObject>();

		[Header("LOCKS")]
		public GameObject contractButton;
		public GameObject hireButton;
		public GameObject leftBar;
		public GameObject rightBar;
		public GameObject lock1;
		public GameObject lock2;
		public GameObject lock3;
		public GameObject lock4;
		public GameObject removeContactButton;

		[Header("STATUS")]
		public GameObject messageObject;
		public TextMeshProUGUI messageText;
		public Image messageEmoji;
		public TextMeshProUGUI awayText;
		public GameObject away;
		public GameObject statusWaiting;
		public GameObject statusBusy;
		public GameObject statusAuditioning;
		public GameObject statusWorking;
		public TextMeshProUGUI statusWorkingText;
		public GameObject statusAvailable;
		public GameObject confirmationFire;

		/// <summary>
		/// Each Awake overwrites the static instance with the newest sheet.
		/// </summary>
		public void Awake() {
			instance = this;	
		}

		public void OpenSheet(int targetActorIndex)
		{
			WindowManager.instance.contractSheet.gameObject.SetActive(false);
			actorIndex = targetActorIndex;
			// Role cards are cleared here, and PopulateRoles clears them again during the refresh.
			// Trait icons are cleared only inside PopulateTraits.
			DeleteAllObjects(rolesToDelete);
			UpdateDisplay();
			// This must come after UpdateDisplay, because actor still points to the previously
			// shown actor, or null on first open, until the refresh runs.
			actor.chatMessage = "";
			gameObject.SetActive(true);
		}

		public void UpdateDisplay()
		{
			actor = PlayerData.instance.actors[actorIndex];

			flag.sprite = QuateNix.FlagData.instance.GetFlag(actor.countryID);
			fullName.text = actor.firstName + " " + actor.lastName;
			avatar.DisplayAvatar(actor.avatar,actor.opinion);
			genderMale.SetActive(actor.gender == "male");
			genderFemale.SetActive(actor.gender == "female");

			age.text = actor.age.ToString();

			stars.value = actor.stars;
			// Below 50 stars, the text shows progress toward the next star's fan count. For
			// example, 12,345 fans reads "12,345 / N fans", where N is that next count. The slider
			// uses N as its maximum in every case.
			int nextFans = Formulas.NextStarFans(actor.stars);
			string nextText = "";
			if (actor.stars < 50)
			{
				nextText = " / " + nextFans.ToString("n0");
			}
			fans.text = actor.fans.ToString("n0") + nextText + " " + QuateNix.Loc.Key("ui_fans");
			fansSlider.maxValue = nextFans;
			fansSlider.value = actor.fans;
			opinion.value = actor.opinion;
			likes.text = QuateNix.Loc.Key(actor.likesTitle);
			dislikes.text = QuateNix.Loc.Key(actor.dislikesTitle);
			commission.text = actor.commission.ToString() + " %";
			expires.text = actor.expires.ToString() + " " + QuateNix.Loc.Key("ui_weeks");
			looks.value = actor.looks;
			looksPotential.value = actor.looksPotential;
			talent.value = actor.talent;
			talentPotential.value = actor.talentPotential;
			attitude.value = actor.attitude;
			attitudePotential.value = actor.attitudePotential;
			genres.UpdateDisplay(actor.genres);
			award.gameObject.SetActive(actor.awards.Count > 0);
			
			skillSinging.Highlight(Conditions.CheckSingleCondition("actor_skill_singing",actor.index));
			skillDancing.Highlight(Conditions.CheckSingleCondition("actor_skill_dancing",actor.index));
			skillRiding.Highlight(Conditions.CheckSingleCondition("actor_skill_riding",actor.index));
			skillCombat.Highlight(Conditions.CheckSingleCondition("actor_skill_combat",actor.index));
			skillAccents.Highlight(Conditions.CheckSingleCondition("actor_skill_accents",actor.index));

			PopulateTraits();
			PopulateRoles();

			// Contract talks are hidden only for an actor who is permanently away (return week
			// 1000) and not hired.
			contractButton.SetActive(actor.awayReturnWeek != 1000 || actor.hired);
			hireButton.SetActive(!actor.hired);
			leftBar.SetActive(actor.hired);
			rightBar.SetActive(actor.hired);

			int myStars = PlayerData.instance.playerAgent.stars;
			// All four locks show while the agent has no stars.
			lock1.SetActive(myStars <= 0);
			lock2.SetActive(myStars <= 0);
			lock3.SetActive(myStars <= 0);
			lock4.SetActive(myStars <= 0);
			// The remove button shows only for actors already in the contact list.
			removeContactButton.SetActive(PlayerData.instance.ContactActorExists(actor.index));

			messageObject.SetActive(false);
			if (actor.messages.Count > 0)
			{
				// Only the first queued message and its emoji index are shown.
				messageText.text = QuateNix.Loc.Key(actor.messages[0]);
				messageEmoji.sprite = ImagesData.instance.emojis[actor.messagesEmojis[0]];
				messageObject.SetActive(true);
			}
			// The key is built from the away status, e.g. "away_dead". It is set even when the
			// away panel is hidden.
			awayText.text = QuateNix.Loc.Key("away_" + actor.away);
			away.SetActive(actor.away != "");

			statusBusy.SetActive(actor.busy);
			statusAuditioning.SetActive(actor.status == "auditioning");
			statusWorking.SetActive(false);
			// A working actor must have a valid currentRole, because the role and its project are
			// looked up to show the project's week counter.
			if (actor.status == "working")
			{
				Role role = PlayerData.instance.roles[actor.currentRole];
				Project project = PlayerData.instance.projects[role.projectIndex];
				statusWorkingText.text = QuateNix.Loc.Key("ui_working") + "\n" + project.weeksCounter.ToString() + " " + QuateNix.Loc.Key("ui_weeks");
				statusWorking.SetActive(true);
			}
			statusAvailable.SetActive(!actor.hired);

			confirmationFire.SetActive(false);

		}

		public void PopulateTraits()
		{
			DeleteAllObjects(traitsToDelete);
			foreach (string traitID in actor.traits)
			{
				GameObject newTrait = Instantiate(traitPrefab,traitContainer.transform);
				newTrait.GetComponent<TraitIconDisplay>().UpdateDisplay(traitID);
				traitsToDelete.Add(newTrait);
			}
		}

		public void PopulateRoles()
		{
			DeleteAllObjects(rolesToDelete);
			foreach (int roleIndex in actor.roles)
			{
				GameObject newCard = Instantiate(rolePrefab,roleContainer.transform);
				newCard.GetComponent<RoleSummaryDisplay>().UpdateDisplay(roleIndex);
				rolesToDelete.Add(newCard);
			}
		}

		/// <summary>
		/// Destroys every tracked object and empties the list, so the same list can be refilled on
		/// the next pass.
		/// </summary>
		public void DeleteAllObjects(List<GameObject> objectsToDelete)
		{
			if (objectsToDelete.Count > 0)
			{
				foreach (GameObject go in objectsToDelete) 
				{
					Destroy(go.gameObject);
				}
				objectsToDelete.Clear();
			}
		}

		/// <summary>
		/// Uses ActorController.AddContact's default, which skips the star check. The refresh then
		/// shows the remove button.
		/// </summary>
		public void AddContact()
		{
			ActorController.AddContact(actorIndex);
			WindowManager.instance.contactsSheet.UpdateDisplay();
			UpdateDisplay();
		}

		public void RemoveContact()
		{
			ActorController.RemoveContact(actorIndex);
			WindowManager.instance.contactsSheet.UpdateDisplay();
			UpdateDisplay();
		}

		public void OpenContract()
		{
			WindowManager.instance.contractSheet.OpenDisplay(actorIndex);
		}

		public void Fire()
		{
			ActorController.FireActor(actorIndex);
			UpdateDisplay();
		}

		/// <summary>
		/// Requires currentRole to be set. It opens the studio that owns the role's project and
		/// hides this sheet.
		/// </summary>
		public void OpenAudition()
		{
			Role currentRole = PlayerData.instance.roles[actor.currentRole];
			Project project = PlayerData.instance.projects[currentRole.projectIndex];
			WindowManager.instance.studioSheet.OpenSheet(project.studioIndex);
			this.gameObject.SetActive(false);
		}

		public void OpenProject()
		{
			Role currentRole = PlayerData.instance.roles[actor.currentRole];
			WindowManager.instance.projectSummarySheet.Open(currentRole.projectIndex);
			this.gameObject.SetActive(false);
		}

		/// <summary>
		/// Destroys both card lists before hiding, and refreshes the main menu so it reflects any
		/// changes made here.
		/// </summary>
		public void CloseSheet()
		{
			DeleteAllObjects(traitsToDelete);	
			DeleteAllObjects(rolesToDelete);
			WindowManager.instance.mainMenu.UpdateDisplay();
			this.gameObject.SetActive(false);
		}
	}
}
