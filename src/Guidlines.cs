using UnityEngine;

/// <summary>
/// Colours Number-section text by comparing its y against the line for the current card.
/// </summary>
public class Guidlines : MonoBehaviour
{
    private CameraScript cameraScript;//create instance for the numbers section
    void Start()
    {
            cameraScript = FindObjectOfType<CameraScript>(); //grabs script
    }

    //This function alters the text on the number section so that it follows the rows chosed as the numbers go out of frame
    void Update()
    {
        // FindObjectOfType returns null when no CameraScript exists, and this access would then
        // throw.
        if (cameraScript.Section == "Number")
        {
            //if its above the current number's line, its white. Otherwise, black.
            if (2f - (0.72f * (cameraScript.cardNumber - 1)) < transform.position.y)
            {
                GetComponent<TextMesh>().color = Color.white;
            }
            else
            {
                GetComponent<TextMesh>().color = Color.black;
            }
        }
    }
}
