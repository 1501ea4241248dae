using System;
using System.Runtime.Serialization;
using Agilent.SAPhysics.PowerRanging;
    
namespace Keysight.SAPhysics.PowerRanging
{
	/// <summary>
	/// The FrontEndSetup subclass to support the Portable Keysight products
	/// </summary>

	[Serializable]
	public class FieldFoxFrontEndSetup : IFrontEndSetup, ISerializable, ICloneable
	{
		/// <summary>
		/// Default constructor
		/// </summary>

		public FieldFoxFrontEndSetup()
		{

		}

		/// <summary>
		/// Deserialize the FieldFoxFrontEndSetup from a SerializationInfo
		/// </summary>
		/// 
		/// <param name="info">The serialization info to read from</param>
		/// <param name="context">The streaming context</param>
		/// 
		public FieldFoxFrontEndSetup(SerializationInfo info, StreamingContext context)
		{
			// Each key must match the one written in GetObjectData exactly, prefix included.
			// Renaming a key stops saved setups from loading, because a missing key throws
			// SerializationException here.
			m_Frequency				= info.GetDouble("ManualFrontEndSetup+Frequency");
			m_InputPower			= info.GetDouble("ManualFrontEndSetup+InputPower");
			m_MaxFrequency			= info.GetDouble("ManualFrontEndSetup+MaxFrequency");
			m_MinFrequency			= info.GetDouble("ManualFrontEndSetup+MinFrequency");
			m_MixerLevelOffset		= info.GetDouble("ManualFrontEndSetup+MixerLevelOffset");
			m_NominalMixerLevelOffset = info.GetDouble("ManualFrontEndSetup+NominalMixerLevelOffset");
			m_NominalPower			= info.GetDouble("ManualFrontEndSetup+NominalPower");
			m_RfAtten				= info.GetDouble("ManualFrontEndSetup+RfAtten");
			// IFAtten is stored as an int, unlike the other numeric settings, which are doubles.
			// The type read here must stay the same as the type written.
			m_IFAtten				= info.GetInt32("ManualFrontEndSetup+IFAtten");
			m_PreampOn				= info.GetBoolean("ManualFrontEndSetup+PreampOn");
			// The ranging mode is stored as a boxed enum, so it is read back with GetValue and
			// cast rather than through a typed getter.
			m_RangingMode			= (PowerRangingMode)info.GetValue("ManualFrontEndSetup+RangingMode", typeof(PowerRangingMode));
		}

		/// <summary>
		/// Tells the frequency of the front end setup.
		/// </summary>

		public override double Frequency
		{
			get
			{
				return m_Frequency;
			}
		}

		/// <summary>
		/// Tells the input power of the front end setup.
		/// </summary>

		public override double InputPower
		{
			get
			{
				return m_InputPower;
			}
		}

		/// <summary>
		/// Tells the max frequency of the front end setup.
		/// </summary>

		public override double MaxFrequency
		{
			get
			{
				return m_MaxFrequency;
			}
		}

		/// <summary>
		/// Tells the min frequency of the front end setup.
		/// </summary>

		public override double MinFrequency
		{
			get
			{
				return m_MinFrequency;
			}
		}

		/// <summary>
		/// Tells the mixer level offset.
		/// </summary>

		public double MixerLevelOffset
		{
			get
			{
				return m_MixerLevelOffset;
			}
		}

		/// <summary>
		/// Tells the nominal mixer level offset.
		/// </summary>

		public override double NominalMixerLevelOffset
		{
			get
			{
				return m_NominalMixerLevelOffset;
			}
		}

		/// <summary>
		/// Tells the nominal power of the side ranging.
		/// </summary>

		public override double NominalPower
		{
			get
			{
				return m_NominalPower;
			}
		}

		/// <summary>
		/// Tells the RF attenuation.
		/// </summary>

		public double RfAtten
		{
			get
			{
				return m_RfAtten;
			}
		}

		/// <summary>
		/// Tells the IF attenuation.
		/// </summary>

		public int IFAtten
		{
			get
			{
				return m_IFAtten;
			}
		}

		/// <summary>
		/// Tells the preamp state.
		/// </summary>


		public bool PreampOn
		{
			get
			{
				return m_PreampOn;
			}
		}

		/// <summary>
		/// Tells the ranging mode of the side ranging.
		/// </summary>

		public override PowerRangingMode RangingMode
		{
			get
			{
				return m_RangingMode;
			}
		}

		/// <summary>
		/// Create a duplicate copy of this.
		/// </summary>
		/// <returns>The new duplicate.</returns>

		public object Clone()
		{
			// A shallow copy is enough because every field is a value type. The clone shares no
			// state with this object.
			return MemberwiseClone();
		}

