using UnityEngine;

/// <summary>
/// Moves left only after the game has started and releaseMissile is set.
/// </summary>
public class Missile : MonoBehaviour
{
    public float speed;
    public static bool releaseMissile;
    // Start is called before the first frame update
    void Start()
    {
        speed = 8.0f;
        // Static flag, so every missile's Start resets it for all missiles.
        releaseMissile = false;
    }

    // Update is called once per frame
    void Update()
    {
 
        if(HorizontalMove.startGame && releaseMissile){
            this.gameObject.transform.position = new Vector3 (this.gameObject.transform.position.x - speed*Time.deltaTime, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
        }
    }
}
