/*
 * Spawns particle and prefab effects at world positions for other scripts through a static
 * instance, each with identity rotation.
 */
using UnityEngine;
using KGFUtils.Settings;

public class ParticleScript : MonoBehaviour 
{
		 public static ParticleScript Instance;//Static variable so it can be accessed easily from elsewhere.
		 public ParticleSystem CollisionWithMetal;
		 public GameObject WaterSpray;
		 public ParticleSystem WoodBlast;
		 public ParticleSystem Blast;
		 public ParticleSystem GunFire;
		 public ParticleSystem WallDestroy;
		 public ParticleSystem CartonFight;
	
		 //ENEMY
		 public GameObject Blood;
		 public ParticleSystem Abstract;
		 public GameObject BloodFallDown;
		 public GameObject TankShellSoldier;
		 public GameObject BuildingBlast;
	
	
		 void Awake()
		 {
				 // Set in Awake, so callers must run after it; if several instances exist, the
				 // last to wake is the one used.
				 Instance=this;
		 }
	
		 public void CollisionWithMetalEffect(Vector3 position)
		 {
				 //instantiate particle system
				 position.y+=2;
				 // Raises the spawn point 2 units above the given position.
				 instantiate(CollisionWithMetal,position);
		 }
		
		 public void WaterSprayEffect(Vector3 position)
		 {
				 Instantiate(WaterSpray,position,Quaternion.identity);
		 }
	
		 public void WoodBlastEffect(Vector3 position)
		 {
				instantiate(WoodBlast,position);
		 }
	
		 public void BlastEffect(Vector3 position)
		 {
				 instantiate(Blast,position);
		 }
		
		 public void BloodEffect(Vector3 position)
		 {
				 Instantiate(Blood,position,Quaternion.identity);
		 }
		
		 public void GunFireEffect(Vector3 position)
		 {
				 instantiate(GunFire,position);
		 }
		 
	
		 public void WallDestroyEffect(Vector3 position)
		 {
				 print("BUILDING BLAST");
				 Instantiate(WallDestroy,position,Quaternion.identity);
		 }
	
		 public void CartonFightEffect(Vector3 position)
		 {
				 instantiate(CartonFight,position);
		 }
		
		 public void BloodFallDownEffect(Vector3 position)
		 {
			// Height is fixed at 2.03 whatever the caller passed; x and z are kept.
			position.y=2.03f;
				 Instantiate(BloodFallDown,position,Quaternion.identity);
		 }
		
		 public void AbstractEffect(Vector3 position)
		 {
				 instantiate(Abstract,position);
		 }
	
	 
		 /// <summary>
		 /// Shared helper for the ParticleSystem fields; WaterSpray, Blood, BloodFallDown and
		 /// WallDestroy call Instantiate directly with the same identity rotation.
		 /// </summary>
		 void instantiate(ParticleSystem prefab,Vector3 position)
		 {
				 Instantiate(prefab,position,Quaternion.identity);//Always destroys after finished.
		 }
}
