/*
 * Holds a color as four byte channels (alpha, red, green and blue), with alpha set to 255 (opaque)
 * by the constructors that don't take it. Hexcode is built on demand by toHtmlColor from red,
 * green and blue only. The == operator and GetHashCode use all four channels, so two colors with
 * the same Hexcode can still differ by alpha. DeepCopy returns a separate instance with equal
 * channels.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Finanzplaner.ViewModel;
using Finanzplaner;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
	[DataContract]
	public sealed class fpColor : ViewModelBaseResults, IDeepCopy<fpColor>
	{
		private byte _a;

		public byte A
		{
			get { return _a; }
			set { _a = value; }
		}
		private byte _r;

		public byte R
		{
			get { return _r; }
			set { _r = value; }
		}
		private byte _g;

		public byte G
		{
			get { return _g; }
			set { _g = value; }
		}
		private byte _b;

		public byte B
		{
			get { return _b; }
			set { _b = value; }
		}

		/// <summary>
		/// Of the members declared here, only this one carries DataMember, so the channels reach
		/// the data contract only as this computed string.
		/// </summary>
		[DataMember]
		public string Hexcode
		{
			get { return toHtmlColor(); }			
		}
				
		public fpColor()
		{
			this.A = 255;
			R = 0;
			G = 0;
			B = 0;
		}

		public fpColor(byte r, byte g, byte b)
		{
			this.A = 255;
			this.R = r;
			this.G = g;
			this.B = b;
		}

		public fpColor(byte a, byte r, byte g, byte b)
		{
			this.A = a;
			this.R = r;
			this.G = g;
			this.B = b;
		}

		public fpColor DeepCopy()
		{
			return new fpColor(A, R, G, B);
		}

		public override bool Equals(object obj)
		{			
			return base.Equals(obj);
		}

		/// <summary>
		/// Writes each channel as two lowercase hex digits after "#", so R=255, G=128, B=0 gives
		/// "#ff8000"; alpha is left out.
		/// </summary>
		public string toHtmlColor()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("#");
			sb.Append(String.Format("{0:x2}", R));
			sb.Append(String.Format("{0:x2}", G));
			sb.Append(String.Format("{0:x2}", B));			
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Starts from a fixed seed and XORs in alpha. For each of R, G and B it multiplies the
			// running value by 2477 and then XORs the channel in, since * binds tighter than ^.
			// Overflow wraps in an unchecked context.
			int hash = 80751;
			hash = hash ^ A.GetHashCode();
			hash = 2477 * hash ^ R.GetHashCode();
			hash = 2477 * hash ^ G.GetHashCode();
			hash = 2477 * hash ^ B.GetHashCode();
			
			return hash;
		}


		public static bool operator ==(fpColor a, fpColor b)
		{
			// This covers the same instance and the case where both are null. The casts to object
			// below keep the null tests from calling this operator again.
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}

			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}

			if (a.A != b.A) { return false; }
			if (a.R != b.R) { return false; }
			if (a.G != b.G) { return false; }
			if (a.B != b.B) { return false; }
			return true;
		}

		public static bool operator !=(fpColor a, fpColor b)
		{
			return !(a == b);
		}
	}
}
