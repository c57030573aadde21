using UnityEngine;

public class Table : MonoBehaviour
{
    public Transform mainCamera;

    void Start()
    {
        
    }

    //Keeps the table in line with the camera
    void Update()
    {
        // Keeps the same x as the camera and stays fixed at the table height of -9.
        transform.position = new Vector3(mainCamera.transform.position.x, -9, 0);
    }
}
