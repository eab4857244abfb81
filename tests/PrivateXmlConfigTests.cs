/*
 * Checks PrivateXmlConfig's key store and its file codes. Values that are set survive a save and a
 * load, and LoadFromFile and SaveToFile return 0 on success and nonzero codes on failure.
 */
using System.IO;
using EasyHash.UI;
using Xunit;

namespace EasyHash.Tests
{
	public class PrivateXmlConfigTests
	{
		static string TempFile(string text)
		{
			string strFile	= Path.GetTempFileName();
			File.WriteAllText(strFile, text);
			return strFile;
		}

		[Fact]
		public void SetSaveLoadGetRoundTrip()
		{
			string strFile			= TempFile("");
			PrivateXmlConfig config	= new PrivateXmlConfig();
			config.SetValue("Toolbar", "False");
			config.SetValue("Path", "a <b> & \"c\"");
			// Setting Toolbar again replaces the earlier False, and the markup characters in Path
			// must come back unchanged.
			config.SetValue("Toolbar", "True");

			Assert.Equal(0u, config.SaveToFile(strFile));

			PrivateXmlConfig loaded	= new PrivateXmlConfig();
			Assert.Equal(0u, loaded.LoadFromFile(strFile));
			Assert.Equal("True", loaded.GetValue("Toolbar"));
			Assert.Equal("a <b> & \"c\"", loaded.GetValue("Path"));
			// Lookup is case-sensitive, and a key that was never set reads as an empty string.
			Assert.Equal("", loaded.GetValue("toolbar"));
		}

		[Fact]
		public void LoadErrorCodes()
		{
			PrivateXmlConfig config	= new PrivateXmlConfig();
			Assert.Equal(1u, config.LoadFromFile(Path.Combine(Path.GetTempPath(), "no-such-dir", "missing.xml")));
			Assert.Equal(1u, config.LoadFromFile(TempFile("<Configuration><Key")));
			// A missing directory and truncated XML both give 1. A well-formed file with another
			// root element gives 3, and A is not read from it.
			Assert.Equal(3u, config.LoadFromFile(TempFile("<Settings><Key Name=\"A\" Value=\"1\"/></Settings>")));
			Assert.Equal("", config.GetValue("A"));
			Assert.Equal(1u, config.SaveToFile(Path.Combine(Path.GetTempPath(), "no-such-dir", "out.xml")));
		}

		[Fact]
		public void ChildrenWithoutNameAreSkippedAndKeysWithoutValueReadEmpty()
		{
			PrivateXmlConfig config	= new PrivateXmlConfig();
			string strFile			= TempFile("<Configuration><!-- note --><?pi x?><Key Value=\"lost\"/><Key Name=\"Empty\"/><Key Name=\"B\" Value=\"2\"/></Configuration>");

			Assert.Equal(0u, config.LoadFromFile(strFile));
			Assert.Equal("", config.GetValue("Empty"));
			Assert.Equal("2", config.GetValue("B"));

			Assert.Equal(0u, config.SaveToFile(strFile));
			// The comment, the processing instruction and the Key without Name are dropped. A Key
			// without Value is written back with an empty Value.
			Assert.DoesNotContain("lost", File.ReadAllText(strFile));
			Assert.Contains("<Key Name=\"Empty\" Value=\"\" />", File.ReadAllText(strFile));
		}
	}
}
