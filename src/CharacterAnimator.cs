/*
 * Plays the clips in animationQueue one after another on this object's Animation, then destroys
 * the object after the last one. Each time a clip stops, the index advances and the child's
 * PackedSprite plays the animation at the same index, so the sprite animations must be ordered to
 * match the clips. The first clip plays in Start without a sprite call.
 */
using UnityEngine;

/// <summary>
/// Animation Queue로 애니메이션 구동, 구동 완료 시 파괴 추가
/// </summary>
public class CharacterAnimator : MonoBehaviour	
{
	public	AnimationClip[]		animationQueue;
	public  GameObject			childSpriteAnimation;
	private int					currentAnimationIndex;
	private	PackedSprite		childSprite;

	// Use this for initialization
	void Start () {
		
		animation.Play( animationQueue[currentAnimationIndex].name );
		childSprite = childSpriteAnimation.GetComponent<PackedSprite>();
	}

	// Update is called once per frame
	void Update () {
		
		if(!animation.IsPlaying( animationQueue[currentAnimationIndex].name ))
		{
			currentAnimationIndex++;
			if(currentAnimationIndex >= animationQueue.Length )
			{
				Destroy(this.gameObject);
				return;
			}
			
			animation.Play( animationQueue[currentAnimationIndex].name );
			childSprite.PlayAnim( currentAnimationIndex );
		}
	}
}
