/*
 * Builds a new project and registers it in PlayerData. It first picks or creates a studio, then a
 * director, and takes the format from the studio and the genre from the director. It then draws a
 * sub-genre, timing, script quality, title and roles. A studio busy auditioning gets no second
 * project. If CreateNew is handed such a studio, it returns that studio's current project instead.
 * The new project's index is its position in PlayerData.projects, and the roles, director and
 * studio all point back to that index.
 */
using UnityEngine;
using QuateNix;

namespace AT2
{
  public class ProjectGenerator
  {
    /// <summary>
    /// Holds the most recently created project.
    /// </summary>
    public static Project newProject;

    public static Project CreateNew(int studioIndex = -1, int directorIndex = -1, bool active = true)
    {
      newProject = new Project();
      Studio studioChosen = new Studio();
      Director directorChosen = new Director();
      
      
      
      
      // Given only a director, it looks for a free studio with the same favourite genre and a star
      // rating just below the director's. For a director with 50 stars, that means a studio with
      // 41–49 stars. If none is found, it creates a studio to match the director.
      if (directorIndex != -1 && studioIndex == -1)
      {
        directorChosen = PlayerData.instance.directors[directorIndex];
        foreach (Studio studio in PlayerData.instance.studios)
        {
          if ( studio.auditioningProject == -1 && studio.favGenre == directorChosen.favGenre && studio.stars + 10 > directorChosen.stars && studio.stars < directorChosen.stars)
          { 
            studioIndex = studio.index;
            break;
          }
        }

        if (studioIndex == -1)
        {
          studioIndex = StudioGenerator.CreateNew(directorChosen.stars, directorChosen.favFormat, directorChosen.favGenre).index;
        }
      }

      if (studioIndex == -1)
      {
        // Without a studio, it makes up to 10 random picks of a studio that is not auditioning and
        // creates a plain one if all fail. A studio can be picked more than once.
        for (int i = 0; i < 10; i++)
        {
          Studio studio = PlayerData.instance.studios[ UnityEngine.Random.Range(0, PlayerData.instance.studios.Count) ];
          
          if (studio.auditioningProject == -1)
          {
            studioIndex = studio.index;
            break;
          }
        }

        if (studioIndex == -1)
        {
          studioIndex = StudioGenerator.CreateNew(0, "", "").index;
        }
      }
      else
      {
        Studio chosenStudio = PlayerData.instance.studios[studioIndex];
        
        // This check covers every studio index here, whether it was passed in or found through the
        // director.
        if (chosenStudio.auditioningProject != -1)
        {
          return PlayerData.instance.projects[chosenStudio.auditioningProject];
        }
      }
      
      // The index is read before Add, so it matches the project's list position.
      newProject.index = PlayerData.instance.projects.Count;
      PlayerData.instance.projects.Add(newProject);
      
      studioChosen = PlayerData.instance.studios[ studioIndex ];
      studioChosen.auditioningProject = newProject.index;
      newProject.studioIndex = studioIndex;


      
      if (directorIndex == -1)
      {
        for (int i = 0; i < 10; i++)
        {
          Director director = PlayerData.instance.directors[ UnityEngine.Random.Range(0, PlayerData.instance.directors.Count) ];
          
          // It makes up to 10 random tries for a director with no current project and within 10
          // stars of the studio, inclusive. A studio with 40 stars accepts directors with 30–50
          // stars.
          if ( director.currentProjectIndex == -1 && director.stars >= studioChosen.stars - 10 && director.stars <= studioChosen.stars + 10 )
          { 
            directorIndex = director.index;
            break;
          }
        }

        if (directorIndex == -1)
        {
          directorIndex = DirectorGenerator.CreateNew(studioChosen.stars, "", studioChosen.favFormat, studioChosen.favGenre).index;
        }
      }

      // News about a director's new project is only made for directors that ContactDirectorExists
      // accepts.
      if (PlayerData.instance.ContactDirectorExists(directorIndex))
      {
        NewsItem newNews = NewsController.AddNewsItem("news_newdirectorproject", "news_newdirectorproject_des", "directors");
        newNews.directorTarget = directorIndex;
        newNews.studioTarget = studioIndex;
        newNews.projectTarget = newProject.index;
      }
      
      directorChosen = PlayerData.instance.directors[ directorIndex ];
      directorChosen.currentProjectIndex = newProject.index;

      newProject.directorIndex = directorIndex;
      newProject.format = studioChosen.favFormat;
      newProject.genre = directorChosen.favGenre;
      

      Genre genre = DataFinder.FindGenre(newProject.genre);
      // The sub-genre list follows the format: theater, tv, and film for any other format ID.
      if (newProject.format == "theater")
      {
        newProject.subGenreTitle = genre.theaterSubgenres[ UnityEngine.Random.Range(0, genre.theaterSubgenres.Count) ];
      }
      else if (newProject.format == "tv")
      {
        newProject.subGenreTitle = genre.tvSubgenres[ UnityEngine.Random.Range(0, genre.tvSubgenres.Count) ];
      }
      else
      {
        newProject.subGenreTitle = genre.filmSubgenres[ UnityEngine.Random.Range(0, genre.filmSubgenres.Count) ];
      }


      Format format = DataFinder.FindFormat(newProject.format);
      // The integer Random.Range leaves out maxWeeks, so weeks falls in minWeeks to maxWeeks - 1.
      // The +1 on weeksCounter reserves AdvanceProject's first call for casting.
      newProject.weeks = UnityEngine.Random.Range(format.minWeeks, format.maxWeeks);
      newProject.weeksCounter = newProject.weeks + 1;
      // The release delay uses the same exclusive upper bound, plus one week, counted from
      // currentWeek.
      int releaseWeeks = UnityEngine.Random.Range(format.minRelease, format.maxRelease) + 1;
      newProject.releaseWeek = Formulas.WeeksFromNow(PlayerData.instance.currentWeek, releaseWeeks);
      
      
      // Script quality is a random integer from 5 to 49.
      newProject.script = UnityEngine.Random.Range(5, 50);


      newProject.title = GenerateTitle(newProject.format, newProject.genre, newProject.series);



      
      // The integer Random.Range(1, 1) returns 1, so there is exactly one lead role.
      int leadsAmount = UnityEngine.Random.Range(1, 1);
      for (int i = 0; i < leadsAmount; i++)
      {
        Role newRoleObject = RoleGenerator.CreateNew(newProject.index, "lead");
        newProject.roles.Add(newRoleObject.index);
      }

      // There are 1 or 2 supporting roles, because the upper bound of 3 is left out.
      int supportingAmount = UnityEngine.Random.Range(1, 3);
      for (int i = 0; i < supportingAmount; i++)
      {
        Role newRoleObject = RoleGenerator.CreateNew(newProject.index, "supporting");
        newProject.roles.Add(newRoleObject.index);
      }


      
      // Inactive projects are still stored and hold their studio and director, but AdvanceProject
      // is not scheduled for them through activeProjects.
      if (active)
      {
        PlayerData.instance.activeProjects.Add(newProject.index);
      }

      return newProject;
    }

