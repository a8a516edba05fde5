/*
 * Stretches this sprite every LateUpdate from the source's "fire" child to the centre of the
 * target's body collider, turning and scaling it to span the gap. It calls DestorySelf when either
 * end is gone, or when the target leaves a box the size of the target-area sprite centred where
 * the source stood at SetConnectTargets. OnDestroy returns the warning and target-area effects to
 * the pool, and either returns or shows the attack effect.
 */
using UnityEngine;

namespace Jalledex
{
	public class KConnectEffectComponent : KBehaviour {
		public GameObject fromTarget;
		public GameObject toTarget;
		public Transform fromTransform;
		public Transform toTransform;
		public BoxCollider2D toBodyCollider;
		public GameObject attackEffect;
		public GameObject warningEffect;
		public GameObject targetAreaEffect;
		public bool isDodge=false;

		public float spriteWidth = 1.0f;
		public float angle = 1.0f;
		public float distance = 1.0f;
		public Vector3 dodgeSize = Vector3.zero;
		public Vector3 orginPos = Vector3.zero;

		public void SetConnectTargets(GameObject from, GameObject to)
		{
			fromTarget = from;
			toTarget = to;
			fromTransform = KUtil.GetChildRecursion(from.transform, "fire");
			toTransform = KUtil.GetChildRecursion(to.transform, "bodycollider");
			toBodyCollider = toTransform.gameObject.GetComponent<BoxCollider2D>();
			spriteWidth = KUtil.GetSpriteBounds(gameObject).size.x;
			orginPos = fromTarget.transform.position;
		}

		public void SetLifeTime(float time)
		{
			// A time of 0 sets no timed destruction.
			if (time != 0) {
				Destroy(gameObject, time);
			}
		}
		public void SetAttackEffect(GameObject wEffect, GameObject aEffect)
		{
			attackEffect = aEffect;
			warningEffect = wEffect;
		}

		public void SetTargetAreaEffect(GameObject taEffect)
		{
			targetAreaEffect = taEffect;
			dodgeSize = KUtil.GetSpriteBounds(targetAreaEffect).size;
		}
		
		void LateUpdate () 
		{
			if (fromTarget == null || toTarget == null || fromTransform == null || toTransform == null) {
				DestorySelf();
				return;
			}
			Vector3 fromPos = fromTransform.position;
			Vector3 toPos = toTransform.position;
			toPos.x += toBodyCollider.center.x;
			toPos.y += toBodyCollider.center.y;
			if (warningEffect != null) {
				warningEffect.transform.position = toTarget.transform.position;
			}

			transform.position = fromPos;
			distance = Vector3.Distance(fromPos,toPos);
			// Example, not flipped: from (0,0) to (2,2) gives atan(1) = 45, and because the target
			// lies to the right the angle becomes -135. Equal x positions give ±90 from the
			// infinite slope.
			angle = Mathf.Rad2Deg * Mathf.Atan((fromPos.y-toPos.y)/(fromPos.x-toPos.x));

			bool isHorizontalFlip = KUtil.IsHorizontalFlip(fromTarget);
			/*direct is right*/
			if(!isHorizontalFlip  && ( fromPos.x - toPos.x ) < 0 )
			{
				angle = angle - 180.0f;
			}
			else if(isHorizontalFlip && (fromPos.x - toPos.x ) > 0 )
			{
				angle = angle + 180.0f;
			}
			angle *= isHorizontalFlip ? -1 : 1;
			transform.localEulerAngles = new Vector3(0, fromTarget.transform.localEulerAngles.y, angle);
			// The X scale stretches the sprite width to the distance: a width of 2 and a distance
			// of 6 give 3.
			transform.localScale = new Vector3(distance/spriteWidth, 1, 1);
			if(dodgeSize != Vector3.zero)
			{  
				// orginPos stays fixed from SetConnectTargets while the target keeps moving. With
				// dodgeSize (4,2), a 2.5 step in x exceeds the half-width of 2 and counts as a
				// dodge.
				Vector3 pointPos = toTarget.transform.position - orginPos;
				if(Mathf.Abs(pointPos.x) > dodgeSize.x/2 || Mathf.Abs(pointPos.y) > dodgeSize.y/2)
				{	
					isDodge = true;
					DestorySelf();
				}
			}
		}

		protected virtual void OnDestroy()
		{
			if(attackEffect != null){
				// On a dodge, or once the target is gone, the attack effect goes back to the pool;
				// otherwise it is shown at the target's position.
				if (isDodge || toTarget == null) {
					KResourcePool.ReturnGameObject(attackEffect);
				} else {
					attackEffect.transform.position = toTarget.transform.position;
					attackEffect.SetActive(true);
				}

			}
			if (warningEffect != null) {
				KResourcePool.ReturnGameObject(warningEffect);
			}
			if (targetAreaEffect != null){
				KResourcePool.ReturnGameObject(targetAreaEffect);
			}
		}
	}
}
