using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ColorCopier : MonoBehaviour
{

    public Image source;

    public Image target;

    // Start is called before the first frame update
    public void Start()
    {
        CopyColor();
    }

    public void CopyColor()
    {
        // A null source leaves target's color unchanged; target must be assigned.
        if(source != null){
            target.color = source.color;
        }
        
    }
}
