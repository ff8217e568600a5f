/*
 * Keeps ball objects 300 units below their cars, places a green marker above the player's ball,
 * and removes the balls of destroyed cars. Start uses Global.TAG to pick the player's car and
 * ball. Update then copies the player's rotation onto the marker, moves each remaining ball, and
 * destroys a ball one second after its car's blood falls below zero.
 */
using UnityEngine;


public class Map : MonoBehaviour {
	
	public GameObject ball0;
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public GameObject ball5;
	
	public Transform car0;
	public Transform car1;
	public Transform car2;
	public Transform car3;
	public Transform car4;
	public Transform car5;
	
	public Transform cameraDirection;
	public Transform cam;
	
	
	public Transform green;
	public Transform player;
	
	
	// Use this for initialization
	void Start () {
		// Parenting green to the player's ball makes it follow that ball without further code; a
		// TAG outside Car0 to Car5 leaves green and player as they were.
		switch(Global.TAG)
		{
		case "Car0": player = car0;
			            // Example: a ball at y = -290 puts the marker at y = -285.
			            green.position = new Vector3(ball0.transform.position.x,
			                                         ball0.transform.position.y + 5,
			                                         ball0.transform.position.z);
			            green.parent = ball0.transform;
			            break;
		case "Car1": player = car1;
			            green.position = new Vector3(ball1.transform.position.x,
			                                         ball1.transform.position.y + 5,
			                                         ball1.transform.position.z);
			            green.parent = ball1.transform;
			            break;
		case "Car2": player = car2;
			            green.position = new Vector3(ball2.transform.position.x,
			                                         ball2.transform.position.y + 5,
			                                         ball2.transform.position.z);
			            green.parent = ball2.transform;
			            break;
		case "Car3": player = car3;
			            green.position = new Vector3(ball3.transform.position.x,
			                                         ball3.transform.position.y + 5,
			                                         ball3.transform.position.z);
			            green.parent = ball3.transform;
			            break;
		case "Car4": player = car4;
			            green.position = new Vector3(ball4.transform.position.x,
			                                         ball4.transform.position.y + 5,
			                                         ball4.transform.position.z);
			            green.parent = ball4.transform;
			            break;
		case "Car5": player = car5;
			            green.position = new Vector3(ball5.transform.position.x,
			                                         ball5.transform.position.y + 5,
			                                         ball5.transform.position.z);
			            green.parent = ball5.transform;
			            break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// green is a child of the player's ball, so it is destroyed along with that ball; this
		// check then stops the rotation copy.
		if (player&&green) {
			// Sets the world rotation, so the marker turns with the car even though this script
			// never rotates its parent ball.
			green.rotation = player.rotation;
		}
		
		// Each ball keeps its car's x and z, 300 below the car's y: a car at y = 10 puts its ball
		// at -290. The check skips balls already destroyed.
		if (ball0) {
			ball0.transform.position = new Vector3(car0.position.x,
			                                       (car0.position.y - 300),
			                                       car0.position.z);
		}
		if (ball1) {
			ball1.transform.position = new Vector3(car1.position.x,
			                                       (car1.position.y - 300),
			                                       car1.position.z);
		}
		if (ball2) {
			ball2.transform.position = new Vector3(car2.position.x,
			                                       (car2.position.y - 300),
			                                       car2.position.z);
		}
		if (ball3) {
			ball3.transform.position = new Vector3(car3.position.x,
			                                       (car3.position.y - 300),
			                                       car3.position.z);
		}
		if (ball4) {
			ball4.transform.position = new Vector3(car4.position.x,
			                                       (car4.position.y - 300),
			                                       car4.position.z);
		}
		if (ball5) {
			ball5.transform.position = new Vector3(car5.position.x,
			                                       (car5.position.y - 300),
			                                       car5.position.z);
		}
		// Blood of exactly 0 does not count. The check repeats every frame until the one-second
		// delay ends and ball0 becomes null.
		if (Car0.blood < 0 && ball0) {
			Destroy (ball0, 1);
		}
		if (Car1.blood < 0 && ball1) {
			Destroy (ball1, 1);
		}
		if (Car2.blood < 0 && ball2) {
			Destroy (ball2, 1);
		}
		if (Car3.blood < 0 && ball3) {
			Destroy (ball3, 1);
		}
		if (Car4.blood < 0 && ball4) {
			Destroy (ball4, 1);
		}
		if (Car5.blood < 0 && ball5) {
			Destroy (ball5, 1);
		}
		
	}
}
