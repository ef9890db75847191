/*
 * Panel that shows one project and lets the player cast actors into its roles. Open binds the
 * panel to a project by index and builds it. UpdateDisplay fills in text and sliders, rebuilds one
 * icon per role and hides the casting subpanels. ShowActorSelection opens a list of hired actors
 * for a chosen role. AddActorToRole sends the choice to RoleController and rebuilds the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using QuateNix;

namespace AT2
{
  public class ProjectDisplay : MonoBehaviour
  {
    public Project project;

    public TextMeshProUGUI title, subGenre, genre;

    public Slider scriptStars, directorStars;
    public TextMeshProUGUI weeks;
    public DirectorIconDisplay directorIcon;

    // For role building
    public RoleIconDisplay roleSheet;
    public TextMeshProUGUI roleGenre;
    public GameObject actorSelectionObject, actorListContainer, actorSelectionIconPrefab;
    public SalaryNegotiationDisplay salaryNegotiation;
    public List<GameObject> actorIconsToDelete = new List<GameObject>();
    public GameObject rolePrefab, rolesList;
    public List<GameObject> rolesInstances = new List<GameObject>();


    public void Open(int projectIndex)
    {
      project = PlayerData.instance.projects[projectIndex];

      UpdateDisplay();

      gameObject.SetActive(true);
    }

    public void UpdateDisplay()
    {
      title.text = project.title;
      // The subGenre field shows the localized genre name, and the genre field is left empty.
      subGenre.text = Loc.Key("genre_" + project.genre);
      genre.text = "";

      scriptStars.value = project.script;
      weeks.text = project.weeks + " " + Loc.Key("ui_weeks");

      directorIcon.UpdateDisplay(project.directorIndex);

      // Old role icons are destroyed before new ones are made, so repeated updates do not stack
      // duplicate icons.
      DeleteAllRoles();
      foreach (int roleIndex in project.roles)
      {
        GameObject newRoleObject = Instantiate(rolePrefab, rolesList.transform);
        newRoleObject.GetComponent<RoleIconDisplay>().Open(roleIndex, true);
        rolesInstances.Add(newRoleObject);
      }
      // Sets the role list's y position back to 0 on each rebuild.
      rolesList.transform.position = new Vector3(rolesList.transform.position.x, 0, rolesList.transform.position.z);

      // Every update closes the actor picker and salary panel, including the one that follows
      // AddActorToRole.
      actorSelectionObject.SetActive(false);
      salaryNegotiation.gameObject.SetActive(false);
    }

    public void DeleteAllRoles()
    {
      if (rolesInstances.Count > 0)
      {
        foreach (GameObject instance in rolesInstances)
        {
          Destroy(instance.gameObject);
        }
        rolesInstances.Clear();
      }
    }

    public void ShowActorSelection(int roleIndex)
    {
      roleGenre.text = Loc.Key("genre_" + project.genre);

      roleSheet.Open(roleIndex, false);

      // Icons from an earlier selection are destroyed first, so the list shows only the current
      // hired actors.
      if (actorIconsToDelete.Count > 0)
      {
        foreach (GameObject instance in actorIconsToDelete)
        {
          Destroy(instance.gameObject);
        }
        actorIconsToDelete.Clear();
      }


      foreach (int actorIndex in PlayerData.instance.hiredActors)
      {
        GameObject newActorIcon = Instantiate(actorSelectionIconPrefab, actorListContainer.transform);
        newActorIcon.GetComponent<ActorSelectionIconDisplay>().UpdateDisplay(actorIndex, roleIndex);
        actorIconsToDelete.Add(newActorIcon);
      }



      actorSelectionObject.SetActive(true);
    }

    /// <summary>
    /// By default the actor joins the role's audition with a 0.5 salary multiplier and no
    /// residuals, after which the panel is rebuilt.
    /// </summary>
    public void AddActorToRole(int actorIndex, int roleIndex, double salaryMultiplier = 0.5, double residuals = 0)
    {
      RoleController.AddActorToAudition(actorIndex, roleIndex, salaryMultiplier, residuals);

      UpdateDisplay();
    }

    public void Close()
    {
      gameObject.SetActive(false);
    }
  }
}
