/*
 * Serializable data record for a period: its text and icon, a cost multiplier, the location area
 * and genre IDs tied to it, and its unlock, obsolete and popularity years.
 */
using System.Collections.Generic;
using System;

namespace AT2
{
  [Serializable]
  public class Period
  {
    public string id, title, description, iconID;
    public int costMultiplier;

    public List<string> locationAreasID;
    public List<string> goodGenresID;

    public int yearUnlock, yearObsolete, yearPopularity;

    public Period() { }
  }
}
