using System;
using System.Collections;
using NORTAVEL.Renoir.Constants;
using System.Text;
using System.Xml.Serialization;

namespace NORTAVEL.Renoir
{
	public class TextMessage
	{
		public ArrayList txtMsg = new ArrayList();
		public string strMsg=string.Empty;
		/// <summary>
		/// TextMessage constructor
		/// </summary>
		public TextMessage()
		{
			/// Parameterless constructor added for XML serialization.
			/// XML Serialization requires Class to have a parameterless constructor
		}
		public TextMessage(string strValue)
		{
			this.strMsg=strValue;
		}
		/// <summary>
		/// Converts the value/contents of an object to its equivalent String representation
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			return this.strMsg;
		}
		/// <summary>
		/// Parses the rawData and returns the TextMessage message which contains object and contents of renoir messag
		/// </summary>
		/// <param name="rawData">Bytes of messages</param>
		/// <param name="nOffset">Offset length</param>
		/// <returns>TextMessage</returns>
		public static TextMessage Parse(byte[] rawData, ref int nOffset)
		{
			TextMessage txtMsg = new TextMessage();
			int nIndex = nOffset;
			int count = 0;
			// The increment also consumes the zero byte, so nOffset ends one past it. For example,
			// "Hi\0" at offset 5 gives count 2 and nOffset 8. Text past 80 characters is skipped up to
			// the zero. A buffer that ends before a zero throws IndexOutOfRangeException.
			while (rawData[nOffset++] != 0)
			{
				if (count < 80)
					count++;
			}
			txtMsg.strMsg = RenoirCons.defaultEncoder.GetString(rawData, nIndex, count);
		
			return txtMsg;
		}
		/// <summary>
		/// Deparses ie gets RenoirMessage as parameter and returns Binary array
		/// </summary>
		/// <param name="msg">TextMessage message which contains object and contents of renoir messag</param>
		/// <returns>byte[]</returns>
		public static byte[] DeParse(TextMessage msg)
		{
			ArrayList msgBytes = new ArrayList();
			msgBytes.AddRange(RenoirCons.defaultEncoder.GetBytes(msg.strMsg));
			// The byte cast is needed because a boxed int would make ToArray(typeof(byte)) throw.
			// The zero is the terminator Parse stops at.
			msgBytes.Add((byte)0);
			return (byte[])msgBytes.ToArray(typeof(byte));
		}
	}
}
