/*
 * Tests for FieldFoxFrontEndSetup as a caller uses it: setting and reading back each value,
 * writing it as Name=value text and parsing that text back, saving and loading through
 * DataContractSerializer, cloning, and comparing. Every test builds fresh setups from Filled, so
 * no state is shared between tests and each result is checked against the same known values.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Agilent.SAPhysics.PowerRanging;
using Keysight.SAPhysics.PowerRanging;
using Xunit;

namespace PowerRanging.Tests
{
	/// <summary>
	/// The jobs of FieldFoxFrontEndSetup, as a caller uses them
	/// </summary>

	public class FieldFoxFrontEndSetupTests
	{
		/// <summary>
		/// A setup with every setting given a distinct value that is not its default
		/// </summary>

		private static FieldFoxFrontEndSetup Filled()
		{
			var setup = new FieldFoxFrontEndSetup();
			setup.SetFrequency(1.5e9);
			setup.SetInputPower(-12.5);
			setup.SetMaxFrequency(26.5e9);
			setup.SetMinFrequency(9e3);
			setup.SetMixerLevelOffset(3.25);
			setup.SetNominalMixerLevelOffset(-4.75);
			setup.SetNominalPower(7.5);
			setup.SetRfAtten(30);
			setup.SetIFAtten(6);
			setup.SetPreampOn(true);
			setup.SetRangingMode(PowerRangingMode.Manual);
			return setup;
		}

		[Fact]
		public void ConfigureReadsBackEachSetting()
		{
			var setup = Filled();
			// The abstract properties are read through the base type to check each maps to the
			// right setting; the four settings the base lacks are read on the concrete type.
			IFrontEndSetup front = setup;
			Assert.Equal(1.5e9, front.Frequency);
			Assert.Equal(-12.5, front.InputPower);
			Assert.Equal(26.5e9, front.MaxFrequency);
			Assert.Equal(9e3, front.MinFrequency);
			Assert.Equal(-4.75, front.NominalMixerLevelOffset);
			Assert.Equal(7.5, front.NominalPower);
			Assert.Equal(PowerRangingMode.Manual, front.RangingMode);
			Assert.Equal(3.25, setup.MixerLevelOffset);
			Assert.Equal(30, setup.RfAtten);
			Assert.Equal(6, setup.IFAtten);
			Assert.True(setup.PreampOn);
		}

		[Fact]
		public void DescribeWritesALineForEachSetting()
		{
			// Splitting text that ends in a newline leaves a trailing empty string, hence the
			// final "" expected below; the expected numbers are built with the same default double
			// formatting.
			var lines = Filled().ToString().Split(Environment.NewLine);
			Assert.Equal(new[] { "Type=FieldFoxFrontEndSetup", "Frequency=" + 1.5e9, "InputPower=" + -12.5,
				"MaxFrequency=" + 26.5e9, "MinFrequency=" + 9e3, "MixerLevelOffset=" + 3.25,
				"NominalMixerLevelOffset=" + -4.75, "NominalPower=" + 7.5, "RfAtten=30", "IFAtten=6",
				"PreampOn=True", "RangingMode=Manual", "" }, lines);
		}

		[Fact]
		public void ParseTakesBackWhatToStringWrites()
		{
			var original = Filled();
			var parsed = new FieldFoxFrontEndSetup();
			// RemoveEmptyEntries drops that trailing empty line, which has no '=' and would make
			// Substring(0, -1) throw; the Type line is fed in too, so parsing must accept it.
			foreach (var line in original.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries))
			{
				var at = line.IndexOf('=');
				parsed.ParsePropertyFromString(line.Substring(0, at), line.Substring(at + 1));
			}
			Assert.Equal(original, parsed);
		}

		[Fact]
		public void ParseRejectsBadTextAndIgnoresUnknownNames()
		{
			var setup = Filled();
			// A failed parse throws and leaves the old value in place.
			Assert.Throws<FormatException>(() => setup.ParsePropertyFromString("Frequency", "fast"));
			Assert.Equal(1.5e9, setup.Frequency);
			// "1" is not accepted as a bool, only text such as "True".
			Assert.Throws<FormatException>(() => setup.ParsePropertyFromString("PreampOn", "1"));
			Assert.True(setup.PreampOn);
			// Names match case-sensitively: "frequency" is ignored without error, so the setup
			// still equals a fresh Filled().
			setup.ParsePropertyFromString("frequency", "2");
			Assert.Equal(Filled(), setup);
			Assert.Throws<ArgumentException>(() => setup.ParsePropertyFromString("RangingMode", "auto"));
			Assert.Equal(PowerRangingMode.Manual, setup.RangingMode);
		}

		[Fact]
		public void SaveAndLoadGivesAnEqualSetupAndNeedsEveryKey()
		{
			// PowerRangingMode is passed as a known type, as in Program.
			var serializer = new DataContractSerializer(typeof(FieldFoxFrontEndSetup), new[] { typeof(PowerRangingMode) });
			var stream = new MemoryStream();
			serializer.WriteObject(stream, Filled());
			// Rewind the stream, or reading would start at its end.
			stream.Position = 0;
			Assert.Equal(Filled(), serializer.ReadObject(stream));
			var saved = new SerializationInfo(typeof(FieldFoxFrontEndSetup), new FormatterConverter());
			Filled().GetObjectData(saved, new StreamingContext());
			// Copies every saved entry except the one named "ManualFrontEndSetup+RangingMode", so
			// loading must fail when any single key is missing.
			var partial = new SerializationInfo(typeof(FieldFoxFrontEndSetup), new FormatterConverter());
			foreach (var entry in saved)
			{
				if (entry.Name != "ManualFrontEndSetup+RangingMode")
				{
					partial.AddValue(entry.Name, entry.Value, entry.ObjectType);
				}
			}
			Assert.Throws<SerializationException>(() => new FieldFoxFrontEndSetup(partial, new StreamingContext()));
		}

		[Fact]
		public void CloneIsAnEqualAndSeparateCopy()
		{
			var original = Filled();
			var copy = (FieldFoxFrontEndSetup)original.Clone();
			Assert.Equal(original, copy);
			// Changing the copy must not reach the original.
			copy.SetFrequency(2e9);
			Assert.Equal(1.5e9, original.Frequency);
		}

		[Fact]
		public void CompareMatchesOnEverySetting()
		{
			Assert.Equal(Filled(), Filled());
			Assert.Equal(Filled().GetHashCode(), Filled().GetHashCode());
			// Each change alters one setting to a value unlike Filled's, so each must break
			// equality on its own.
			var changes = new Action<FieldFoxFrontEndSetup>[]
			{
				s => s.SetFrequency(0), s => s.SetInputPower(0), s => s.SetMaxFrequency(0), s => s.SetMinFrequency(0),
				s => s.SetMixerLevelOffset(0), s => s.SetNominalMixerLevelOffset(0), s => s.SetNominalPower(0),
				s => s.SetRfAtten(0), s => s.SetIFAtten(0), s => s.SetPreampOn(false), s => s.SetRangingMode(PowerRangingMode.Auto)
			};
			foreach (var change in changes)
			{
				var other = Filled();
				change(other);
				Assert.NotEqual(Filled(), other);
			}
			// A null or a different type compares unequal rather than throwing.
			Assert.False(Filled().Equals(null));
			Assert.False(Filled().Equals("Frequency=1500000000"));
		}
	}
}