    /// <summary>
    /// Builds a title from up to four parts, each drawn with its own roll. The parts are an
    /// optional article, an optional genre word, one required word from the genre's lists, and a
    /// sequel suffix when series is above 1. The genre keys go through LocalizationManager.
    /// </summary>
    public static string GenerateTitle(string formatID, string genreID, int series)
    {
      string title = "";
      string key = "";

      Genre genre = DataFinder.FindGenre(genreID);

      //////////////////
      if (0.6f > UnityEngine.Random.Range(0,1f))
      {
        float luck = UnityEngine.Random.Range(0f, 1f);
        if (0.3f > luck) key = LocalizationManager.instance.GetText("tit_a") + " ";
        else key = LocalizationManager.instance.GetText("tit_the") + " ";
        
        title = title + key;
      }


      //////////////////
      if (0.5f > UnityEngine.Random.Range(0,1f))
      {
        key = "";
        float luck = UnityEngine.Random.Range(0f, 1f);
        if (0.33f > luck) key = genre.titleAdjectives[ UnityEngine.Random.Range(0, genre.titleAdjectives.Count) ];
        else if (0.66f > luck) key = genre.titleNouns[ UnityEngine.Random.Range(0, genre.titleNouns.Count) ];
        else key = genre.titleSubjects[ UnityEngine.Random.Range(0, genre.titleSubjects.Count) ];

        title = title + LocalizationManager.instance.GetText( key ) + " ";
      }


      //////////////////
      key = "";
      // The required word is a location 20% of the time, a noun 40% and a subject 40%.
      float random = UnityEngine.Random.Range(0f, 1f);
      if (0.2f > random) key = genre.titleLocations[ UnityEngine.Random.Range(0, genre.titleLocations.Count) ];
      else if (0.6f > random) key = genre.titleNouns[ UnityEngine.Random.Range(0, genre.titleNouns.Count) ];
      else key = genre.titleSubjects[ UnityEngine.Random.Range(0, genre.titleSubjects.Count) ];

      title = title + LocalizationManager.instance.GetText( key );



      //////////////////
      if (formatID == "film" && series > 1)
      {
        // Film sequels below 4 use repeated "I" characters 20% of the time, so series 3 gives "
        // III". Other cases use the number, as in " 5".
        if (UnityEngine.Random.Range(0,100) < 20 && series < 4)
        {
          title = title + " ";
          for (int i = 0; i < series; i++)
          {
            title = title + "I";
          }
        }
        else title = title + " " + series.ToString();
      }


      if (formatID == "tv" && series > 1)
      {
        // TV titles get "S" and the series number with no space before them, as in "TitleS2".
        title = title + "S" + series.ToString();
      }


      return title;
    }
  }
}
