/*
 * Holds one add-in record of five strings and converts it to and from a single "::"-separated
 * entry; ToString writes the fields in the same order the string constructor reads them, so the
 * two round-trip.
 */
using System;
using System.Windows.Forms;

namespace ZensaZa.App
{
	/// <summary>
	/// A class that represents what binary to load and in what category
	/// </summary>
	public class Addin
	{

		public Addin(string name, string category, string assemblyName, string typeName, string version)
		{
			this.Name = name;
			this.Category = category;
			this.AssemblyName = assemblyName;
			this.TypeName = typeName;
			this.Version = version;
		}

		public Addin(string AddinEntry)
		{
			// RemoveEmptyEntries drops empty fields, so an empty field shifts later values down
			// one slot, and fewer than five parts makes the indexing below throw
			// IndexOutOfRangeException.
			string[] parts = AddinEntry.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
			this.Name = parts[0];
			this.Category = parts[1];
			this.AssemblyName = parts[2];
			this.TypeName = parts[3];
			this.Version = parts[4];
		}

		public string Name
		{
			get;
			private set;
		}

		public string Category
		{
			get;
			private set;
		}

		public string AssemblyName
		{
			get;
			private set;
		}

		public string TypeName
		{
			get;
			private set;
		}

		public string Version
		{
			get;
			private set;
		}

		#region ToString
		public override string ToString()
		{
			return (String.Format("{0}::{1}::{2}::{3}::{4}", this.Name, this.Category, this.AssemblyName, this.TypeName, this.Version));
		}
		#endregion
	}
}
