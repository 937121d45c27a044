/*
 * Xunit tests fix how TextMessage handles zero-terminated text fields: Parse reads one field at a
 * shared offset and moves it past the zero, DeParse writes the text and a single zero, and XML
 * serialization keeps the text.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Xunit;

namespace NORTAVEL.Renoir.Tests
{
	public class TextMessageTests
	{
		[Fact]
		public void ParseReadsFieldsInTurn()
		{
			// Offset 1 skips the leading byte; "Hi" ends at the zero at index 3, so the offset
			// becomes 4, and "you" ends at the zero at index 7, giving 8.
			byte[] rawData = { 9, (byte)'H', (byte)'i', 0, (byte)'y', (byte)'o', (byte)'u', 0 };
			int nOffset = 1;
			Assert.Equal("Hi", TextMessage.Parse(rawData, ref nOffset).ToString());
			Assert.Equal(4, nOffset);
			Assert.Equal("you", TextMessage.Parse(rawData, ref nOffset).ToString());
			Assert.Equal(8, nOffset);
		}

		[Fact]
		public void DeParseWritesTextAndZero()
		{
			byte[] bytes = TextMessage.DeParse(new TextMessage("Hi"));
			Assert.Equal(new byte[] { (byte)'H', (byte)'i', 0 }, bytes);
			int nOffset = 0;
			// Parsing the written bytes from offset 0 gives the text back.
			Assert.Equal("Hi", TextMessage.Parse(bytes, ref nOffset).strMsg);
		}

		[Fact]
		public void XmlKeepsText()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(TextMessage));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, new TextMessage("Hi"));
			TextMessage msg = (TextMessage)serializer.Deserialize(new StringReader(writer.ToString()));
			Assert.Equal("Hi", msg.strMsg);
		}

		[Fact]
		public void ParseRules()
		{
			// An empty field
			int nOffset = 0;
			Assert.Equal("", TextMessage.Parse(new byte[] { 0 }, ref nOffset).strMsg);
			Assert.Equal(1, nOffset);
			// A field longer than 80 characters is cut, and skipped up to its zero
			nOffset = 0;
			byte[] rawData = Encoding.ASCII.GetBytes(new string('a', 90) + "\0");
			Assert.Equal(new string('a', 80), TextMessage.Parse(rawData, ref nOffset).strMsg);
			// The offset passes all 90 letters and the zero, though only 80 are kept.
			Assert.Equal(91, nOffset);
			// A buffer that ends before any zero
			nOffset = 0;
			Assert.Throws<IndexOutOfRangeException>(() => TextMessage.Parse(new byte[] { 65, 66 }, ref nOffset));
		}
	}
}
