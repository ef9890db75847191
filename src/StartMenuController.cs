/*
 * Empty MonoBehaviour with no fields or methods.
 */
using TMPro;
using UnityEngine;

public class StartMenuController : MonoBehaviour
{
}
