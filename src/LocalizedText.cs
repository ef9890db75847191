using UnityEngine;
using TMPro;

public class LocalizedText : MonoBehaviour
{
	public string key;

    /// <summary>
    /// Needs a TextMeshProUGUI on the same object and a loaded LocalizationManager at Start.
    /// </summary>
    void Start()
    {
		DisplayText(key);
	}

    public void DisplayText(string findKey) {
        GetComponent<TextMeshProUGUI>().text = LocalizationManager.instance.GetText(findKey);
    }
}
