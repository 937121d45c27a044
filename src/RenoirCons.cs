using System.Text;

namespace NORTAVEL.Renoir.Constants
{
	public class RenoirCons
	{
		/// <summary>
		/// Encoding of the text fields in renoir messages, one byte a character
		/// </summary>
		public static Encoding defaultEncoder = Encoding.ASCII;
	}
}
