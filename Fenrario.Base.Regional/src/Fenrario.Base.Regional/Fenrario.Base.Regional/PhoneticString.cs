/*
 * Pairs a text with a PhoneticLanguage and compares, equates and hashes on both, ordering first by
 * the language's Code and then by the text.
 */
using System;

namespace Fenrario.Base.Regional
{
	/// <summary>
	/// Represents strings using phonetic venacular (NOT UNICODE)
	/// </summary>

	/// <remarks>
	/// PhoneticString is an immutable value class.
	/// </remarks>
	public class PhoneticString : IComparable<PhoneticString>, IEquatable<PhoneticString>
	{
		public PhoneticString(string text, PhoneticLanguage language)
		{
			// Both values are stored as given. CompareTo, Equals and GetHashCode dereference them,
			// so a null text or language makes those calls throw.
			this.Text = text;

			this.Language = language;
		}


		public string Text { get; set; }

		public PhoneticLanguage Language { get; set; }


		#region Standard object equality members

		public int CompareTo(PhoneticString other)
		{
			int result = Language.CompareTo(other.Language);
			if (result != 0)
			{
				return result;
			}

			// With equal languages, for example both Spanish, "Avila" sorts before "Burgos" by
			// string.CompareTo on the text.
			return Text.CompareTo(other.Text);
		}


		/// <summary>
		/// PhoneticString is a value class.
		/// </summary>
		public bool Equals(PhoneticString other)
		{
			return other != null && CompareTo(other) == 0;
		}


		public override bool Equals(object obj)
		{
			if (obj is PhoneticString)
			{
				return Equals((PhoneticString)obj);
			}
			else
			{
				return base.Equals(obj);
			}
		}


		public override int GetHashCode()
		{
			return Language.GetHashCode() ^ Text.GetHashCode();
		}


		#endregion


		#region ToString

		public override string ToString()
		{
			return String.Format("[{0};{1}]", Language, Text);
		}

		#endregion

	}
}
