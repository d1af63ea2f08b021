/*
 * Tweens a Vector2 by interpolating x and y separately with the inherited Lerp; offset adds the
 * two vectors component by component.
 */
using UnityEngine;

[AddComponentMenu( "Daikon Forge/Tweens/Vector2" )]
public class dfTweenVector2 : dfTweenComponent<Vector2>
{
	#region dfTweenComponent
	
	public override Vector2 offset( Vector2 lhs, Vector2 rhs )
	{
		return lhs + rhs;
	}
	
	public override Vector2 evaluate( Vector2 startValue, Vector2 endValue, float time )
	{
		return new Vector2
		(
			Lerp( startValue.x, endValue.x, time ),
			Lerp( startValue.y, endValue.y, time )
		);
	}
	
	#endregion
}
