/*
 * Keeps an icon hovering over the repair house, turned toward the player's car and looping its
 * animation.
 */
using UnityEngine;

public class GasIcon : MonoBehaviour {
    public Transform car;
    public Transform car0, car1, car2, car3, car4, car5, repairHouse;
    public Animation ani;
    public GameObject icon;
	void Start () {
        // Looks up the player's car by scene path from Global.TAG; any other tag leaves car unset.
        switch (Global.TAG)
        {
            case "Car0":
                car = GameObject.Find("/AllCar/Car0").gameObject.transform;
                break;
            case "Car1":
                car = GameObject.Find("/AllCar/Car1").gameObject.transform;
                break;
            case "Car2":
                car = GameObject.Find("/AllCar/Car2").gameObject.transform;
                break;
            case "Car3":
                car = GameObject.Find("/AllCar/Car3").gameObject.transform;
                break;
            case "Car4":
                car = GameObject.Find("/AllCar/Car4").gameObject.transform;
                break;
            case "Car5":
                car = GameObject.Find("/AllCar/Car5").gameObject.transform;
                break;
            default:
                break;
        }
	}
	
	void Update () {
        // Places the icon 20 units above the repair house every frame.
        transform.position = new Vector3(repairHouse.transform.position.x, repairHouse.transform.position.y+20, repairHouse.transform.position.z);
        transform.eulerAngles = new Vector3(0, repairHouse.transform.eulerAngles.y,repairHouse.transform.eulerAngles.z);
        // Orients the icon toward the player's car.
        transform.LookAt(car);
        // Restarts the looping animation whenever it has stopped.
        if (!ani.isPlaying)
        {
            ani.CrossFade("Loop1");
        }
	}
}
