using System.Runtime.Serialization;

namespace Agilent.SAPhysics.PowerRanging
{
	/// <summary>
	/// The base type of the front end setups that power ranging works from
	/// </summary>

	public abstract class IFrontEndSetup
	{
		/// <summary>
		/// Tells the frequency of the front end setup.
		/// </summary>

		public abstract double Frequency
		{
			get;
		}

		/// <summary>
		/// Tells the input power of the front end setup.
		/// </summary>

		public abstract double InputPower
		{
			get;
		}

		/// <summary>
		/// Tells the max frequency of the front end setup.
		/// </summary>

		public abstract double MaxFrequency
		{
			get;
		}

		/// <summary>
		/// Tells the min frequency of the front end setup.
		/// </summary>

		public abstract double MinFrequency
		{
			get;
		}

		/// <summary>
		/// Tells the nominal mixer level offset.
		/// </summary>

		public abstract double NominalMixerLevelOffset
		{
			get;
		}

		/// <summary>
		/// Tells the nominal power of the side ranging.
		/// </summary>

		public abstract double NominalPower
		{
			get;
		}

		/// <summary>
		/// Tells the ranging mode of the side ranging.
		/// </summary>

		public abstract PowerRangingMode RangingMode
		{
			get;
		}

		/// <summary>
		/// Tells which setup this is: the name of the object's own class.
		/// </summary>

		public string Type
		{
			get
			{
				return GetType().Name;
			}
		}

		/// <summary>
		/// Serialize the object
		/// </summary>
		/// 
		/// <param name="info">The serialization info to write to</param>
		/// <param name="context">The streaming context</param>
		/// 
		public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

		/// <summary>
		/// Parse the value from a string
		/// </summary>
		/// <param name="name">The property name</param>
		/// <param name="value">The string value to parse from</param>
		/// 
		public abstract void ParsePropertyFromString(string name, string value);
	}
}
