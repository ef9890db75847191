/*
 * Empty MonoBehaviour with no fields or methods.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ProjectIconDisplay : MonoBehaviour
{
}
