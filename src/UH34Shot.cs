/*
 * Helicopter gunfire at the player's car. Start picks the target by CARNUMBER and calls Shot every
 * 0.05 seconds; while active with areaTrigger set, each call starts a coroutine. That coroutine
 * fires after 0.1 seconds if the target is within 120 units, and otherwise sets TriggerArea1.speed
 * to 50. A shot aims with up to 1.5 degrees of jitter, casts a ray, reuses one of ten bullets and
 * one of five impact effects, and takes 8 blood.
 */
using UnityEngine;
using System.Collections;
using System;

public class UH34Shot : MonoBehaviour
{
	GameObject enemy;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car0;
	public Transform firePoint;
	public Transform[] metalPar=new Transform[5];
	public Transform[] sandPar=new Transform[5];
	public Transform boomParticle;
	public Transform sandParticle;
	public Transform[] bullet=new Transform[10];
	public int attackState;
	int carnumber;
	int indexMetal;
	int indexSand;
	int bulletParticleIndex;
	int indexBullet;
	float shotWait=2f;

	public Animation uh34;
	void Start()
	{
		shotWait=2f;
		carnumber=Global.CARNUMBER;
		switch(carnumber)
		{
		case 0:
			enemy=car0;
			break;
		case 1:
			enemy=car1;
			break;
		case 2:
			enemy=car2;
			break;
		case 3:
			enemy=car3;
			break;
		case 4:
			enemy=car4;
			break;
		case 5:
			enemy=car5;
			break;
		}
		// Twenty calls a second mean up to 20 × 8 = 160 blood per second while in range, whether
		// or not the ray hits anything.
		InvokeRepeating("Shot",0f,0.05f);
	}
	void Shot()
	{
	if(gameObject.activeSelf&&AndroidPlayer.areaTrigger)
		{
			StartCoroutine(shot());
		}
	}
	void Update()
	{
		if(!uh34.isPlaying&&AndroidPlayer.areaTrigger)
		{
			// shotWait is never reset, so once it is below zero SHOT is requested again each time
			// the animation stops.
			shotWait-=Time.deltaTime;
			if(shotWait<0)
			{
			uh34.CrossFade("SHOT");
			}
		}
	}

	IEnumerator shot()
	{
		yield return new WaitForSeconds(0.1f);
		if(Vector3.Distance(enemy.transform.position,transform.position)<120)
		{
			firePoint.LookAt(enemy.transform.position);
			firePoint.transform.rotation=Quaternion.Euler(firePoint.transform.eulerAngles.x+UnityEngine.Random.Range(-1.5f,1.5f),
			                                              firePoint.transform.eulerAngles.y+UnityEngine.Random.Range(-1.5f,1.5f),0f);
			Ray ray=new Ray(firePoint.position,firePoint.transform.forward);
			RaycastHit hit;
			// Layer mask 1 limits the ray to the Default layer, and its 100-unit reach is shorter
			// than the 120-unit range check, so distant shots can find no hit.
			Physics.Raycast(ray,out hit,100,1);
			bullet[indexBullet].transform.position=firePoint.transform.position;
			bullet[indexBullet].transform.rotation=firePoint.transform.rotation;
			bullet[indexBullet].gameObject.SetActive(true);
			// Cycles 0 to 9, matching the ten pooled bullets.
			if(indexBullet<9)
			{
				indexBullet++;
			}
			else{indexBullet=0;
			}
			// On a miss hit keeps its default value, its collider is null, and no impact effect is
			// placed.
			if(hit.collider)
			{
			if(hit.collider.tag!="AREA"&&hit.collider.tag!="ROAD")
			{
					// Turning the slot off and on again restarts the pooled effect even if it is
					// still showing.
					metalPar[indexMetal].gameObject.SetActive(false);
					metalPar[indexMetal].gameObject.SetActive(true);
					metalPar[indexMetal].transform.position=hit.point;
					// Cycles 0 to 4, matching the five metal effect slots.
					if(indexMetal<4)
					{
						indexMetal++;
					}
					else
					{
						indexMetal=0;
				}
			}

			}
			if(carnumber==0)
				{
				Car0.blood-=8;
				}
				else if(carnumber==1)
				{
				Car1.blood-=8;
				}
				else if(carnumber==2)
				{
				Car2.blood-=8;
				}
				else if(carnumber==3)
				{
				Car3.blood-=8;
				}
				else if(carnumber==4)
				{
				Car4.blood-=8;
				}
				else if(carnumber==5)
				{
				Car5.blood-=8;
				}
		}
		else
		{
		TriggerArea1.speed=50;
		}
		yield return 0;
	}
}
