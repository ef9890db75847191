/*
 * Serializable data record for a production format: its text, the week and release ranges and
 * multipliers a generated project draws on, and its genre and ending ID lists.
 */
using System.Collections.Generic;
using System;

namespace AT2
{
  [Serializable]
  public class Format
  {
    public string id, title, description;
    public int minWeeks, maxWeeks, minRelease, maxRelease;
    public double salaryMultiplier, fansMultiplier;

    public List<string> genres;
    public List<string> studioEndings;

    public Format() { }
  }
}
