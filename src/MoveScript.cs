using UnityEngine;

public class MoveScript : MonoBehaviour {
    public Vector2 speed = new Vector2(10,10);
    public Vector2 direction = new Vector2(-1,0);

    private Vector2 movement;
    
    // Update is called once per frame
    void Update () 
	{
        // Each axis is multiplied on its own. For example, speed (10,10) times direction (-1,0)
        // gives (-10,0).
        movement = new Vector2(
            speed.x * direction.x,
            speed.y * direction.y);
		
		//if game is pause then don't apply to speed and direction 
		if(!rigidbody.isKinematic)
		{
        	rigidbody.velocity = movement;
		}
    }
}
