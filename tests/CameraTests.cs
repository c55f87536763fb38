using Xunit;

public class CameraTests
{
	[Theory]
	[InlineData(-370, -10)]
	[InlineData(370, 10)]
	[InlineData(100, 80)]
	[InlineData(-30, -20)]
	public void ClampAngleTurnsBackThenHoldsBetweenTheLimits(float angle, float clamped)
	{
		Assert.Equal(clamped, MouseOrbit.ClampAngle(angle, -20, 80), 3);
	}
}
