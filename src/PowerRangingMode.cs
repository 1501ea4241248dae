namespace Agilent.SAPhysics.PowerRanging
{
	/// <summary>
	/// The ways a front end setup can be ranged
	/// </summary>

	public enum PowerRangingMode
	{
		/// <summary>
		/// The ranging is worked out automatically
		/// </summary>

		Auto,

		/// <summary>
		/// The ranging is set by hand
		/// </summary>

		Manual
	}
}
