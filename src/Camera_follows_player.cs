using UnityEngine;

//Keeps the camera at the same distance from the player while the level is played
public class Camera_follows_player : MonoBehaviour
{
    public GameObject player; //The ball the camera follows

    private Vector3 offset; //Camera position relative to the player

    void Start()
    {
        offset = transform.position - player.transform.position;
    }

    //Move after the player has moved this frame
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}
