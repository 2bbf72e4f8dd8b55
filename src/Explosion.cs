using UnityEngine;

/// <summary>
/// Shows the blasts of the game scene. It sits on the Engine object; positions come in game
/// units and are divided by the engine's scalePoints. The graphics options decide whether the
/// sprite blast, the particle blast or both are shown. Infantry leaves blood instead, which the
/// unit draws itself.
/// </summary>
public class Explosion : MonoBehaviour
{
	const float Z_LAYER_EXPLOSION = -8.0f;
	const int UNIT_TYPE_SOLDIER_ARMOR_2 = 3;

	// дым при постройке и продаже башни
	public GameObject Explosion_SMOKE_Prefab;
	public GameObject Explosion_SPRITE_Prefab;
	public GameObject Explosion_PARTICLE_Prefab;

	private gameEngine gEngine;

	public void setExplosionDestroy(Vector2 position, int typeOfUnit, int typeOfTower) {
		if (gEngine == null) {
			gEngine = GetComponent<gameEngine>();
		}
		if (typeOfUnit <= UNIT_TYPE_SOLDIER_ARMOR_2) {
			return;
		}
		Vector3 point = new Vector3(position.x / gEngine.scalePoints, position.y / gEngine.scalePoints, Z_LAYER_EXPLOSION);
		if (gEngine.dataManager.GFX_ExplosionSprites) {
			Instantiate(Explosion_SPRITE_Prefab, point, Quaternion.identity);
		}
		if (gEngine.dataManager.GFX_ExplosionParticle) {
			GameObject particleObject = Instantiate(Explosion_PARTICLE_Prefab, point, Quaternion.identity) as GameObject;
			ParticleSystem particle = particleObject.GetComponent<ParticleSystem>();
			particle.Play();
			Destroy(particleObject, particle.startLifetime);
		}
	}
}
