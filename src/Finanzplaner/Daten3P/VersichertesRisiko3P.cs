/*
 * Pairs one insured-risk enum value with a string ID as two plain settable properties.
 */
using System;

using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
	public class VersichertesRisiko3P
	{
		/// <summary>
		/// Not nullable, so a new instance holds the enum's default zero value rather than null.
		/// </summary>
		private eVersichertesRisiko3P _versichertesRisiko;
		private String _id;


		#region Konstruktoren

		public VersichertesRisiko3P()
		{
		}

		#endregion Konstruktoren


		public eVersichertesRisiko3P VersichertesRisiko
		{
			get { return this._versichertesRisiko; }
			set { this._versichertesRisiko = value; }
		}

		public String ID
		{
			get { return this._id; }
			set { this._id = value; }
		}
	}
}
