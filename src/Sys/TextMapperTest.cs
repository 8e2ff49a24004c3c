/*
 * NUnit checks of TextMapper's length-limited Join and of the bijective base-26 letter code (A=1,
 * Z=26, AA=27). EncodeAlphabetic and DecodeAlphabetic are tested on the same pairs of numbers and
 * strings.
 */
using System;
using NUnit.Framework;

namespace BRARETIA.Sys
{
	[TestFixture]
	public static class TextMapperTest
	{
		[Test]
		public static void Join()
		{
			Assert.AreEqual(TextMapper.Join(3, ",", "a", "b"), "a,b");
			// "a" is kept. Adding ",b" would give length 3, which is over 2, so the builder is
			// reset to the last concat point (length 1) and ",..." is appended. The first element
			// is never dropped, so the result may exceed the limit.
			Assert.AreEqual(TextMapper.Join(2, ",", "a", "b"), "a,...");
			Assert.AreEqual(TextMapper.Join(1, ",", "a", "b"), "a,...");
			// A zero or negative limit is treated as int.MaxValue, which means no limit.
			Assert.AreEqual(TextMapper.Join(0, ",", "a", "b"), "a,b");
			Assert.AreEqual(TextMapper.Join(-1, ",", "a", "b"), "a,b");

			// "a,b" fills 3. Adding "c" fails, and both stored points are 1, so the pops leave "a"
			// before ",..." is added.
			Assert.AreEqual(TextMapper.Join(3, ",", "a", "b", "c"), "a,...");
			Assert.AreEqual(TextMapper.Join(4, ",", "a", "b", "c"), "a,...");
			Assert.AreEqual(TextMapper.Join(5, ",", "a", "b", "c"), "a,b,c");
			Assert.AreEqual(TextMapper.Join(6, ",", "a", "b", "c"), "a,b,c");
			Assert.AreEqual(TextMapper.Join(7, ",", "a", "b", "c"), "a,b,c");

			Assert.AreEqual(TextMapper.Join(5, ",", "longname"), "longname");
			Assert.AreEqual(TextMapper.Join(7, ",", "longname"), "longname");
			Assert.AreEqual(TextMapper.Join(8, ",", "longname"), "longname");
			// With an element cap of 5, the element keeps max(1, 5-3) = 2 characters plus "...",
			// giving "lo...".
			Assert.AreEqual(TextMapper.Join(8, ",", 5, "longname"), "lo...");
			Assert.AreEqual(TextMapper.Join(8, ",", 6, "longname"), "lon...");
			Assert.AreEqual(TextMapper.Join(8, ",", 7, "longname"), "long...");
			Assert.AreEqual(TextMapper.Join(8, ",", 8, "longname"), "longname");

			// The first element is kept even though it alone is longer than the limit of 5.
			Assert.AreEqual(TextMapper.Join(5, ",", "longname", "b", "c"), "longname,...");
			Assert.AreEqual(TextMapper.Join(8, ",", "longname", "b", "c"), "longname,...");
			Assert.AreEqual(TextMapper.Join(11, ",", "longname", "b", "c"), "longname,...");
			Assert.AreEqual(TextMapper.Join(12, ",", "longname", "b", "c"), "longname,b,c");
			Assert.AreEqual(TextMapper.Join(13, ",", "longname", "b", "c"), "longname,b,c");
			Assert.AreEqual(TextMapper.Join(14, ",", "longname", "b", "c"), "longname,b,c");

			// With no total limit, only the 10-character element cap applies: "verylongname" (12)
			// becomes 7 characters plus "...".
			Assert.AreEqual(TextMapper.Join(0, ",", 10, "longname", "verylongname", "name"), "longname,verylon...,name");
		}

		[Test]
		public static void EncodeAlphabetic()
		{
			Assert.AreEqual(null, TextMapper.EncodeAlphabetic(-1));
			Assert.AreEqual(null, TextMapper.EncodeAlphabetic(0));
			Assert.AreEqual("A", TextMapper.EncodeAlphabetic(1));
			Assert.AreEqual("B", TextMapper.EncodeAlphabetic(2));
			Assert.AreEqual("C", TextMapper.EncodeAlphabetic(3));

			Assert.AreEqual("K", TextMapper.EncodeAlphabetic(11));

			Assert.AreEqual("Z", TextMapper.EncodeAlphabetic(26));
			// For 27 the code computes ceil(log26(27-1+1)) = 2 letters. The last letter is
			// (27-1)%26 = 0, which is 'A', and the first is (1-1)%26 = 0, which is 'A' again.
			Assert.AreEqual("AA", TextMapper.EncodeAlphabetic(27));
			Assert.AreEqual("BA", TextMapper.EncodeAlphabetic(53));
			Assert.AreEqual("CA", TextMapper.EncodeAlphabetic(79));

			Assert.AreEqual("ZZ", TextMapper.EncodeAlphabetic(702));
			Assert.AreEqual("AAA", TextMapper.EncodeAlphabetic(703));

			Assert.AreEqual(TextMapper.EncodeAlphabetic(355414), "TEST");
		}
		[Test]
		public static void DecodeAlphabetic()
		{

			Assert.AreEqual(0, TextMapper.DecodeAlphabetic(null));
			Assert.AreEqual(0, TextMapper.DecodeAlphabetic(""));
			Assert.AreEqual(1, TextMapper.DecodeAlphabetic("A"));
			Assert.AreEqual(2, TextMapper.DecodeAlphabetic("B"));
			Assert.AreEqual(3, TextMapper.DecodeAlphabetic("C"));

			Assert.AreEqual(11, TextMapper.DecodeAlphabetic("K"));

			Assert.AreEqual(26, TextMapper.DecodeAlphabetic("Z"));
			Assert.AreEqual(27, TextMapper.DecodeAlphabetic("AA"));
			Assert.AreEqual(53, TextMapper.DecodeAlphabetic("BA"));
			Assert.AreEqual(79, TextMapper.DecodeAlphabetic("CA"));

			Assert.AreEqual(702, TextMapper.DecodeAlphabetic("ZZ"));
			Assert.AreEqual(703, TextMapper.DecodeAlphabetic("AAA"));

			// The letters T=20, E=5, S=19, T=20 give ((20·26+5)·26+19)·26+20 = 355414.
			Assert.AreEqual(355414, TextMapper.DecodeAlphabetic("TEST"));
			Assert.AreEqual(355414, TextMapper.DecodeAlphabetic("Test"));
			Assert.AreEqual(355414, TextMapper.DecodeAlphabetic("tEsT"));
			// The input is trimmed and upper-cased invariantly before it is decoded.
			Assert.AreEqual(355414, TextMapper.DecodeAlphabetic("  test  "));

			// After trimming, any character outside A–Z throws, including an inner space and Ä.
			Assert.Throws<ArgumentException>(() => TextMapper.DecodeAlphabetic("A1"));
			Assert.Throws<ArgumentException>(() => TextMapper.DecodeAlphabetic("A A"));
			Assert.Throws<ArgumentException>(() => TextMapper.DecodeAlphabetic("ÄA"));
		}
	}
}
