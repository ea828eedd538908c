/*
 * Steers a chaser by physics while it is ahead of player_ in z by less than 50 units. On each
 * physics step it pushes along FBforce and sideways toward the player's x. LRforce is reset each
 * step, so only the current step's sideways push is applied.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour 
{
	public GameObject player_ ;
	public GameObject Player;
	public float verticalForce = 800f;
	public float LRforce_ = 1000f;
	public float FBforce_ = -3000f;
	float LRforce;
	float FBforce;
	
	// Use this for initialization
	void Start () 
	{}

	
	void FixedUpdate () 
	{
		if (transform.position.z > player_.transform.position.z) 
		{
					if(Mathf.Abs(transform.position.z - player_.transform.position.z) < 50){
						FBforce = FBforce_;
						LRforce = 0f;
						// Inside a 2-unit band around the player's x, the sideways push opposes
						// the current x velocity instead; with zero x velocity no sideways push is
						// added.
						if(transform.position.x < player_.transform.position.x + 2 && transform.position.x > player_.transform.position.x - 2)
						{
							if(rigidbody.velocity.x > 0f){
								verticalForce -= 2500f;
								LRforce -= LRforce_;
							}
							else if(rigidbody.velocity.x < 0f){
								verticalForce -= 2500f;
								LRforce += LRforce_;
							}					
						}
						else
						{
							if(transform.position.x > player_.transform.position.x + 2){
								verticalForce -= 2500f;
								LRforce -= LRforce_;
							}
							else if(transform.position.x < player_.transform.position.x - 2){
								verticalForce -= 2500f;
								LRforce += LRforce_;
							}
						}
						
						rigidbody.AddForce(LRforce, 0f, FBforce);
					}
				}
	}
}
