using System;
using System.IO;
using System.Runtime.Serialization;
using Agilent.SAPhysics.PowerRanging;
using Keysight.SAPhysics.PowerRanging;

namespace PowerRanging.Example
{
	/// <summary>
	/// Reads a setup from a file of Name=value lines, saves it, loads it back and compares
	/// </summary>

	public static class Program
	{
		/// <summary>
		/// Run the example
		/// </summary>
		/// <param name="args">The file of Name=value lines and the path to save the setup to</param>
		/// 
		public static void Main(string[] args)
		{
			var setup = new FieldFoxFrontEndSetup();
			foreach (var line in File.ReadAllLines(args[0]))
			{
				var at = line.IndexOf('=');
				if (at < 0)
				{
					continue;
				}
				try
				{
					setup.ParsePropertyFromString(line.Substring(0, at), line.Substring(at + 1));
				}
				catch (Exception e)
				{
					Console.WriteLine("Skipped \"" + line + "\": " + e.Message);
				}
			}
			Console.Write(setup);

			var serializer = new DataContractSerializer(typeof(FieldFoxFrontEndSetup), new[] { typeof(PowerRangingMode) });
			using (var stream = File.Create(args[1]))
			{
				serializer.WriteObject(stream, setup);
			}
			FieldFoxFrontEndSetup loaded;
			using (var stream = File.OpenRead(args[1]))
			{
				loaded = (FieldFoxFrontEndSetup)serializer.ReadObject(stream);
			}
			Console.WriteLine("Loaded setup equals the saved one: " + loaded.Equals(setup));
			Console.WriteLine("Clone equals the loaded setup: " + loaded.Clone().Equals(loaded));
		}
	}
}
