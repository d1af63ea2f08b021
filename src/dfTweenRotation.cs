/*
 * Tweens a rotation by turning both ends into Euler angles, interpolating each axis the shorter
 * way around and rebuilding the Quaternion. offset composes two rotations by multiplication.
 */
using UnityEngine;

[AddComponentMenu( "Daikon Forge/Tweens/Rotation" )]
public class dfTweenRotation : dfTweenComponent<Quaternion>
{
	#region dfTweenComponent<Quaternion> implementation
	
	public override Quaternion offset( Quaternion lhs, Quaternion rhs )
	{
		return lhs * rhs;
	}
	
	public override Quaternion evaluate( Quaternion startValue, Quaternion endValue, float time )
	{
		Vector3 lhsEuler = startValue.eulerAngles;
		Vector3 rhsEuler = endValue.eulerAngles;

		return Quaternion.Euler( LerpEuler( lhsEuler, rhsEuler, time ) );
	}
	
	#endregion

	#region Private utility methods
	
	private static Vector3 LerpEuler( Vector3 startValue, Vector3 endValue, float time )
	{
		return new Vector3
		(
			LerpAngle( startValue.x, endValue.x, time ),
			LerpAngle( startValue.y, endValue.y, time ),
			LerpAngle( startValue.z, endValue.z, time )
		);
	}

	private static float LerpAngle( float startValue, float endValue, float time )
	{
		// Repeat maps the gap into [0, 360), and gaps over 180 turn negative: 350 to 10 gives 20,
		// so time 0.5 yields 360.
		float angle = Mathf.Repeat( endValue - startValue, 360.0f );
		if( angle > 180.0f ) angle -= 360.0f;
		return startValue + angle * time;
	}

	#endregion

}
