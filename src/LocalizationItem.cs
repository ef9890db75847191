/*
 * One translation entry: lookup key and displayed text.
 */
using UnityEngine;

[System.Serializable]
public class LocalizationItem
{
    public string key;
    public string value;
}
