/*
 * Serializable state of one production, kept by its index in PlayerData.projects and linked to its
 * studio, director and roles only through their indices; series starts at 1, so a new title gets
 * no sequel suffix.
 */
using System.Collections.Generic;
using UnityEngine;
using QuateNix;
using System;

namespace AT2
{
  [Serializable]
  public class Project
  {
    public int index, studioIndex, directorIndex, script, weeks, weeksCounter, releaseWeek, review;
    public string title, format, genre, subGenreTitle;
    public bool released;

    public List<int> roles = new List<int>();
    public List<string> awards = new List<string>();

    public int series = 1;

    public Project() { }
  }
}