		/// <summary>
		/// Look for a match on specific internal fields
		/// </summary>
		/// <param name="obj">Other object.</param>
		/// <returns>True if a match.</returns>

		public override bool Equals(object obj)
		{
			var other = obj as FieldFoxFrontEndSetup;
			// Doubles are compared with exact equality, so values that differ only by rounding
			// count as different setups. Any field added to the class must also be added here and
			// in GetHashCode, or equal objects could hash differently.
			return (other != null &&
				Frequency == other.Frequency &&
				InputPower == other.InputPower &&
				MaxFrequency == other.MaxFrequency &&
				MinFrequency == other.MinFrequency &&
				MixerLevelOffset == other.MixerLevelOffset &&
				NominalMixerLevelOffset == other.NominalMixerLevelOffset &&
				NominalPower == other.NominalPower &&
				RfAtten == other.RfAtten &&
				IFAtten == other.IFAtten &&
				PreampOn == other.PreampOn &&
				RangingMode == other.RangingMode);
		}

		/// <summary>
		/// The hash code is a X-OR of all of the relevant fields
		/// </summary>

		public override int GetHashCode()
		{
		    // XOR of the field hashes keeps equal setups at equal hashes. Because XOR ignores
		    // order, two setups that only swap values between fields get the same hash.
		    return Frequency.GetHashCode()
			^ InputPower.GetHashCode()
			^ MaxFrequency.GetHashCode()
			^ MinFrequency.GetHashCode()
			^ MixerLevelOffset.GetHashCode()
			^ NominalMixerLevelOffset.GetHashCode()
			^ NominalPower.GetHashCode()
			^ RfAtten.GetHashCode()
			^ IFAtten.GetHashCode()
			^ PreampOn.GetHashCode()
			^ RangingMode.GetHashCode();
		}


		/// <summary>
		/// Serialize the object
		/// </summary>
		/// 
		/// <param name="info">The serialization info to read from</param>
		/// <param name="context">The streaming context</param>
		/// 
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The "ManualFrontEndSetup+" prefix is part of the stored format shared with the
			// deserializing constructor. Both lists must change together.
			info.AddValue("ManualFrontEndSetup+Frequency",				Frequency);
			info.AddValue("ManualFrontEndSetup+InputPower",				InputPower);
			info.AddValue("ManualFrontEndSetup+MaxFrequency",			MaxFrequency);
			info.AddValue("ManualFrontEndSetup+MinFrequency",			MinFrequency);
			info.AddValue("ManualFrontEndSetup+MixerLevelOffset",		MixerLevelOffset);
			info.AddValue("ManualFrontEndSetup+NominalMixerLevelOffset",NominalMixerLevelOffset);
			info.AddValue("ManualFrontEndSetup+NominalPower",			NominalPower);
			info.AddValue("ManualFrontEndSetup+RfAtten",				RfAtten);
			info.AddValue("ManualFrontEndSetup+IFAtten",				IFAtten);
			info.AddValue("ManualFrontEndSetup+PreampOn",				PreampOn);
			info.AddValue("ManualFrontEndSetup+RangingMode",			RangingMode);
		}

		/// <summary>
		/// Parse the value from a string
		/// </summary>
		/// <param name="name">The property name</param>
		/// <param name="value">The string value to parse from</param>
		/// 
		public override void ParsePropertyFromString(string name, string value)
		{
			// Names are matched case-sensitively. An unknown name is ignored without any error, so
			// a misspelt property leaves the setup unchanged.
			if (name == "Frequency")
			{
				// double.Parse uses the current culture, so a decimal separator written under
				// another culture can fail or misparse. Null throws ArgumentNullException and bad
				// text throws FormatException, and in both cases the field keeps its old value.
				m_Frequency = double.Parse(value);
			}
			else if (name == "InputPower")
			{
				m_InputPower = double.Parse(value);
			}
			else if (name == "MaxFrequency")
			{
				m_MaxFrequency = double.Parse(value);
			}
			else if (name == "MinFrequency")
			{
				m_MinFrequency = double.Parse(value);
			}
			else if (name == "MixerLevelOffset")
			{
				m_MixerLevelOffset = double.Parse(value);
			}
			else if (name == "NominalMixerLevelOffset")
			{
				m_NominalMixerLevelOffset = double.Parse(value);
			}
			else if (name == "NominalPower")
			{
				m_NominalPower = double.Parse(value);
			}
			else if (name == "RfAtten")
			{
				m_RfAtten = double.Parse(value);
			}
			else if (name == "PreampOn")
			{
				// bool.Parse accepts "True" or "False" in any letter case and throws on anything
				// else, including "1" or "0".
				m_PreampOn = bool.Parse(value);
			}
			else if (name == "IFAtten")
			{
				// int.Parse throws OverflowException for values outside the Int32 range.
				m_IFAtten = int.Parse(value);
			}
			else if (name == "RangingMode")
			{
				// Enum.Parse is case-sensitive in this overload. It also accepts a numeric string,
				// even one that matches no defined member.
				m_RangingMode = (PowerRangingMode) Enum.Parse(typeof(PowerRangingMode), value);
			}
		}

