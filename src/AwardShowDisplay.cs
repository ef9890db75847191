/*
 * Behaviour whose Open method does nothing.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AwardShowDisplay : MonoBehaviour
{
    public void Open()
    {
    }
}
