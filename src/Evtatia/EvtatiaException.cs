/*
 * Builds a server-contact error message from a function name and optional texts, and wraps it in
 * an exception with or without an inner exception.
 */
using System;
using System.Text;





namespace Evtatia
{
	public sealed class EvtatiaException : Exception
	{
		/// <summary>
		/// Parts are joined without spaces: functionName "Load" and additionalText1 " #2" give
		/// "...(Fehler bei Load #2)."; additionalText2 follows the period.
		/// </summary>
		private static string GetMessage(string functionName, string additionalText1 = null, string additionalText2 = null)
		{
			var builder = new StringBuilder();

			builder.Append("Beim Kontaktieren des Servers ist ein unerwartetes Problem aufgetreten (Fehler bei ").Append(functionName);
			if (additionalText1 != null)
				builder.Append(additionalText1);
			builder.Append(").");

			if (additionalText2 != null)
				builder.Append(additionalText2);

			return builder.ToString();
		}

		public EvtatiaException(string message) : base(message) { }
		public EvtatiaException(string message, Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// A single string argument binds to the message constructor instead, so this form needs
		/// another argument.
		/// </summary>
		public EvtatiaException(string functionName, string additionalText1 = null, string additionalText2 = null) : this(GetMessage(functionName, additionalText1, additionalText2)) { }
		public EvtatiaException(Exception innerException, string functionName, string additionalText1 = null, string additionalText2 = null) : this(GetMessage(functionName, additionalText1, additionalText2), innerException) { }
	}
}