		/// <summary>
		/// Set the frequency.
		/// </summary>

		public void SetFrequency(double value)
		{
			// The setters do no validation. Nothing keeps Frequency between MinFrequency and
			// MaxFrequency, or MinFrequency below MaxFrequency.
			m_Frequency = value;
		}

		/// <summary>
		/// Set the input power.
		/// </summary>

		public void SetInputPower(double value)
		{
			m_InputPower = value;
		}

		/// <summary>
		/// Set the maximum frequency.
		/// </summary>

		public void SetMaxFrequency(double value)
		{
			m_MaxFrequency = value;
		}

		/// <summary>
		/// Set the minimum frequency.
		/// </summary>

		public void SetMinFrequency(double value)
		{
			m_MinFrequency = value;
		}

		/// <summary>
		/// Set the mixer level offset.
		/// </summary>

		public void SetMixerLevelOffset(double value)
		{
			m_MixerLevelOffset = value;
		}

		/// <summary>
		/// Set the nominal mixer level offset.
		/// </summary>

		public void SetNominalMixerLevelOffset(double value)
		{
			m_NominalMixerLevelOffset = value;
		}

		/// <summary>
		/// Set the nominal power.
		/// </summary>

		public void SetNominalPower(double value)
		{
			m_NominalPower = value;
		}

		/// <summary>
		/// Set the RF Attenuation.
		/// </summary>

		public void SetRfAtten(double value)
		{
			m_RfAtten = value;
		}

		/// <summary>
		/// Set the IF Attenuation.
		/// </summary>

		public void SetIFAtten(int value)
		{
			m_IFAtten = value;
		}

		/// <summary>
		/// Set the PreampOn state. True if on.
		/// </summary>

		public void SetPreampOn(bool value)
		{
			m_PreampOn = value;
		}

		/// <summary>
		/// Set the current power ranging mode.
		/// </summary>

		public void SetRangingMode(PowerRangingMode value)
		{
			m_RangingMode = value;
		}

		/// <summary>
		/// Represents this object as a string
		/// </summary>
		/// <returns>The string value</returns>

		public override string ToString()
		{
			// The numbers are formatted with the current culture, so this text is a readable
			// summary and may not parse back through ParsePropertyFromString on a machine with
			// different settings.
			var sb = new System.Text.StringBuilder();
			// Type comes from the base type. It is the only line that does not correspond to a
			// field stored here.
			sb.AppendLine("Type="						+ Type);
			sb.AppendLine("Frequency="					+ Frequency);
			sb.AppendLine("InputPower="					+ InputPower);
			sb.AppendLine("MaxFrequency="				+ MaxFrequency);
			sb.AppendLine("MinFrequency="				+ MinFrequency);
			sb.AppendLine("MixerLevelOffset="			+ MixerLevelOffset);
			sb.AppendLine("NominalMixerLevelOffset="	+ NominalMixerLevelOffset);
			sb.AppendLine("NominalPower="				+ NominalPower);
			sb.AppendLine("RfAtten="					+ RfAtten);
			sb.AppendLine("IFAtten="					+ IFAtten);
			sb.AppendLine("PreampOn="					+ PreampOn);
			sb.AppendLine("RangingMode="				+ RangingMode);
			return sb.ToString();
		}

		/// <summary>
		/// FieldFox frequency setting
		/// </summary>

		private double m_Frequency;
		/// <summary>
		/// FieldFox input power setting
		/// </summary>

		private double m_InputPower;
		/// <summary>
		/// FieldFox installed maximum frequency
		/// </summary>

		private double m_MaxFrequency;
		/// <summary>
		/// FieldFox installed minimum frequency
		/// </summary>

		private double m_MinFrequency;
		/// <summary>
		/// FieldFox mixer level offset
		/// </summary>

		private double m_MixerLevelOffset;
		/// <summary>
		/// FieldFox nominal mixer level offset
		/// </summary>

		private double m_NominalMixerLevelOffset;
		/// <summary>
		/// FieldFox nominal power setting
		/// </summary>

		private double m_NominalPower;
		/// <summary>
		/// FieldFox ranging way
		/// </summary>

		private PowerRangingMode m_RangingMode;
		/// <summary>
		/// FieldFox RF attenuation
		/// </summary>

		private double m_RfAtten;
		/// <summary>
		/// FieldFox preamp on
		/// </summary>

		private bool m_PreampOn;
		/// <summary>
		/// FieldFox IF attenuation
		/// </summary>

		private int m_IFAtten;
	}
}
